/*
 * Builds the positioner configurator from the database rows for configurator id 29 and exposes its
 * attributes as StringAttribute objects. The constructor first runs a query that returns an
 * attribute id and SQL text for each attribute and passes the rows to CreateAttributes. It then
 * runs a second query listing which attribute depends on which, with a temperature-dependent flag,
 * and passes those rows to ConnectAttributes, so every attribute exists before links between them
 * are made. Both queries run on the inherited _command. The accessor methods only read the filled
 * _attributes collection.
 */
using System.Collections.Generic;
using System.Data.Common;

namespace ALTADOR.ALTADOR2.Configuration
{
    /// <summary>
    /// A Guided Sell Positioner Configurator
    /// </summary>
    public class GSPositioner : AConfiguration
    {
        public GSPositioner(DbProviderFactory factory, string ConnectionString)
            : base(factory, ConnectionString)
        {
            // Attributes
            string sql = "SELECT ALTADOR_ATTRIBUTE_QUERY_L.ATTRIBUTE_ID, ALTADOR_QUERIES.SQL_TEXT FROM ALTADOR_CONFIG_ATTRIBUTE_L INNER JOIN (ALTADOR_QUERIES INNER JOIN (ALTADOR_ATTRIBUTE_QUERY_L INNER JOIN ALTADOR_ATTRIBUTES ON ALTADOR_ATTRIBUTE_QUERY_L.ATTRIBUTE_ID = ALTADOR_ATTRIBUTES.ATTRIBUTE_ID) ON ALTADOR_QUERIES.QUERY_ID = ALTADOR_ATTRIBUTE_QUERY_L.QUERY_ID) ON ALTADOR_CONFIG_ATTRIBUTE_L.ATTRIBUTE_ID = ALTADOR_ATTRIBUTE_QUERY_L.ATTRIBUTE_ID AND ALTADOR_CONFIG_ATTRIBUTE_L.ATTRIBUTE_ID = ALTADOR_ATTRIBUTES.ATTRIBUTE_ID WHERE (((ALTADOR_CONFIG_ATTRIBUTE_L.CONFIGURATOR_ID)=29))";

            _command.CommandText = sql;

            // The reader yields one row per attribute of configurator 29, each carrying
            // ATTRIBUTE_ID and SQL_TEXT.
            DbDataReader reader = _command.ExecuteReader();

            CreateAttributes(reader);

            // Closed before the command is reused, because many ADO.NET providers refuse to
            // execute a new reader while another is still open on the same connection.
            reader.Close();

            SetNamedParameters();

            // Attribute Dependency List
            sql = "SELECT ALTADOR_ATTRIBUTE_DEP_L.ATTRIBUTE_ID, ALTADOR_ATTRIBUTE_DEP_L.DEPENDENCY_ID, ALTADOR_ATTRIBUTES.TEMPERATURE_DEPENDENT FROM ALTADOR_ATTRIBUTE_DEP_L INNER JOIN ALTADOR_ATTRIBUTES ON ALTADOR_ATTRIBUTES.ATTRIBUTE_ID = ALTADOR_ATTRIBUTE_DEP_L.ATTRIBUTE_ID WHERE (((ALTADOR_ATTRIBUTE_DEP_L.CONFIGURATOR_ID)=29))";

            // The same command object is reused; only its text changes for the dependency query.
            _command.CommandText = sql;

            reader = _command.ExecuteReader();
            // ConnectAttributes works from the ids in these rows, so it has to run after
            // CreateAttributes has filled _attributes.
            ConnectAttributes(reader);

            // Closing this reader as well leaves the connection free for commands issued later.
            reader.Close();
        }

        /// <summary>
        /// Each accessor builds a new StringAttribute around the stored attribute on every call, so
        /// two calls return different wrapper objects around the same stored entry. The id must be
        /// among those loaded for configurator 29.
        /// </summary>
        public StringAttribute Language()
        {
            return new StringAttribute(_attributes[AttributeIds.Language]);
        }

