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

            DbDataReader reader = _command.ExecuteReader();

            CreateAttributes(reader);

            reader.Close();

            SetNamedParameters();

            // Attribute Dependency List
            sql = "SELECT ALTADOR_ATTRIBUTE_DEP_L.ATTRIBUTE_ID, ALTADOR_ATTRIBUTE_DEP_L.DEPENDENCY_ID, ALTADOR_ATTRIBUTES.TEMPERATURE_DEPENDENT FROM ALTADOR_ATTRIBUTE_DEP_L INNER JOIN ALTADOR_ATTRIBUTES ON ALTADOR_ATTRIBUTES.ATTRIBUTE_ID = ALTADOR_ATTRIBUTE_DEP_L.ATTRIBUTE_ID WHERE (((ALTADOR_ATTRIBUTE_DEP_L.CONFIGURATOR_ID)=29))";

            _command.CommandText = sql;

            reader = _command.ExecuteReader();
            ConnectAttributes(reader);

            reader.Close();
        }

        public StringAttribute Language()
        {
            SelectableAttribute t = _attributes[AttributeIds.Language];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_DisplayOption()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_DisplayOption];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GSValveType()
        {
            SelectableAttribute t = _attributes[AttributeIds.GSValveType];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerAction()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerAction];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerAgency()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerAgency];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerAirConnection()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerAirConnection];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerAirset()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerAirset];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerAirsetGauge()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerAirsetGauge];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerApproval()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerApproval];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerApprovalDesc()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerApprovalDesc];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerApprovalNote()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerApprovalNote];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerCaseMatl()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerCaseMatl];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerController()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerController];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerDiagnostics()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerDiagnostics];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerDoubleActing()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerDoubleActing];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerElectricalConnection()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerElectricalConnection];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerEnclosureRating()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerEnclosureRating];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerEpoxyCoating()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerEpoxyCoating];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerFirmware()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerFirmware];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerGauge()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerGauge];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerGaugeInternals()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerGaugeInternals];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerInputSignal()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerInputSignal];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerIntegratedMagnet()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerIntegratedMagnet];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerInternalMatl()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerInternalMatl];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerLightningProtection()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerLightningProtection];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerModel()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerModel];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerMountingKit()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerMountingKit];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerOffshoreService()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerOffshoreService];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerPneumatics()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerPneumatics];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerRange()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerRange];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerRemoteMount()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerRemoteMount];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerSunshade()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerSunshade];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerSwitch()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerSwitch];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerTightShutoff()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerTightShutoff];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerTropicalization()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerTropicalization];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
        }

        public StringAttribute GS_PositionerType()
        {
            SelectableAttribute t = _attributes[AttributeIds.GS_PositionerType];

            StringAttribute eTemp = new StringAttribute(t);

            return eTemp;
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
