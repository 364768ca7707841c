// Stand-in for the eADMIT server: WmEnterpriseMapping (/axis/services/WmEnterpriseMapping, request
// namespace http://soap.vendor.example/service/mapping). The enterprise model (entities, fields,
// instance data), module versions with their groups, entities and fields, entity and field
// mappings per (version, group), and UDC fields.

using System;
using System.Collections.Generic;
using System.Linq;
using EAdmitServer.State;

namespace EAdmitServer.Services
{
    using IxveMex.eADMIT.Editors_v3.WebServices.WmEnterpriseMapping;

    public sealed class EnterpriseMappingService
    {
        readonly ServerState _s;

        public EnterpriseMappingService(ServerState state) { _s = state; }

        static bool Same(string a, string b) { return ServerState.Ids.Equals(a ?? "", b ?? ""); }

        // ============================================================= enterprise entities

        public WmEnterpriseEntity[] getEnterpriseEntities()
        {
            return _s.Entities.ToArray();
        }

        public WmEnterpriseEntity getEnterpriseEntity(WmApiEntity in0)
        {
            return Entity(in0);
        }

        public void createEnterpriseEntity(WmEnterpriseEntity in0)
        {
            _s.Require("MappingEdit");
            if (in0 == null || string.IsNullOrEmpty((in0.entityName ?? "").Trim())) throw ServerFault.Missing("Entity name");
            string name = in0.entityName.Trim();
            if (FindEntity(name) != null) throw ServerFault.Exists("Entity", name);
            CheckParent(name, in0.parentEntityName);
            CheckEntityValues(in0);
            WmEnterpriseEntity e = ObjectXml.Copy(in0);
            e.entityName = name;
            e.parentEntityName = e.parentEntityName ?? "";
            e.imageKey = e.imageKey ?? "";
            _s.Entities.Add(e);
            _s.EntityFields[name] = new List<WmEnterpriseField>();
        }

        public void updateEnterpriseEntity(WmEnterpriseEntity in0)
        {
            _s.Require("MappingEdit");
            WmEnterpriseEntity e = Entity(in0);
            CheckParent(e.entityName, in0.parentEntityName);
            CheckEntityValues(in0);
            e.imageKey = in0.imageKey ?? "";
            e.parentEntityName = in0.parentEntityName ?? "";
            e.reportable = in0.reportable;
            e.dataFrequency = in0.dataFrequency;
            e.retentionDays = in0.retentionDays;
            e.defined = in0.defined;
            e.enabled = in0.enabled;
        }

        public void defineEnterpriseEntity(WmEnterpriseEntity in0) { _s.Require("MappingEdit"); Entity(in0).defined = true; }
        public void undefineEnterpriseEntity(WmEnterpriseEntity in0) { _s.Require("MappingEdit"); Entity(in0).defined = false; }
        public void enableEnterpriseEntity(WmEnterpriseEntity in0) { _s.Require("MappingEdit"); Entity(in0).enabled = true; }
        public void disableEnterpriseEntity(WmEnterpriseEntity in0) { _s.Require("MappingEdit"); Entity(in0).enabled = false; }

        public void removeEnterpriseEntity(WmEnterpriseEntity in0)
        {
            _s.Require("MappingEdit");
            WmEnterpriseEntity e = Entity(in0);
            WmEnterpriseEntity child = _s.Entities.FirstOrDefault(x => Same(x.parentEntityName, e.entityName));
            if (child != null)
                throw new ServerFault("Entity.hasChildren", "Entity '{0}' is the parent of '{1}'", e.entityName, child.entityName);
            _s.Entities.Remove(e);
            _s.EntityFields.Remove(e.entityName);
            _s.InstanceData.Remove(e.entityName);
            foreach (MvGroupRec g in _s.ModuleVersions.SelectMany(m => m.Groups))
            {
                g.EntityMappings.RemoveAll(x => Same(x.enterpriseEntityName, e.entityName));
                g.FieldMappings.RemoveAll(x => Same(x.enterpriseEntityName, e.entityName));
            }
        }

