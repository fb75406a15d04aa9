using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace ALTADOR.ALTADOR2.Configuration
{
    public class Valve : AConfiguration
    {
        public StringAttribute ApplicationType()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.ApplicationType];

            StringAttribute returnAttribute = new StringAttribute(attribute);
            return returnAttribute;
        }

        public StringAttribute BackupRingMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.BackupRingMatl];

            StringAttribute returnAttribute = new StringAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute BalanceSealMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.BalanceSealMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute BellowsMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.BellowsMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute BodyGasketMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.BodyGasketMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute BodyNutMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.BodyNutMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute BodyStudMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.BodyStudMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute BonnetFlangeMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.BonnetFlangeMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute BonnetMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.BonnetMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute BonnetScrewMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.BonnetScrewMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public StringAttribute BonnetType()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.BonnetType];

            StringAttribute returnAttribute = new StringAttribute(attribute);
            return returnAttribute;
        }


        public MaterialAttribute BushingMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.BushingMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute CageMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.CageMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public StringAttribute Construction()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.Construction];

            StringAttribute returnAttribute = new StringAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute DiskSpringMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.DiskSpringMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public StringAttribute EndConn()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.EndConn];

            StringAttribute returnAttribute = new StringAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute EndFlangeMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.EndFlangeMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute ExtensionBonnetMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.ExtensionBonnetMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute ExtensionBonnetNutMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.ExtensionBonnetNutMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute ExtensionBonnetPlugMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.ExtensionBonnetPlugMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute ExtensionBonnetStudMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.ExtensionBonnetStudMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute FlangeScrewMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.FlangeScrewMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute FlatConSpringMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.FlatConSpringMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute FlatWasherMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.FlatWasherMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public StringAttribute FlowDirection()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.FlowDirection];

            StringAttribute returnAttribute = new StringAttribute(attribute);
            return returnAttribute;
        }

        public StringAttribute FluidName()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.FluidName];

            StringAttribute returnAttribute = new StringAttribute(attribute);
            return returnAttribute;
        }

        public StringAttribute FluidListType()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.FluidListType];

            StringAttribute returnAttribute = new StringAttribute(attribute);
            return returnAttribute;
        }

        public StringAttribute FluidType()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.FluidType];

            StringAttribute returnAttribute = new StringAttribute(attribute);
            return returnAttribute;
        }

        public SizeAttribute InletPipeSize()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.InletPipeSize];

            SizeAttribute returnAttribute = new SizeAttribute(attribute);
            return returnAttribute;
        }

        public StringAttribute InletPipeSchedule()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.InletPipeSchedule];

            StringAttribute returnAttribute = new StringAttribute(attribute);
            return returnAttribute;
        }

        public SizeAttribute OutletPipeSize()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.OutletPipeSize];

            SizeAttribute returnAttribute = new SizeAttribute(attribute);
            return returnAttribute;
        }

        public StringAttribute OutletPipeSchedule()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.OutletPipeSchedule];

            StringAttribute returnAttribute = new StringAttribute(attribute);
            return returnAttribute;
        }

        public StringAttribute Language()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.Language];

            StringAttribute returnAttribute = new StringAttribute(attribute);
            return returnAttribute;
        }

        public StringAttribute LeakageClass()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.LeakageClass];

            StringAttribute returnAttribute = new StringAttribute(attribute);
            return returnAttribute;
        }

        public StringAttribute LubeGrease()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.LubeGrease];

            StringAttribute returnAttribute = new StringAttribute(attribute);
            return returnAttribute;
        }

        public StringAttribute LubeHole()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.LubeHole];

            StringAttribute returnAttribute = new StringAttribute(attribute);
            return returnAttribute;
        }

        public StringAttribute MaxCv()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.MaxCv];

            StringAttribute returnAttribute = new StringAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute MetalSealMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.MetalSealMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute MetalSeatGasketMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.MetalSeatGasketMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute PackingBoxRingMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.PackingBoxRingMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute PackingFlangeMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.PackingFlangeMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute PackingFlangeNutMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.PackingFlangeNutMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute PackingFlangeStudMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.PackingFlangeStudMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute PackingFollowerMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.PackingFollowerMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute PackingMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.PackingMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute PackingOringMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.PackingOringMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute PackingSpacerMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.PackingSpacerMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute PinMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.PinMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute PinShaftGasketMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.PinShaftGasketMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute PinShaftMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.PinShaftMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute PlugMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.PlugMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public StringAttribute PlugType()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.PlugType];

            StringAttribute returnAttribute = new StringAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute RadialSealMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.RadialSealMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public StringAttribute RatedCv()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.RatedCv];

            StringAttribute returnAttribute = new StringAttribute(attribute);
            return returnAttribute;
        }

        public StringAttribute Rating()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.Rating];

            StringAttribute returnAttribute = new StringAttribute(attribute);
            return returnAttribute;
        }

        public StringAttribute RatingSystem()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.RatingSystem];

            StringAttribute returnAttribute = new StringAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute RetainerScrewMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.RetainerScrewMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute RetainerWasherMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.RetainerWasherMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute RetainingRingMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.RetainingRingMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute SafetyPinMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.SafetyPinMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute SealRetainerMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.SealRetainerMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute SeatMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.SeatMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute SeatRingGasketMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.SeatRingGasketMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public StringAttribute SeatRingType()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.SeatRingType];

            StringAttribute returnAttribute = new StringAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute SeatSupportRingMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.SeatSupportRingMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute SpacerTubeMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.SpacerTubeMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public StringAttribute SpudSize()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.SpudSize];

            StringAttribute returnAttribute = new StringAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute StackMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.StackMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute StemMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.StemMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public StringAttribute StemSize()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.StemSize];

            StringAttribute returnAttribute = new StringAttribute(attribute);
            return returnAttribute;
        }

        public StringAttribute Travel()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.Travel];

            StringAttribute returnAttribute = new StringAttribute(attribute);
            return returnAttribute;
        }

        public StringAttribute TrimType()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.TrimType];

            StringAttribute returnAttribute = new StringAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute ValveBodyMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.ValveBodyMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public SizeAttribute ValveInletSize()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.ValveInletSize];

            SizeAttribute returnAttribute = new SizeAttribute(attribute);
            return returnAttribute;
        }

        public StringAttribute ValveModel()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.ValveModel];

            StringAttribute returnAttribute = new StringAttribute(attribute);
            return returnAttribute;
        }

        public SizeAttribute ValveOutletSize()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.ValveOutletSize];

            SizeAttribute returnAttribute = new SizeAttribute(attribute);
            return returnAttribute;
        }

        public SizeAttribute ValveSize()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.ValveSize];

            SizeAttribute returnAttribute = new SizeAttribute(attribute);
            return returnAttribute;
        }

        public StringAttribute ValveType()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.ValveType];

            StringAttribute returnAttribute = new StringAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute WaveSpringMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.WaveSpringMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public MaterialAttribute WiperSpringMatl()
        {
            SelectableAttribute attribute = _attributes[AttributeIds.WiperSpringMatl];

            MaterialAttribute returnAttribute = new MaterialAttribute(attribute);
            return returnAttribute;
        }

        public Valve(DbProviderFactory factory, String ConnectionString)
            : base(factory, ConnectionString)
        {
            // NOTE: Although the connection is shared with the attributes, the parameters are not.
            DbCommand command = _connection.CreateCommand();

            // Valve min and max temperature parameters
            _ParamMinTempF = CreateTemperatureParameter(command, "MinTempF");
            _ParamMaxTempF = CreateTemperatureParameter(command, "MaxTempF");

            string commandText = "SELECT ALTADOR_ATTRIBUTE_QUERY_L.ATTRIBUTE_ID, ALTADOR_QUERIES.SQL_TEXT " +
                              "FROM ALTADOR_CONFIG_ATTRIBUTE_L INNER JOIN (ALTADOR_QUERIES INNER JOIN (ALTADOR_ATTRIBUTE_QUERY_L INNER JOIN" +
                              " ALTADOR_ATTRIBUTES ON ALTADOR_ATTRIBUTE_QUERY_L.ATTRIBUTE_ID = ALTADOR_ATTRIBUTES.ATTRIBUTE_ID) ON " +
                              "ALTADOR_QUERIES.QUERY_ID = ALTADOR_ATTRIBUTE_QUERY_L.QUERY_ID) ON ALTADOR_CONFIG_ATTRIBUTE_L.ATTRIBUTE_ID = " +
                              "ALTADOR_ATTRIBUTE_QUERY_L.ATTRIBUTE_ID AND ALTADOR_CONFIG_ATTRIBUTE_L.ATTRIBUTE_ID = " +
                              "ALTADOR_ATTRIBUTES.ATTRIBUTE_ID WHERE (((ALTADOR_CONFIG_ATTRIBUTE_L.CONFIGURATOR_ID)=1))";

            command.CommandText = commandText;
            DbDataReader reader = command.ExecuteReader();

            CreateAttributes(reader);
            reader.Close();

            AddTemperatureDependencies();
            SetNamedParameters();


            // Parameter dependencies are assigned.
            commandText = "SELECT ALTADOR_ATTRIBUTE_DEP_L.ATTRIBUTE_ID, ALTADOR_ATTRIBUTE_DEP_L.DEPENDENCY_ID, ALTADOR_ATTRIBUTES.TEMPERATURE_DEPENDENT " +
              "FROM ALTADOR_ATTRIBUTE_DEP_L INNER JOIN ALTADOR_ATTRIBUTES ON ALTADOR_ATTRIBUTES.ATTRIBUTE_ID = ALTADOR_ATTRIBUTE_DEP_L.ATTRIBUTE_ID WHERE (((ALTADOR_ATTRIBUTE_DEP_L.CONFIGURATOR_ID)=1))";

            command.CommandText = commandText;


            reader = command.ExecuteReader();

            ConnectAttributes(reader);
            reader.Close();
        }

        Temperature _minTempF = new Temperature();
        Temperature _maxTempF = new Temperature();
        private IDataParameter _ParamMinTempF;
        private IDataParameter _ParamMaxTempF;

        public Temperature MinTemperature
        {
            get { return _minTempF; }
            set {
                _minTempF = value;
                this._ParamMinTempF.Value = value.degF;
            }
        }

        public Temperature MaxTemperature
        {
            get { return _maxTempF; }
            set {
                _maxTempF = value;
                this._ParamMaxTempF.Value = value.degF;
            }
        }

          
        private void SetNamedParameters()
        {
            IList<AttributeIds> namedAttributes = new List<AttributeIds>
            {
                AttributeIds.BonnetType,
                AttributeIds.BellowsMatl,
                AttributeIds.Construction,
                AttributeIds.GSGenBodyMatl,
                AttributeIds.GSGenEndConn,
                AttributeIds.GSTrimCharacteristic,
                AttributeIds.PackingMatl,
                AttributeIds.PlugMatl,
                AttributeIds.PlugType,
                AttributeIds.TrimType,
                AttributeIds.SeatMatl,
                AttributeIds.StemMatl,
                AttributeIds.ValveBodyMatl,
                AttributeIds.ValveModel,
                AttributeIds.ValveSize,
                AttributeIds.Rating,
                AttributeIds.ValveInletSize,
                AttributeIds.ValveOutletSize,
                AttributeIds.FlowDirection,
                AttributeIds.LeakageClass,
                AttributeIds.RatedCv,
                AttributeIds.BackupRingMatl,
                AttributeIds.BalanceSealMatl,
                AttributeIds.BodyGasketMatl,
                AttributeIds.BodyStudMatl,
                AttributeIds.BodyNutMatl,
                AttributeIds.BonnetFlangeMatl,
                AttributeIds.BonnetScrewMatl,
                AttributeIds.BushingMatl,
                AttributeIds.CageMatl,
                AttributeIds.DiskSpringMatl,
                AttributeIds.EndFlangeMatl,
                AttributeIds.ExtensionBonnetMatl,
                AttributeIds.ExtensionBonnetNutMatl,
                AttributeIds.ExtensionBonnetPlugMatl,
                AttributeIds.ExtensionBonnetStudMatl,
                AttributeIds.FlangeScrewMatl,
                AttributeIds.FlatWasherMatl,
                AttributeIds.FlatConSpringMatl,
                AttributeIds.MetalSealMatl,
                AttributeIds.MetalSeatGasketMatl,
                AttributeIds.PackingBoxRingMatl,
                AttributeIds.PackingFlangeMatl,
                AttributeIds.PackingFlangeNutMatl,
                AttributeIds.PackingFlangeStudMatl,
                AttributeIds.PackingFollowerMatl,
                AttributeIds.PackingOringMatl,
                AttributeIds.PackingSpacerMatl,
                AttributeIds.PinMatl,
                AttributeIds.PinShaftGasketMatl,
                AttributeIds.PinShaftMatl,
                AttributeIds.RadialSealMatl,
                AttributeIds.RetainerScrewMatl,
                AttributeIds.RetainingRingMatl,
                AttributeIds.RetainerWasherMatl,
                AttributeIds.SafetyPinMatl,
                AttributeIds.SealRetainerMatl,
                AttributeIds.SeatSupportRingMatl,
                AttributeIds.SpacerTubeMatl,
                AttributeIds.SeatRingGasketMatl,
                AttributeIds.StackMatl,
                AttributeIds.WaveSpringMatl,
                AttributeIds.WiperSpringMatl
            };

            foreach (AttributeIds id in namedAttributes)
            {
                _attributes[id].UsesNamedParameters = true;
            }
        }

        private void AddTemperatureDependencies()
        {
            IList<AttributeIds> temperatureDependentAttributes = new List<AttributeIds>
            {
                AttributeIds.BonnetType,
                AttributeIds.BellowsMatl,
                AttributeIds.Construction,
                AttributeIds.GSGenBodyMatl,
                AttributeIds.GSGenEndConn,
                AttributeIds.GSTrimCharacteristic,
                AttributeIds.PackingMatl,
                AttributeIds.PlugMatl,
                AttributeIds.PlugType,
                AttributeIds.TrimType,
                AttributeIds.SeatMatl,
                AttributeIds.StemMatl,
                AttributeIds.ValveBodyMatl,
                AttributeIds.ValveModel,
                AttributeIds.BackupRingMatl,
                AttributeIds.BalanceSealMatl,
                AttributeIds.BodyGasketMatl,
                AttributeIds.BodyStudMatl,
                AttributeIds.BodyNutMatl,
                AttributeIds.BonnetFlangeMatl,
                AttributeIds.BonnetScrewMatl,
                AttributeIds.BushingMatl,
                AttributeIds.CageMatl,
                AttributeIds.DiskSpringMatl,
                AttributeIds.EndFlangeMatl,
                AttributeIds.ExtensionBonnetMatl,
                AttributeIds.ExtensionBonnetNutMatl,
                AttributeIds.ExtensionBonnetPlugMatl,
                AttributeIds.ExtensionBonnetStudMatl,
                AttributeIds.FlangeScrewMatl,
                AttributeIds.FlatWasherMatl,
                AttributeIds.FlatConSpringMatl,
                AttributeIds.MetalSealMatl,
                AttributeIds.MetalSeatGasketMatl,
                AttributeIds.PackingBoxRingMatl,
                AttributeIds.PackingFlangeMatl,
                AttributeIds.PackingFlangeNutMatl,
                AttributeIds.PackingFlangeStudMatl,
                AttributeIds.PackingFollowerMatl,
                AttributeIds.PackingOringMatl,
                AttributeIds.PackingSpacerMatl,
                AttributeIds.PinMatl,
                AttributeIds.PinShaftGasketMatl,
                AttributeIds.PinShaftMatl,
                AttributeIds.RadialSealMatl,
                AttributeIds.RetainerScrewMatl,
                AttributeIds.RetainingRingMatl,
                AttributeIds.RetainerWasherMatl,
                AttributeIds.SafetyPinMatl,
                AttributeIds.SealRetainerMatl,
                AttributeIds.SeatSupportRingMatl,
                AttributeIds.SpacerTubeMatl,
                AttributeIds.SeatRingGasketMatl,
                AttributeIds.StackMatl,
                AttributeIds.WaveSpringMatl,
                AttributeIds.WiperSpringMatl
            };

            foreach ( AttributeIds id in temperatureDependentAttributes)
            {
                _attributes[id].DependencyCollection.Add(_ParamMinTempF);
                _attributes[id].DependencyCollection.Add(_ParamMaxTempF);
            }
        }
    }
}