        public StringAttribute GS_DisplayOption()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_DisplayOption]);
        }

        /// <summary>
        /// GuidedSell has a method of the same name, but it reads GuidedSell's own _attributes,
        /// loaded for configurator 28, rather than this instance's.
        /// </summary>
        public StringAttribute GSValveType()
        {
            return new StringAttribute(_attributes[AttributeIds.GSValveType]);
        }

        public StringAttribute GS_PositionerAction()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerAction]);
        }

        public StringAttribute GS_PositionerAgency()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerAgency]);
        }

        public StringAttribute GS_PositionerAirConnection()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerAirConnection]);
        }

        public StringAttribute GS_PositionerAirset()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerAirset]);
        }

        public StringAttribute GS_PositionerAirsetGauge()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerAirsetGauge]);
        }

        public StringAttribute GS_PositionerApproval()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerApproval]);
        }

        public StringAttribute GS_PositionerApprovalDesc()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerApprovalDesc]);
        }

        public StringAttribute GS_PositionerApprovalNote()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerApprovalNote]);
        }

        public StringAttribute GS_PositionerCaseMatl()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerCaseMatl]);
        }

        public StringAttribute GS_PositionerController()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerController]);
        }

        public StringAttribute GS_PositionerDiagnostics()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerDiagnostics]);
        }

        public StringAttribute GS_PositionerDoubleActing()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerDoubleActing]);
        }

        /// <summary>
        /// GuidedSell also exposes an accessor of this name; a selection made through one goes to
        /// the attribute held by that instance, not to the other.
        /// </summary>
        public StringAttribute GS_PositionerElectricalConnection()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerElectricalConnection]);
        }

        public StringAttribute GS_PositionerEnclosureRating()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerEnclosureRating]);
        }

        public StringAttribute GS_PositionerEpoxyCoating()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerEpoxyCoating]);
        }

        public StringAttribute GS_PositionerFirmware()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerFirmware]);
        }

        public StringAttribute GS_PositionerGauge()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerGauge]);
        }

        public StringAttribute GS_PositionerGaugeInternals()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerGaugeInternals]);
        }

        public StringAttribute GS_PositionerInputSignal()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerInputSignal]);
        }

        /// <summary>
        /// GuidedSell has a same-named accessor that reads its own collection, not this one.
        /// </summary>
        public StringAttribute GS_PositionerIntegratedMagnet()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerIntegratedMagnet]);
        }

        public StringAttribute GS_PositionerInternalMatl()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerInternalMatl]);
        }

        public StringAttribute GS_PositionerLightningProtection()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerLightningProtection]);
        }

        /// <summary>
        /// Like every accessor here, this wraps an existing entry and never queries the database
        /// itself.
        /// </summary>
        public StringAttribute GS_PositionerModel()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerModel]);
        }

        public StringAttribute GS_PositionerMountingKit()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerMountingKit]);
        }

        public StringAttribute GS_PositionerOffshoreService()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerOffshoreService]);
        }

        public StringAttribute GS_PositionerPneumatics()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerPneumatics]);
        }

        public StringAttribute GS_PositionerRange()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerRange]);
        }

        public StringAttribute GS_PositionerRemoteMount()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerRemoteMount]);
        }

        public StringAttribute GS_PositionerSunshade()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerSunshade]);
        }

        public StringAttribute GS_PositionerSwitch()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerSwitch]);
        }

        public StringAttribute GS_PositionerTightShutoff()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerTightShutoff]);
        }

        public StringAttribute GS_PositionerTropicalization()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerTropicalization]);
        }

        public StringAttribute GS_PositionerType()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerType]);
        }

        #region HELPERS

        private void SetNamedParameters()
        {
            IList<AttributeIds> namedParameters = new List<AttributeIds>();

            foreach (AttributeIds item in namedParameters)
            {
                _attributes[item].UsesNamedParameters = true;
            }
        }

        #endregion
    }
}