        public WmEnterpriseEntity renameEnterpriseEntity(WmEnterpriseEntity in0, string in1)
        {
            _s.Require("MappingEdit");
            WmEnterpriseEntity e = Entity(in0);
            string name = (in1 ?? "").Trim();
            if (name.Length == 0) throw ServerFault.Missing("New entity name");
            if (!Same(name, e.entityName) && FindEntity(name) != null) throw ServerFault.Exists("Entity", name);
            string old = e.entityName;
            e.entityName = name;
            foreach (WmEnterpriseEntity c in _s.Entities.Where(x => Same(x.parentEntityName, old)))
                c.parentEntityName = name;
            List<WmEnterpriseField> fields;
            if (_s.EntityFields.TryGetValue(old, out fields))
            {
                _s.EntityFields.Remove(old);
                foreach (WmEnterpriseField f in fields) f.entityName = name;
                _s.EntityFields[name] = fields;
            }
            List<WmInstanceItem> items;
            if (_s.InstanceData.TryGetValue(old, out items))
            {
                _s.InstanceData.Remove(old);
                _s.InstanceData[name] = items;
            }
            foreach (MvGroupRec g in _s.ModuleVersions.SelectMany(m => m.Groups))
            {
                foreach (WmEntityMapping m in g.EntityMappings.Where(x => Same(x.enterpriseEntityName, old))) m.enterpriseEntityName = name;
                foreach (WmFieldMapping m in g.FieldMappings.Where(x => Same(x.enterpriseEntityName, old))) m.enterpriseEntityName = name;
            }
            return e;
        }

        WmEnterpriseEntity FindEntity(string name)
        {
            return _s.Entities.FirstOrDefault(x => Same(x.entityName, name));
        }

        WmEnterpriseEntity Entity(WmApiEntity e)
        {
            if (e == null) throw ServerFault.Missing("Entity");
            WmEnterpriseEntity found = FindEntity(e.entityName);
            if (found == null) throw ServerFault.NotFound("Entity", e.entityName);
            return found;
        }

        void CheckParent(string name, string parent)
        {
            if (string.IsNullOrEmpty(parent)) return;
            if (Same(parent, name)) throw new ServerFault("Entity.parent", "Entity '{0}' cannot be its own parent", name);
            if (FindEntity(parent) == null) throw ServerFault.NotFound("Parent entity", parent);
            // no cycles
            var seen = new HashSet<string>(ServerState.Ids) { name };
            for (string p = parent; !string.IsNullOrEmpty(p); p = FindEntity(p) == null ? null : FindEntity(p).parentEntityName)
                if (!seen.Add(p)) throw new ServerFault("Entity.cycle", "Entity '{0}' cannot have '{1}' as parent: that would make a cycle", name, parent);
        }

        void CheckEntityValues(WmEnterpriseEntity e)
        {
            if (e.retentionDays < 0) throw new ServerFault("Entity.retention", "Retention days must not be negative");
            if (e.dataFrequency != 0 && !_s.DataFrequencies.Contains(e.dataFrequency))
                throw new ServerFault("Entity.frequency", "{0} is not one of the data frequencies ({1})", e.dataFrequency, string.Join(", ", _s.DataFrequencies));
        }

        // ============================================================= enterprise fields

        public WmEnterpriseField[] getEnterpriseFields(WmEnterpriseEntity in0)
        {
            WmEnterpriseEntity e = Entity(in0);
            return Fields(e.entityName).ToArray();
        }

        public void createEnterpriseField(WmEnterpriseField in0)
        {
            createEnterpriseFields(new[] { in0 });
        }

        public void createEnterpriseFields(WmEnterpriseField[] in0)
        {
            _s.Require("MappingEdit");
            var list = NonNull(in0);
            var batch = new HashSet<string>(ServerState.Ids);
            foreach (WmEnterpriseField f in list)
            {
                if (string.IsNullOrEmpty(f.fieldName)) throw ServerFault.Missing("Field name");
                WmEnterpriseEntity e = Entity(new WmApiEntity { entityName = f.entityName });
                if (FindField(e.entityName, f.fieldName) != null || !batch.Add(e.entityName + "." + f.fieldName))
                    throw ServerFault.Exists("Field", e.entityName + "." + f.fieldName);
            }
            foreach (WmEnterpriseField f in list)
            {
                WmEnterpriseField c = ObjectXml.Copy(f);
                c.entityName = FindEntity(f.entityName).entityName;
                c.deleted = false;
                Fields(c.entityName).Add(c);
            }
        }

