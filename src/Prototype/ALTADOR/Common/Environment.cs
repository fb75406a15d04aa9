/*
 * Loads the environment attribute set for configurator id 30 through the same two-step load as the
 * actuator set. It covers pipe sizes and schedules, language, application type and fluid, and
 * exposes each attribute through a wrapper.
 */
using System.Data.Common;
using System.Collections.Generic;
using System;
namespace ALTADOR.ALTADOR2.Configuration
{
    public class Environment : AConfiguration
    {
        /// <summary>
        /// Nothing here sets UsesNamedParameters, so every attribute in this set runs its query
        /// text as loaded, with dependency parameters added in collection order.
        /// </summary>
        public Environment(DbProviderFactory factory, string ConnectionString) : base(factory, ConnectionString)
        {
            string config = "SELECT ALTADOR_ATTRIBUTE_QUERY_L.ATTRIBUTE_ID, ALTADOR_QUERIES.SQL_TEXT FROM ALTADOR_CONFIG_ATTRIBUTE_L INNER JOIN (ALTADOR_QUERIES INNER JOIN (ALTADOR_ATTRIBUTE_QUERY_L INNER JOIN ALTADOR_ATTRIBUTES ON ALTADOR_ATTRIBUTE_QUERY_L.ATTRIBUTE_ID = ALTADOR_ATTRIBUTES.ATTRIBUTE_ID) ON ALTADOR_QUERIES.QUERY_ID = ALTADOR_ATTRIBUTE_QUERY_L.QUERY_ID) ON ALTADOR_CONFIG_ATTRIBUTE_L.ATTRIBUTE_ID = ALTADOR_ATTRIBUTE_QUERY_L.ATTRIBUTE_ID AND ALTADOR_CONFIG_ATTRIBUTE_L.ATTRIBUTE_ID = ALTADOR_ATTRIBUTES.ATTRIBUTE_ID WHERE (((ALTADOR_CONFIG_ATTRIBUTE_L.CONFIGURATOR_ID)=30))";
            _command.CommandText = config;

            // CreateAttributes must read this result before ConnectAttributes looks attributes up,
            // and the reader is closed before the shared command runs again.
            DbDataReader rdr = _command.ExecuteReader();
            CreateAttributes(rdr);
            rdr.Close();

            // Dependency rows are limited to configurator 30; any dependency id not loaded above
            // is skipped.
            config = "SELECT ALTADOR_ATTRIBUTE_DEP_L.ATTRIBUTE_ID, ALTADOR_ATTRIBUTE_DEP_L.DEPENDENCY_ID, ALTADOR_ATTRIBUTES.TEMPERATURE_DEPENDENT FROM ALTADOR_ATTRIBUTE_DEP_L INNER JOIN ALTADOR_ATTRIBUTES ON ALTADOR_ATTRIBUTES.ATTRIBUTE_ID = ALTADOR_ATTRIBUTE_DEP_L.ATTRIBUTE_ID WHERE (((ALTADOR_ATTRIBUTE_DEP_L.CONFIGURATOR_ID)=30))";
            _command.CommandText = config;

            rdr = _command.ExecuteReader();
            ConnectAttributes(rdr);
            rdr.Close();
        }

        private void SetNamedParameters()
        {
            IList<AttributeIds> NamedParameters = new List<AttributeIds>();
            foreach (AttributeIds id in NamedParameters)
            {
                _attributes[id].UsesNamedParameters = true;
            }

        }


        /// <summary>
        /// The pipe size accessors return SizeAttribute wrappers and the others StringAttribute;
        /// each throws KeyNotFoundException if its id was not loaded.
        /// </summary>
        public SizeAttribute InletPipeSize()
        {
            return new SizeAttribute(_attributes[AttributeIds.InletPipeSize]);
        }
        public StringAttribute InletPipeSchedule()
        {
            return new StringAttribute(_attributes[AttributeIds.InletPipeSchedule]);
        }
        public SizeAttribute OutletPipeSize()
        {
            return new SizeAttribute(_attributes[AttributeIds.OutletPipeSize]);
        }
        public StringAttribute OutletPipeSchedule()
        {
            return new StringAttribute(_attributes[AttributeIds.OutletPipeSchedule]);
        }
        /// <summary>
        /// Each call builds a new wrapper, so wrappers from separate calls are distinct objects
        /// around the same stored attribute.
        /// </summary>
        public StringAttribute Language()
        {
            return new StringAttribute(_attributes[AttributeIds.Language]);
        }
        public StringAttribute ApplicationType()
        {
            return new StringAttribute(_attributes[AttributeIds.ApplicationType]);
        }
        public StringAttribute FluidListType()
        {
            return new StringAttribute(_attributes[AttributeIds.FluidListType]);
        }
        public StringAttribute FluidName()
        {
            return new StringAttribute(_attributes[AttributeIds.FluidName]);
        }
        public StringAttribute FluidType()
        {
            return new StringAttribute(_attributes[AttributeIds.FluidType]);
        }
    }
}
