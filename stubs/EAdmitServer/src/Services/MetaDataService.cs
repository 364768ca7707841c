// Stand-in for the eADMIT server: WmMetaData (/axis/services/WmMetaData). Release, server kind,
// product and company names, help location and the value lists the editors offer. Serves both
// the login-time proxy (001 EAServicePolicy.cs) and the editors' proxy: they share the wire.

using System.Linq;
using EAdmitServer.State;

namespace EAdmitServer.Services
{
    using IxveMex.eADMIT.Editors_v3.WebServices.WmMetaData;

    public sealed class MetaDataService
    {
        readonly ServerState _s;

        public MetaDataService(ServerState state) { _s = state; }

        public string getReleaseNumber() { return _s.Release; }
        public bool isEnterpriseServer() { return _s.IsEnterpriseServer; }
        public bool isWebServer() { return _s.IsWebServer; }
        public bool isAutoDownloadGui() { return _s.AutoDownloadGui; }
        public string getAdminToolHelp() { return _s.AdminToolHelp; }
        public string getProductName() { return _s.ProductName; }
        public string getCompanyName() { return _s.CompanyName; }
        public string[] getAggregationTypeMetaData() { return _s.AggregationTypes; }
        public string[] getDataTypeMetaData() { return _s.DataTypes; }
        public string[] getActivityStateMetaData() { return _s.ActivityStates; }
        public int[] getDataFrequencyMetaData() { return _s.DataFrequencies; }
        public string[] getTimeZoneRegions() { return _s.TimeZoneRegions; }

        public string[] getAggregationTypes(WmDataSourcePk in0)
        {
            Check(in0);
            return _s.AggregationTypes;
        }

        public string[] getFieldAttributeNames(WmDataSourcePk in0)
        {
            Check(in0);
            return _s.FieldAttributeNames;
        }

        public string[] getFieldGroups(WmDataSourcePk in0)
        {
            Check(in0);
            return _s.FieldGroups;
        }

        public FieldTechnology[] getFieldTechnology(WmDataSourcePk in0)
        {
            Check(in0);
            return _s.Technologies.Select(t => new FieldTechnology { technologyName = t.Name, description = t.Description, technologyChar = t.Char }).ToArray();
        }

        void Check(WmDataSourcePk pk)
        {
            if (pk == null || string.IsNullOrEmpty(pk.name)) throw ServerFault.Missing("Data source key");
            _s.DataSource(pk.name);
        }
    }
}