        public void updateEnterpriseFields(WmEnterpriseField[] in0)
        {
            _s.Require("MappingEdit");
            var list = NonNull(in0);
            var targets = list.Select(Field).ToList();
            for (int i = 0; i < list.Count; i++)
            {
                WmEnterpriseField src = list[i], dst = targets[i];
                string entity = dst.entityName, name = dst.fieldName;
                List<WmEnterpriseField> fields = Fields(entity);
                WmEnterpriseField c = ObjectXml.Copy(src);
                c.entityName = entity;
                c.fieldName = name;
                fields[fields.IndexOf(dst)] = c;
            }
        }

        public void enableEnterpriseFields(WmEnterpriseField[] in0) { _s.Require("MappingEdit"); foreach (var f in NonNull(in0).Select(Field).ToList()) f.enabled = true; }
        public void disableEnterpriseFields(WmEnterpriseField[] in0) { _s.Require("MappingEdit"); foreach (var f in NonNull(in0).Select(Field).ToList()) f.enabled = false; }

        public void removeEnterpriseFields(WmEnterpriseField[] in0)
        {
            _s.Require("MappingEdit");
            var targets = NonNull(in0).Select(Field).ToList();
            foreach (WmEnterpriseField f in targets)
            {
                if (f.keyOrdinal > 0)
                    throw new ServerFault("Field.key", "Field '{0}.{1}' is part of the entity key", f.entityName, f.fieldName);
            }
            foreach (WmEnterpriseField f in targets)
            {
                Fields(f.entityName).Remove(f);
                foreach (MvGroupRec g in _s.ModuleVersions.SelectMany(m => m.Groups))
                    g.FieldMappings.RemoveAll(x => Same(x.enterpriseEntityName, f.entityName) && Same(x.enterpriseFieldName, f.fieldName));
            }
        }

        public WmEnterpriseField renameEnterpriseField(WmEnterpriseField in0, string in1)
        {
            _s.Require("MappingEdit");
            WmEnterpriseField f = Field(in0);
            string name = (in1 ?? "").Trim();
            if (name.Length == 0) throw ServerFault.Missing("New field name");
            if (!Same(name, f.fieldName) && FindField(f.entityName, name) != null) throw ServerFault.Exists("Field", f.entityName + "." + name);
            string old = f.fieldName;
            f.fieldName = name;
            foreach (MvGroupRec g in _s.ModuleVersions.SelectMany(m => m.Groups))
                foreach (WmFieldMapping m in g.FieldMappings.Where(x => Same(x.enterpriseEntityName, f.entityName) && Same(x.enterpriseFieldName, old)))
                    m.enterpriseFieldName = name;
            return f;
        }

        List<WmEnterpriseField> Fields(string entity)
        {
            List<WmEnterpriseField> list;
            if (!_s.EntityFields.TryGetValue(entity, out list))
                _s.EntityFields[entity] = list = new List<WmEnterpriseField>();
            return list;
        }

        WmEnterpriseField FindField(string entity, string field)
        {
            return Fields(entity).FirstOrDefault(x => Same(x.fieldName, field));
        }

        WmEnterpriseField Field(WmApiField f)
        {
            if (f == null) throw ServerFault.Missing("Field");
            WmEnterpriseEntity e = Entity(new WmApiEntity { entityName = f.entityName });
            WmEnterpriseField found = FindField(e.entityName, f.fieldName);
            if (found == null) throw ServerFault.NotFound("Field", f.entityName + "." + f.fieldName);
            return found;
        }

        static List<T> NonNull<T>(T[] items) where T : class
        {
            if (items == null) throw ServerFault.Missing("Fields");
            return items.Where(x => x != null).ToList();
        }

