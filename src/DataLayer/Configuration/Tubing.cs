/*
 * Loads the attributes for configurator 31 when constructed and exposes three of them as
 * StringAttribute. The constructor reuses the base _command for two queries: the first feeds
 * attribute IDs and SQL text to CreateAttributes, then SetNamedParameters runs, then dependency
 * rows go to ConnectAttributes.
 */
using System;
using System.Data.Common;

namespace ALTADOR.ALTADOR2.Configuration
{
    public partial class Tubing : AConfiguration
    {
        /// <summary>
        /// Each call wraps the stored attribute in a new StringAttribute. The ID must be among
        /// those the constructor loaded for configurator 31.
        /// </summary>
        public StringAttribute TubingMatl()
        {
            return new StringAttribute(_attributes[AttributeIds.TubingMatl]);
        }

        public StringAttribute FittingType()
        {
            return new StringAttribute(_attributes[AttributeIds.FittingType]);
        }

        public StringAttribute FittingSize()
        {
            return new StringAttribute(_attributes[AttributeIds.FittingSize]);
        }

        public Tubing(DbProviderFactory factory, String ConnectionString) : base(factory, ConnectionString)
        {
            // This is the same join as the valve attribute query, with configurator 31 in place of
            // 1.
            string commandText = "SELECT ALTADOR_ATTRIBUTE_QUERY_L.ATTRIBUTE_ID, ALTADOR_QUERIES.SQL_TEXT FROM ALTADOR_CONFIG_ATTRIBUTE_L INNER JOIN (ALTADOR_QUERIES INNER JOIN (ALTADOR_ATTRIBUTE_QUERY_L INNER JOIN ALTADOR_ATTRIBUTES ON ALTADOR_ATTRIBUTE_QUERY_L.ATTRIBUTE_ID = ALTADOR_ATTRIBUTES.ATTRIBUTE_ID) ON ALTADOR_QUERIES.QUERY_ID = ALTADOR_ATTRIBUTE_QUERY_L.QUERY_ID) ON ALTADOR_CONFIG_ATTRIBUTE_L.ATTRIBUTE_ID = ALTADOR_ATTRIBUTE_QUERY_L.ATTRIBUTE_ID AND ALTADOR_CONFIG_ATTRIBUTE_L.ATTRIBUTE_ID = ALTADOR_ATTRIBUTES.ATTRIBUTE_ID WHERE (((ALTADOR_CONFIG_ATTRIBUTE_L.CONFIGURATOR_ID)=31))";
            _command.CommandText = commandText;
            DbDataReader reader = _command.ExecuteReader();

            CreateAttributes(reader);
            // Closed before the same _command is given the dependency query.
            reader.Close();

            SetNamedParameters();

            // Parameter dependencies are assigned.

            commandText = "SELECT ALTADOR_ATTRIBUTE_DEP_L.ATTRIBUTE_ID, ALTADOR_ATTRIBUTE_DEP_L.DEPENDENCY_ID, ALTADOR_ATTRIBUTES.TEMPERATURE_DEPENDENT FROM ALTADOR_ATTRIBUTE_DEP_L INNER JOIN ALTADOR_ATTRIBUTES ON ALTADOR_ATTRIBUTES.ATTRIBUTE_ID = ALTADOR_ATTRIBUTE_DEP_L.ATTRIBUTE_ID WHERE (((ALTADOR_ATTRIBUTE_DEP_L.CONFIGURATOR_ID)=31))";
            _command.CommandText = commandText;

            reader = _command.ExecuteReader();

            // Runs only after every attribute exists. Unlike Valve, no temperature parameters are
            // added to the attributes before this.
            ConnectAttributes(reader);
            reader.Close();

        }

    }
}
