using System.Data.Common;
using System.Collections.Generic;
using System;
namespace ALTADOR.ALTADOR2.Configuration
{
    public class Environment : AConfiguration
    {
        public Environment(DbProviderFactory factory, string ConnectionString) : base(factory, ConnectionString)
        {
            string config = "SELECT ALTADOR_ATTRIBUTE_QUERY_L.ATTRIBUTE_ID, ALTADOR_QUERIES.SQL_TEXT FROM ALTADOR_CONFIG_ATTRIBUTE_L INNER JOIN (ALTADOR_QUERIES INNER JOIN (ALTADOR_ATTRIBUTE_QUERY_L INNER JOIN ALTADOR_ATTRIBUTES ON ALTADOR_ATTRIBUTE_QUERY_L.ATTRIBUTE_ID = ALTADOR_ATTRIBUTES.ATTRIBUTE_ID) ON ALTADOR_QUERIES.QUERY_ID = ALTADOR_ATTRIBUTE_QUERY_L.QUERY_ID) ON ALTADOR_CONFIG_ATTRIBUTE_L.ATTRIBUTE_ID = ALTADOR_ATTRIBUTE_QUERY_L.ATTRIBUTE_ID AND ALTADOR_CONFIG_ATTRIBUTE_L.ATTRIBUTE_ID = ALTADOR_ATTRIBUTES.ATTRIBUTE_ID WHERE (((ALTADOR_CONFIG_ATTRIBUTE_L.CONFIGURATOR_ID)=30))";
            _command.CommandText = config;

            DbDataReader rdr = _command.ExecuteReader();
            CreateAttributes(rdr);
            rdr.Close();

            config = "SELECT ALTADOR_ATTRIBUTE_DEP_L.ATTRIBUTE_ID, ALTADOR_ATTRIBUTE_DEP_L.DEPENDENCY_ID, ALTADOR_ATTRIBUTES.TEMPERATURE_DEPENDENT FROM ALTADOR_ATTRIBUTE_DEP_L INNER JOIN ALTADOR_ATTRIBUTES ON ALTADOR_ATTRIBUTES.ATTRIBUTE_ID = ALTADOR_ATTRIBUTE_DEP_L.ATTRIBUTE_ID WHERE (((ALTADOR_ATTRIBUTE_DEP_L.CONFIGURATOR_ID)=30))";
            _command.CommandText = config;

            rdr = _command.ExecuteReader();
            ConnectAttributes(rdr);
            rdr.Close();
        }

        private void SetNamedParameters()
        {
            IList<AttributeIds> NamedParameters = new List<AttributeIds>();
            foreach (AttributeIds _atValue in NamedParameters)
            {
                _attributes[_atValue].UsesNamedParameters = true;
            }

        }


        public SizeAttribute InletPipeSize()
        {
            SelectableAttribute temp = _attributes[AttributeIds.InletPipeSize];
            SizeAttribute inletPipeSize = new SizeAttribute(temp);
            return inletPipeSize;
        }
        public StringAttribute InletPipeSchedule()
        {
            SelectableAttribute temp = _attributes[AttributeIds.InletPipeSchedule];
            StringAttribute inletPipeSchedule = new StringAttribute(temp);
            return inletPipeSchedule;
        }
        public SizeAttribute OutletPipeSize()
        {
            SelectableAttribute temp = _attributes[AttributeIds.OutletPipeSize];
            SizeAttribute outletPipeSize = new SizeAttribute(temp);
            return outletPipeSize;
        }
        public StringAttribute OutletPipeSchedule()
        {
            SelectableAttribute temp = _attributes[AttributeIds.OutletPipeSchedule];
            StringAttribute outletPipeSchedule = new StringAttribute(temp);
            return outletPipeSchedule;
        }
        public StringAttribute Language()
        {
            SelectableAttribute temp = _attributes[AttributeIds.Language];
            StringAttribute language = new StringAttribute(temp);
            return language;
        }
        public StringAttribute ApplicationType()
        {
            SelectableAttribute temp = _attributes[AttributeIds.ApplicationType];
            StringAttribute applicationType = new StringAttribute(temp);
            return applicationType;
        }
        public StringAttribute FluidListType()
        {
            SelectableAttribute temp = _attributes[AttributeIds.FluidListType];
            StringAttribute fluidListType = new StringAttribute(temp);
            return fluidListType;
        }
        public StringAttribute FluidName()
        {
            SelectableAttribute temp = _attributes[AttributeIds.FluidName];
            StringAttribute fluidName = new StringAttribute(temp);
            return fluidName;
        }
        public StringAttribute FluidType()
        {
            SelectableAttribute temp = _attributes[AttributeIds.FluidType];
            StringAttribute fluidType = new StringAttribute(temp);
            return fluidType;
        }
    }
}