        // ============================================================= instance data

        public WmInstanceSchema getInstanceSchema(WmApiEntity in0)
        {
            WmEnterpriseEntity e = Entity(in0);
            return Schema(e);
        }

        public WmInstanceData getInstanceData(WmApiEntity in0)
        {
            WmEnterpriseEntity e = Entity(in0);
            return new WmInstanceData { instanceSchema = Schema(e), instanceItems = Items(e.entityName).ToArray() };
        }

        public WmInstanceData getInstanceDataFromSchema(WmInstanceSchema in0)
        {
            if (in0 == null) throw ServerFault.Missing("Instance schema");
            return getInstanceData(in0.entity);
        }

        public void updateInstanceData(WmInstanceData in0)
        {
            _s.Require("EntityDataEdit", "DataImport");
            if (in0 == null || in0.instanceSchema == null) throw ServerFault.Missing("Instance data");
            foreach (WmInstanceItem item in in0.instanceItems ?? new WmInstanceItem[0])
                if (item != null) UpdateItem(in0.instanceSchema, item);
        }

        public void updateInstanceItem(WmInstanceSchema in0, WmInstanceItem in1)
        {
            _s.Require("EntityDataEdit", "DataImport");
            if (in0 == null || in1 == null) throw ServerFault.Missing("Instance item");
            UpdateItem(in0, in1);
        }

        /// <summary>
        /// Local data is what the enterprise keeps for an instance; remote data comes from the data
        /// sources and is kept as it was. An instance not yet known is added.
        /// </summary>
        void UpdateItem(WmInstanceSchema schema, WmInstanceItem item)
        {
            WmEnterpriseEntity e = Entity(schema.entity);
            WmInstanceSchema mine = Schema(e);
            int keys = mine.keyFields.Length, locals = mine.localFields.Length;
            if (item.keyData == null || item.keyData.Length != keys)
                throw new ServerFault("Instance.key", "Entity '{0}' has {1} key field(s); the instance has {2}", e.entityName, keys, item.keyData == null ? 0 : item.keyData.Length);
            // The sender's local fields may be in another order or a subset: match them by name.
            string[] senderLocal = (schema.localFields ?? mine.localFields).Select(f => f == null ? "" : f.fieldName).ToArray();
            List<WmInstanceItem> items = Items(e.entityName);
            WmInstanceItem existing = items.FirstOrDefault(x => x.keyData.SequenceEqual(item.keyData));
            if (existing == null)
            {
                existing = new WmInstanceItem
                {
                    keyData = (string[])item.keyData.Clone(),
                    localData = new string[locals],
                    remoteData = item.remoteData != null && item.remoteData.Length == mine.remoteFields.Length ? (string[])item.remoteData.Clone() : new string[mine.remoteFields.Length],
                };
                items.Add(existing);
            }
            if (existing.localData == null || existing.localData.Length != locals)
                Array.Resize(ref existing.localData, locals);
            for (int i = 0; i < locals; i++)
            {
                int j = Array.FindIndex(senderLocal, n => Same(n, mine.localFields[i].fieldName));
                if (j >= 0 && item.localData != null && j < item.localData.Length)
                    existing.localData[i] = item.localData[j];
            }
        }

        WmInstanceSchema Schema(WmEnterpriseEntity e)
        {
            List<WmEnterpriseField> fields = Fields(e.entityName).Where(f => !f.deleted).ToList();
            Func<WmEnterpriseField, WmCommonField> plain = f => new WmCommonField
            {
                entityName = f.entityName, fieldName = f.fieldName, aggregationType = f.aggregationType, attributes = f.attributes,
                dataType = f.dataType, description = f.description, dimension = f.dimension, groupName = f.groupName,
                heading1 = f.heading1, heading2 = f.heading2, technologyTypes = f.technologyTypes,
            };
            return new WmInstanceSchema
            {
                entity = e,
                keyFields = fields.Where(f => f.keyOrdinal > 0).OrderBy(f => f.keyOrdinal).Select(plain).ToArray(),
                localFields = fields.Where(f => f.keyOrdinal <= 0 && f.local && f.enabled).Select(plain).ToArray(),
                remoteFields = fields.Where(f => f.keyOrdinal <= 0 && !f.local && f.enabled).Select(plain).ToArray(),
                unimplementedFields = fields.Where(f => f.keyOrdinal <= 0 && !f.enabled).Select(plain).ToArray(),
            };
        }

