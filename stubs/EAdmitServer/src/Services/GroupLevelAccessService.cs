// Stand-in for the eADMIT server: GroupLevelAccessManager (/axis/services/GroupLevelAccessManager).
// Instance security: which instances (keys) of an entity on a data source each group may see.

using System.Collections.Generic;
using System.Linq;
using EAdmitServer.State;

namespace EAdmitServer.Services
{
    using IxveMex.eADMIT.Editors_v3.WebServices.GroupLevelAccess;
    using IxveMex.eADMIT.Editors_v3.WebServices.WmDataSource;
    using IxveMex.eADMIT.Editors_v3.WebServices.WmLdapApi;

    public sealed class GroupLevelAccessService
    {
        const string DefaultEntity = "System";

        readonly ServerState _s;

        public GroupLevelAccessService(ServerState state) { _s = state; }

        /// <summary>The instance keys of an entity on a data source.</summary>
        public string[] getAllInstances(WmDataSourcePk in0, string in1)
        {
            DataSourceRec d = DataSource(in0);
            return AllKeys(d.Value.name, string.IsNullOrEmpty(in1) ? DefaultEntity : in1).ToArray();
        }

        public GroupLevelAccess getSelectedInstances(WmDataSourcePk in0, WmGroup in1)
        {
            DataSourceRec d = DataSource(in0);
            WmGroup g = _s.Group(in1);
            GroupAccess a = _s.GroupAccess.FirstOrDefault(x => ServerState.Ids.Equals(x.DataSource, d.Value.name) &&
                ServerState.Ids.Equals(x.Group, g.groupName) && ServerState.Ids.Equals(x.Entity, DefaultEntity));
            return Output(d.Value.name, g, DefaultEntity, a == null ? new List<string>() : a.Keys);
        }

        public GroupLevelAccess[] getSelectedInstancesForAll()
        {
            return _s.GroupAccess.Where(a => a.Keys.Count > 0 && _s.FindGroup(a.Group) != null)
                     .Select(a => Output(a.DataSource, _s.FindGroup(a.Group), a.Entity, a.Keys)).ToArray();
        }

        /// <summary>Replaces the group's whole key list for the data source and entity.</summary>
        public void associateInstancesWithGroup(GroupLevelAccess in0)
        {
            _s.Require("UserEdit");
            if (in0 == null) throw ServerFault.Missing("Group level access");
            DataSourceRec d = DataSource(in0.datasource);
            WmGroup g = _s.Group(in0.group);
            string entity = string.IsNullOrEmpty(in0.entityName) ? DefaultEntity : in0.entityName;
            var known = new HashSet<string>(AllKeys(d.Value.name, entity));
            var keys = new List<string>();
            foreach (string k in in0.fullkeys ?? new string[0])
            {
                if (k == null) continue;
                if (!known.Contains(k))
                    throw new ServerFault("GroupLevelAccess.unknownInstance", "Data source '{0}' has no {1} instance '{2}'", d.Value.name, entity, k);
                if (!keys.Contains(k)) keys.Add(k);
            }
            GroupAccess a = _s.GroupAccess.FirstOrDefault(x => ServerState.Ids.Equals(x.DataSource, d.Value.name) &&
                ServerState.Ids.Equals(x.Group, g.groupName) && ServerState.Ids.Equals(x.Entity, entity));
            if (a == null)
            {
                a = new GroupAccess { DataSource = d.Value.name, Group = g.groupName, Entity = entity };
                _s.GroupAccess.Add(a);
            }
            a.Keys.Clear();
            a.Keys.AddRange(keys);
        }

        IEnumerable<string> AllKeys(string dataSource, string entity)
        {
            InstanceList own = _s.Instances.FirstOrDefault(i => ServerState.Ids.Equals(i.DataSource, dataSource) && ServerState.Ids.Equals(i.Entity, entity));
            InstanceList any = _s.Instances.FirstOrDefault(i => i.DataSource == "*" && ServerState.Ids.Equals(i.Entity, entity));
            InstanceList list = own ?? any;
            return list == null ? Enumerable.Empty<string>() : list.Keys;
        }

        DataSourceRec DataSource(WmDataSourcePk pk)
        {
            if (pk == null || string.IsNullOrEmpty(pk.name)) throw ServerFault.Missing("Data source key");
            return _s.DataSource(pk.name);
        }

        static GroupLevelAccess Output(string ds, WmGroup g, string entity, List<string> keys)
        {
            return new GroupLevelAccess
            {
                datasource = new WmDataSourcePk { name = ds },
                group = g,
                entityName = entity,
                fullkeys = keys.ToArray(),
            };
        }
    }
}