        List<WmInstanceItem> Items(string entity)
        {
            List<WmInstanceItem> list;
            if (!_s.InstanceData.TryGetValue(entity, out list))
                _s.InstanceData[entity] = list = new List<WmInstanceItem>();
            return list;
        }

        public WmDataSourcePk[] getDataSourcesByEntity(WmApiEntity in0)
        {
            WmEnterpriseEntity e = Entity(in0);
            return _s.ModuleVersions
                .Where(mv => mv.Groups.Any(g => g.EntityMappings.Any(m => Same(m.enterpriseEntityName, e.entityName))))
                .SelectMany(mv => mv.DataSources)
                .Distinct(ServerState.Ids)
                .Where(ds => _s.FindDataSource(ds) != null)
                .Select(ds => new WmDataSourcePk { name = ds }).ToArray();
        }

        // ============================================================= module versions

        public WmModuleVersion[] getModuleVersions()
        {
            return _s.ModuleVersions.Select(m => m.Version).ToArray();
        }

        public WmModuleVersion[] getModuleVersionsFromDataSource(string in0)
        {
            _s.DataSource(in0);
            return _s.ModuleVersions.Where(m => m.DataSources.Contains(in0, ServerState.Ids)).Select(m => m.Version).ToArray();
        }

        public WmModuleVersionGroup[] getModuleVersionGroups(WmModuleVersion in0)
        {
            return Version(in0).Groups.Select(g => g.Group).ToArray();
        }

        public void createModuleVersionGroup(WmModuleVersion in0, WmModuleVersionGroup in1)
        {
            _s.Require("MappingEdit");
            ModuleVersionRec mv = Version(in0);
            if (in1 == null || string.IsNullOrEmpty((in1.groupName ?? "").Trim())) throw ServerFault.Missing("Group name");
            string name = in1.groupName.Trim();
            if (mv.Groups.Any(g => Same(g.Group.groupName, name))) throw ServerFault.Exists("Module version group", name);
            bool makeDefault = in1.defaultGroup || mv.Groups.Count == 0;
            if (makeDefault)
                foreach (MvGroupRec g in mv.Groups) g.Group.defaultGroup = false;
            mv.Groups.Add(new MvGroupRec { Group = new WmModuleVersionGroup { groupName = name, defaultGroup = makeDefault } });
        }

        public void removeModuleVersionGroup(WmModuleVersion in0, WmModuleVersionGroup in1)
        {
            _s.Require("MappingEdit");
            ModuleVersionRec mv = Version(in0);
            MvGroupRec g = Group(mv, in1);
            if (g.Group.defaultGroup)
                throw new ServerFault("MvGroup.default", "'{0}' is the default group of {1} {2}", g.Group.groupName, mv.Version.moduleName, mv.Version.versionName);
            mv.Groups.Remove(g);
        }

        public void renameModuleVersionGroup(WmModuleVersion in0, WmModuleVersionGroup in1, string in2)
        {
            _s.Require("MappingEdit");
            ModuleVersionRec mv = Version(in0);
            MvGroupRec g = Group(mv, in1);
            string name = (in2 ?? "").Trim();
            if (name.Length == 0) throw ServerFault.Missing("New group name");
            if (!Same(name, g.Group.groupName) && mv.Groups.Any(x => Same(x.Group.groupName, name))) throw ServerFault.Exists("Module version group", name);
            g.Group.groupName = name;
        }

        public WmModuleVersionEntity[] getModuleVersionEntities(WmModuleVersion in0)
        {
            return Version(in0).Entities.ToArray();
        }

        public WmModuleVersionEntity getModuleVersionEntity(WmModuleVersion in0, WmApiEntity in1)
        {
            ModuleVersionRec mv = Version(in0);
            return MvEntity(mv, in1);
        }

        public WmModuleVersionField[] getModuleVersionFields(WmModuleVersion in0, WmModuleVersionEntity in1)
        {
            ModuleVersionRec mv = Version(in0);
            WmModuleVersionEntity e = MvEntity(mv, in1);
            List<WmModuleVersionField> list;
            return mv.Fields.TryGetValue(e.entityName, out list) ? list.ToArray() : new WmModuleVersionField[0];
        }

        ModuleVersionRec Version(WmModuleVersion v)
        {
            if (v == null) throw ServerFault.Missing("Module version");
            ModuleVersionRec mv = _s.ModuleVersions.FirstOrDefault(m => m.Is(v));
            if (mv == null) throw ServerFault.NotFound("Module version", (v.moduleName + " " + v.versionName).Trim());
            return mv;
        }

        static MvGroupRec Group(ModuleVersionRec mv, WmModuleVersionGroup g)
        {
            if (g == null) throw ServerFault.Missing("Module version group");
            MvGroupRec found = mv.Groups.FirstOrDefault(x => Same(x.Group.groupName, g.groupName));
            if (found == null) throw ServerFault.NotFound("Module version group", g.groupName);
            return found;
        }

        static WmModuleVersionEntity MvEntity(ModuleVersionRec mv, WmApiEntity e)
        {
            if (e == null) throw ServerFault.Missing("Module version entity");
            WmModuleVersionEntity found = mv.Entities.FirstOrDefault(x => Same(x.entityName, e.entityName));
            if (found == null) throw ServerFault.NotFound("Module version entity", e.entityName);
            return found;
        }

        static WmModuleVersionField MvField(ModuleVersionRec mv, string entity, string field)
        {
            List<WmModuleVersionField> list;
            if (!mv.Fields.TryGetValue(entity ?? "", out list)) return null;
            return list.FirstOrDefault(x => Same(x.fieldName, field));
        }

        // ============================================================= mappings

        public WmEntityMapping[] getEntityMapping(WmModuleVersion in0, WmModuleVersionGroup in1)
        {
            return Group(Version(in0), in1).EntityMappings.ToArray();
        }

        public WmFieldMapping[] getFieldMapping(WmModuleVersion in0, WmModuleVersionGroup in1)
        {
            return Group(Version(in0), in1).FieldMappings.ToArray();
        }

        public void createEntityMapping(WmModuleVersion in0, WmModuleVersionGroup in1, WmEntityMapping in2)
        {
            _s.Require("MappingEdit");
            ModuleVersionRec mv = Version(in0);
            MvGroupRec g = Group(mv, in1);
            if (in2 == null) throw ServerFault.Missing("Entity mapping");
            WmEnterpriseEntity e = Entity(new WmApiEntity { entityName = in2.enterpriseEntityName });
            WmModuleVersionEntity me = MvEntity(mv, new WmApiEntity { entityName = in2.moduleVersionEntityName });
            if (g.EntityMappings.Any(m => Same(m.enterpriseEntityName, e.entityName)))
                throw new ServerFault("Mapping.exists", "Entity '{0}' is already mapped in group '{1}'", e.entityName, g.Group.groupName);
            g.EntityMappings.Add(new WmEntityMapping { enterpriseEntityName = e.entityName, moduleVersionEntityName = me.entityName });
        }

        public WmEntityMapping updateEntityMapping(WmModuleVersion in0, WmModuleVersionGroup in1, WmEntityMapping in2, WmApiEntity in3)
        {
            _s.Require("MappingEdit");
            ModuleVersionRec mv = Version(in0);
            MvGroupRec g = Group(mv, in1);
            if (in2 == null) throw ServerFault.Missing("Entity mapping");
            WmEntityMapping m = g.EntityMappings.FirstOrDefault(x => Same(x.enterpriseEntityName, in2.enterpriseEntityName));
            if (m == null) throw new ServerFault("Mapping.notFound", "Entity '{0}' is not mapped in group '{1}'", in2.enterpriseEntityName, g.Group.groupName);
            WmModuleVersionEntity me = MvEntity(mv, in3);
            if (!Same(m.moduleVersionEntityName, me.entityName))
            {
                // The field mappings of the entity pointed at the old module entity.
                g.FieldMappings.RemoveAll(x => Same(x.enterpriseEntityName, m.enterpriseEntityName) && Same(x.moduleVersionEntityName, m.moduleVersionEntityName));
                m.moduleVersionEntityName = me.entityName;
            }
            return m;
        }

        public void removeEntityMapping(WmModuleVersion in0, WmModuleVersionGroup in1, WmEntityMapping in2)
        {
            _s.Require("MappingEdit");
            ModuleVersionRec mv = Version(in0);
            MvGroupRec g = Group(mv, in1);
            if (in2 == null) throw ServerFault.Missing("Entity mapping");
            int n = g.EntityMappings.RemoveAll(x => Same(x.enterpriseEntityName, in2.enterpriseEntityName));
            if (n == 0) throw new ServerFault("Mapping.notFound", "Entity '{0}' is not mapped in group '{1}'", in2.enterpriseEntityName, g.Group.groupName);
            g.FieldMappings.RemoveAll(x => Same(x.enterpriseEntityName, in2.enterpriseEntityName));
        }

        public void createFieldMapping(WmModuleVersion in0, WmModuleVersionGroup in1, WmFieldMapping in2)
        {
            _s.Require("MappingEdit");
            ModuleVersionRec mv = Version(in0);
            MvGroupRec g = Group(mv, in1);
            if (in2 == null) throw ServerFault.Missing("Field mapping");
            WmEnterpriseField ef = Field(new WmApiField { entityName = in2.enterpriseEntityName, fieldName = in2.enterpriseFieldName });
            WmModuleVersionField mf = MvField(mv, in2.moduleVersionEntityName, in2.moduleVersionFieldName);
            if (mf == null) throw ServerFault.NotFound("Module version field", in2.moduleVersionEntityName + "." + in2.moduleVersionFieldName);
            if (g.FieldMappings.Any(m => Same(m.enterpriseEntityName, ef.entityName) && Same(m.enterpriseFieldName, ef.fieldName)))
                throw new ServerFault("Mapping.exists", "Field '{0}.{1}' is already mapped in group '{2}'", ef.entityName, ef.fieldName, g.Group.groupName);
            g.FieldMappings.Add(new WmFieldMapping
            {
                enterpriseEntityName = ef.entityName, enterpriseFieldName = ef.fieldName,
                moduleVersionEntityName = mf.entityName, moduleVersionFieldName = mf.fieldName,
            });
        }

        public WmFieldMapping updateFieldMapping(WmModuleVersion in0, WmModuleVersionGroup in1, WmFieldMapping in2, WmApiField in3)
        {
            _s.Require("MappingEdit");
            ModuleVersionRec mv = Version(in0);
            MvGroupRec g = Group(mv, in1);
            if (in2 == null || in3 == null) throw ServerFault.Missing("Field mapping");
            WmFieldMapping m = g.FieldMappings.FirstOrDefault(x => Same(x.enterpriseEntityName, in2.enterpriseEntityName) && Same(x.enterpriseFieldName, in2.enterpriseFieldName));
            if (m == null) throw new ServerFault("Mapping.notFound", "Field '{0}.{1}' is not mapped in group '{2}'", in2.enterpriseEntityName, in2.enterpriseFieldName, g.Group.groupName);
            WmModuleVersionField mf = MvField(mv, in3.entityName, in3.fieldName);
            if (mf == null) throw ServerFault.NotFound("Module version field", in3.entityName + "." + in3.fieldName);
            m.moduleVersionEntityName = mf.entityName;
            m.moduleVersionFieldName = mf.fieldName;
            return m;
        }

        public void removeFieldMapping(WmModuleVersion in0, WmModuleVersionGroup in1, WmFieldMapping in2)
        {
            _s.Require("MappingEdit");
            ModuleVersionRec mv = Version(in0);
            MvGroupRec g = Group(mv, in1);
            if (in2 == null) throw ServerFault.Missing("Field mapping");
            int n = g.FieldMappings.RemoveAll(x => Same(x.enterpriseEntityName, in2.enterpriseEntityName) && Same(x.enterpriseFieldName, in2.enterpriseFieldName));
            if (n == 0) throw new ServerFault("Mapping.notFound", "Field '{0}.{1}' is not mapped in group '{2}'", in2.enterpriseEntityName, in2.enterpriseFieldName, g.Group.groupName);
        }

        // ============================================================= UDC fields

        /// <summary>The UDC fields nominated to the enterprise for a module version.</summary>
        public WmModuleVersionUdcField[] getModuleVersionUdcFields(WmModuleVersion in0)
        {
            return Version(in0).NominatedUdcFields.ToArray();
        }

        /// <summary>The UDC fields the data sources of a module version define on an entity.</summary>
        public WmModuleVersionUdcField[] getRemoteUdcFields(WmModuleVersion in0, WmModuleVersionEntity in1)
        {
            ModuleVersionRec mv = Version(in0);
            WmModuleVersionEntity e = MvEntity(mv, in1);
            return mv.RemoteUdcFields.Where(u => Same(u.entityName, e.entityName)).ToArray();
        }

        /// <summary>The UDC fields whose calculation uses the given one.</summary>
        public WmModuleVersionUdcField[] getDependantUdcFields(WmModuleVersion in0, WmModuleVersionUdcField in1)
        {
            ModuleVersionRec mv = Version(in0);
            if (in1 == null || string.IsNullOrEmpty(in1.fieldName)) throw ServerFault.Missing("UDC field");
            return mv.RemoteUdcFields.Concat(mv.NominatedUdcFields)
                     .Where(u => !Same(u.fieldName, in1.fieldName) && (u.calcSource ?? "").IndexOf(in1.fieldName, StringComparison.OrdinalIgnoreCase) >= 0)
                     .GroupBy(u => u.entityName + "." + u.fieldName, ServerState.Ids).Select(x => x.First())
                     .ToArray();
        }

        public void nominateUdcField(WmModuleVersion in0, WmModuleVersionUdcField in1)
        {
            nominateUdcFields(in0, new[] { in1 });
        }

        public void nominateUdcFields(WmModuleVersion in0, WmModuleVersionUdcField[] in1)
        {
            _s.Require("UDCsEdit");
            ModuleVersionRec mv = Version(in0);
            var list = NonNull(in1);
            var sources = list.Select(u =>
            {
                WmModuleVersionUdcField r = mv.RemoteUdcFields.FirstOrDefault(x => Same(x.entityName, u.entityName) && Same(x.fieldName, u.fieldName));
                if (r == null) throw ServerFault.NotFound("Remote UDC field", u.entityName + "." + u.fieldName);
                if (!r.valid) throw new ServerFault("Udc.invalid", "UDC field '{0}.{1}' is not valid", r.entityName, r.fieldName);
                return r;
            }).ToList();
            foreach (WmModuleVersionUdcField r in sources)
            {
                if (mv.NominatedUdcFields.Any(x => Same(x.entityName, r.entityName) && Same(x.fieldName, r.fieldName)))
                    continue;
                WmModuleVersionUdcField n = ObjectXml.Copy(r);
                n.modificationTime = _s.Now;
                mv.NominatedUdcFields.Add(n);
            }
        }

        public void removeNominatedUdcField(WmModuleVersion in0, WmModuleVersionUdcField in1)
        {
            _s.Require("UDCsEdit");
            ModuleVersionRec mv = Version(in0);
            if (in1 == null) throw ServerFault.Missing("UDC field");
            int n = mv.NominatedUdcFields.RemoveAll(x => Same(x.entityName, in1.entityName) && Same(x.fieldName, in1.fieldName));
            if (n == 0) throw ServerFault.NotFound("Nominated UDC field", in1.entityName + "." + in1.fieldName);
        }
    }
}
