/*
 * Builds the valve configurator from the database. The constructor creates two temperature
 * parameters on its own command and loads configurator 1's attributes with their SQL text. It then
 * attaches both parameters as dependencies to 56 attributes and marks 63 as using named
 * parameters, before loading and connecting the dependency links. Typed accessors wrap a stored
 * attribute anew on each call. Setting MinTemperature or MaxTemperature writes degrees Fahrenheit
 * into the shared parameter objects, so every attribute holding them sees the new value without
 * being touched itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace ALTADOR.ALTADOR2.Configuration
{
    public class Valve : AConfiguration
    {
        /// <summary>
        /// Each accessor builds a new wrapper around the attribute CreateAttributes stored under
        /// this ID. Handlers added to SelectedOptionChanged on one returned StringAttribute are
        /// therefore not on the next. State set through the wrapper, such as UsesNamedParameters,
        /// goes to the shared underlying attribute and does persist. ApplicationType is in neither
        /// ID list below, so it keeps the settings CreateAttributes gave it.
        /// </summary>
        public StringAttribute ApplicationType()
        {
            return new StringAttribute(_attributes[AttributeIds.ApplicationType]);
        }

        /// <summary>
        /// BackupRingMatl is in both the named-parameter and temperature lists, yet it comes back
        /// as a StringAttribute rather than a MaterialAttribute. Its options are therefore
        /// StringOption values built from element 0 of each option's Object[] value.
        /// </summary>
        public StringAttribute BackupRingMatl()
        {
            return new StringAttribute(_attributes[AttributeIds.BackupRingMatl]);
        }

        /// <summary>
        /// Material accessors return a MaterialAttribute over the same stored attribute. Every one
        /// except BonnetMatl is in both lists, so its attribute uses named parameters and holds
        /// _ParamMinTempF and _ParamMaxTempF in its DependencyCollection.
        /// </summary>
        public MaterialAttribute BalanceSealMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.BalanceSealMatl]);
        }

        public MaterialAttribute BellowsMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.BellowsMatl]);
        }

        public MaterialAttribute BodyGasketMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.BodyGasketMatl]);
        }

        public MaterialAttribute BodyNutMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.BodyNutMatl]);
        }

        public MaterialAttribute BodyStudMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.BodyStudMatl]);
        }

        public MaterialAttribute BonnetFlangeMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.BonnetFlangeMatl]);
        }

        /// <summary>
        /// BonnetMatl is the only material accessor whose ID appears in neither SetNamedParameters
        /// nor AddTemperatureDependencies. Changes to MinTemperature or MaxTemperature therefore do
        /// not reach it through the dependencies added here.
        /// </summary>
        public MaterialAttribute BonnetMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.BonnetMatl]);
        }

        public MaterialAttribute BonnetScrewMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.BonnetScrewMatl]);
        }

        public StringAttribute BonnetType()
        {
            return new StringAttribute(_attributes[AttributeIds.BonnetType]);
        }


        public MaterialAttribute BushingMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.BushingMatl]);
        }

        public MaterialAttribute CageMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.CageMatl]);
        }

        public StringAttribute Construction()
        {
            return new StringAttribute(_attributes[AttributeIds.Construction]);
        }

        public MaterialAttribute DiskSpringMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.DiskSpringMatl]);
        }

        /// <summary>
        /// EndConn is in neither list. The lists name GSGenEndConn instead, which has no accessor
        /// in this class.
        /// </summary>
        public StringAttribute EndConn()
        {
            return new StringAttribute(_attributes[AttributeIds.EndConn]);
        }

        public MaterialAttribute EndFlangeMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.EndFlangeMatl]);
        }

        public MaterialAttribute ExtensionBonnetMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.ExtensionBonnetMatl]);
        }

        public MaterialAttribute ExtensionBonnetNutMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.ExtensionBonnetNutMatl]);
        }

        public MaterialAttribute ExtensionBonnetPlugMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.ExtensionBonnetPlugMatl]);
        }

        public MaterialAttribute ExtensionBonnetStudMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.ExtensionBonnetStudMatl]);
        }

        public MaterialAttribute FlangeScrewMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.FlangeScrewMatl]);
        }

        public MaterialAttribute FlatConSpringMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.FlatConSpringMatl]);
        }

        public MaterialAttribute FlatWasherMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.FlatWasherMatl]);
        }

        /// <summary>
        /// FlowDirection is one of seven IDs that use named parameters but get no temperature
        /// dependency. The others are ValveSize, Rating, ValveInletSize, ValveOutletSize,
        /// LeakageClass and RatedCv.
        /// </summary>
        public StringAttribute FlowDirection()
        {
            return new StringAttribute(_attributes[AttributeIds.FlowDirection]);
        }

        public StringAttribute FluidName()
        {
            return new StringAttribute(_attributes[AttributeIds.FluidName]);
        }

        public StringAttribute FluidListType()
        {
            return new StringAttribute(_attributes[AttributeIds.FluidListType]);
        }

        public StringAttribute FluidType()
        {
            return new StringAttribute(_attributes[AttributeIds.FluidType]);
        }

        /// <summary>
        /// The inlet and outlet pipe size and schedule accessors are in neither list. By contrast,
        /// ValveInletSize and ValveOutletSize are marked for named parameters.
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

        public StringAttribute Language()
        {
            return new StringAttribute(_attributes[AttributeIds.Language]);
        }

        public StringAttribute LeakageClass()
        {
            return new StringAttribute(_attributes[AttributeIds.LeakageClass]);
        }

        public StringAttribute LubeGrease()
        {
            return new StringAttribute(_attributes[AttributeIds.LubeGrease]);
        }

        public StringAttribute LubeHole()
        {
            return new StringAttribute(_attributes[AttributeIds.LubeHole]);
        }

        /// <summary>
        /// MaxCv and RatedCv are both StringAttribute, but only RatedCv is marked for named
        /// parameters.
        /// </summary>
        public StringAttribute MaxCv()
        {
            return new StringAttribute(_attributes[AttributeIds.MaxCv]);
        }

        public MaterialAttribute MetalSealMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.MetalSealMatl]);
        }

        public MaterialAttribute MetalSeatGasketMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.MetalSeatGasketMatl]);
        }

        public MaterialAttribute PackingBoxRingMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.PackingBoxRingMatl]);
        }

        public MaterialAttribute PackingFlangeMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.PackingFlangeMatl]);
        }

        public MaterialAttribute PackingFlangeNutMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.PackingFlangeNutMatl]);
        }

        public MaterialAttribute PackingFlangeStudMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.PackingFlangeStudMatl]);
        }

        public MaterialAttribute PackingFollowerMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.PackingFollowerMatl]);
        }

        public MaterialAttribute PackingMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.PackingMatl]);
        }

        public MaterialAttribute PackingOringMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.PackingOringMatl]);
        }

        public MaterialAttribute PackingSpacerMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.PackingSpacerMatl]);
        }

        public MaterialAttribute PinMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.PinMatl]);
        }

        public MaterialAttribute PinShaftGasketMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.PinShaftGasketMatl]);
        }

        public MaterialAttribute PinShaftMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.PinShaftMatl]);
        }

        public MaterialAttribute PlugMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.PlugMatl]);
        }

        public StringAttribute PlugType()
        {
            return new StringAttribute(_attributes[AttributeIds.PlugType]);
        }

        public MaterialAttribute RadialSealMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.RadialSealMatl]);
        }

        public StringAttribute RatedCv()
        {
            return new StringAttribute(_attributes[AttributeIds.RatedCv]);
        }

        public StringAttribute Rating()
        {
            return new StringAttribute(_attributes[AttributeIds.Rating]);
        }

        /// <summary>
        /// RatingSystem stays out of both lists, while Rating is marked for named parameters.
        /// </summary>
        public StringAttribute RatingSystem()
        {
            return new StringAttribute(_attributes[AttributeIds.RatingSystem]);
        }

        public MaterialAttribute RetainerScrewMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.RetainerScrewMatl]);
        }

        public MaterialAttribute RetainerWasherMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.RetainerWasherMatl]);
        }

        public MaterialAttribute RetainingRingMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.RetainingRingMatl]);
        }

        public MaterialAttribute SafetyPinMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.SafetyPinMatl]);
        }

        public MaterialAttribute SealRetainerMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.SealRetainerMatl]);
        }

        public MaterialAttribute SeatMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.SeatMatl]);
        }

        public MaterialAttribute SeatRingGasketMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.SeatRingGasketMatl]);
        }

        /// <summary>
        /// SeatRingType, SpudSize, StemSize and Travel are in neither list, so temperature changes
        /// do not reach them through the dependencies added here.
        /// </summary>
        public StringAttribute SeatRingType()
        {
            return new StringAttribute(_attributes[AttributeIds.SeatRingType]);
        }

        public MaterialAttribute SeatSupportRingMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.SeatSupportRingMatl]);
        }

        public MaterialAttribute SpacerTubeMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.SpacerTubeMatl]);
        }

        public StringAttribute SpudSize()
        {
            return new StringAttribute(_attributes[AttributeIds.SpudSize]);
        }

        public MaterialAttribute StackMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.StackMatl]);
        }

        public MaterialAttribute StemMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.StemMatl]);
        }

        public StringAttribute StemSize()
        {
            return new StringAttribute(_attributes[AttributeIds.StemSize]);
        }

        public StringAttribute Travel()
        {
            return new StringAttribute(_attributes[AttributeIds.Travel]);
        }

        public StringAttribute TrimType()
        {
            return new StringAttribute(_attributes[AttributeIds.TrimType]);
        }

        public MaterialAttribute ValveBodyMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.ValveBodyMatl]);
        }

        /// <summary>
        /// A new SizeAttribute wraps the same stored attribute on each call. ValveInletSize,
        /// ValveOutletSize and ValveSize use named parameters but carry no temperature parameters.
        /// </summary>
        public SizeAttribute ValveInletSize()
        {
            return new SizeAttribute(_attributes[AttributeIds.ValveInletSize]);
        }

        public StringAttribute ValveModel()
        {
            return new StringAttribute(_attributes[AttributeIds.ValveModel]);
        }

        public SizeAttribute ValveOutletSize()
        {
            return new SizeAttribute(_attributes[AttributeIds.ValveOutletSize]);
        }

        public SizeAttribute ValveSize()
        {
            return new SizeAttribute(_attributes[AttributeIds.ValveSize]);
        }

        /// <summary>
        /// ValveType is in neither list, whereas ValveModel is in both.
        /// </summary>
        public StringAttribute ValveType()
        {
            return new StringAttribute(_attributes[AttributeIds.ValveType]);
        }

        public MaterialAttribute WaveSpringMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.WaveSpringMatl]);
        }

        public MaterialAttribute WiperSpringMatl()
        {
            return new MaterialAttribute(_attributes[AttributeIds.WiperSpringMatl]);
        }

        /// <summary>
        /// The steps run in a fixed order: temperature parameters, then attributes, then the
        /// temperature dependencies and named-parameter flags, then the dependency links. Each ID
        /// named in the two private lists is looked up in _attributes, so it must be among the
        /// attributes loaded for configurator 1.
        /// </summary>
        public Valve(DbProviderFactory factory, String ConnectionString)
            : base(factory, ConnectionString)
        {
            // NOTE: Although the connection is shared with the attributes, the parameters are not.
            DbCommand command = _connection.CreateCommand();

            // Valve min and max temperature parameters
            _ParamMinTempF = CreateTemperatureParameter(command, "MinTempF");
            // Both parameters are created before AddTemperatureDependencies runs, because that
            // method adds the objects these fields hold at that moment. Creating them later would
            // hand it the fields' default null.
            _ParamMaxTempF = CreateTemperatureParameter(command, "MaxTempF");

            // Fetches each attribute ID with its SQL text, restricted to attributes linked to
            // configurator 1 through the config-attribute, attribute-query, query and attribute
            // tables. Tubing runs the same query with 31.
            string commandText = "SELECT ALTADOR_ATTRIBUTE_QUERY_L.ATTRIBUTE_ID, ALTADOR_QUERIES.SQL_TEXT " +
                              "FROM ALTADOR_CONFIG_ATTRIBUTE_L INNER JOIN (ALTADOR_QUERIES INNER JOIN (ALTADOR_ATTRIBUTE_QUERY_L INNER JOIN" +
                              " ALTADOR_ATTRIBUTES ON ALTADOR_ATTRIBUTE_QUERY_L.ATTRIBUTE_ID = ALTADOR_ATTRIBUTES.ATTRIBUTE_ID) ON " +
                              "ALTADOR_QUERIES.QUERY_ID = ALTADOR_ATTRIBUTE_QUERY_L.QUERY_ID) ON ALTADOR_CONFIG_ATTRIBUTE_L.ATTRIBUTE_ID = " +
                              "ALTADOR_ATTRIBUTE_QUERY_L.ATTRIBUTE_ID AND ALTADOR_CONFIG_ATTRIBUTE_L.ATTRIBUTE_ID = " +
                              "ALTADOR_ATTRIBUTES.ATTRIBUTE_ID WHERE (((ALTADOR_CONFIG_ATTRIBUTE_L.CONFIGURATOR_ID)=1))";

            command.CommandText = commandText;
            // Runs on the local command rather than the base _command.
            DbDataReader reader = command.ExecuteReader();

            CreateAttributes(reader);
            // Closed before the same command executes the dependency query below, so only one
            // reader from it is open at a time.
            reader.Close();

            // Must follow CreateAttributes, since it indexes _attributes by ID. It also runs
            // before ConnectAttributes.
            AddTemperatureDependencies();
            SetNamedParameters();


            // Parameter dependencies are assigned.
            commandText = "SELECT ALTADOR_ATTRIBUTE_DEP_L.ATTRIBUTE_ID, ALTADOR_ATTRIBUTE_DEP_L.DEPENDENCY_ID, ALTADOR_ATTRIBUTES.TEMPERATURE_DEPENDENT " +
              "FROM ALTADOR_ATTRIBUTE_DEP_L INNER JOIN ALTADOR_ATTRIBUTES ON ALTADOR_ATTRIBUTES.ATTRIBUTE_ID = ALTADOR_ATTRIBUTE_DEP_L.ATTRIBUTE_ID WHERE (((ALTADOR_ATTRIBUTE_DEP_L.CONFIGURATOR_ID)=1))";

            // The second query returns each attribute's dependency ID together with its
            // TEMPERATURE_DEPENDENT column for configurator 1. These rows go to ConnectAttributes.
            command.CommandText = commandText;


            reader = command.ExecuteReader();

            ConnectAttributes(reader);
            reader.Close();
        }

        /// <summary>
        /// Both fields start as default Temperature instances. Only the property setters copy degF
        /// into _ParamMinTempF and _ParamMaxTempF, so assigning these fields directly would leave
        /// the parameters unchanged.
        /// </summary>
        Temperature _minTempF = new Temperature();
        Temperature _maxTempF = new Temperature();
        /// <summary>
        /// The same two parameter objects are shared by every temperature-dependent attribute, so a
        /// single Value assignment reaches all 56 of them.
        /// </summary>
        private IDataParameter _ParamMinTempF;
        private IDataParameter _ParamMaxTempF;

        /// <summary>
        /// The setter stores the Temperature and copies its degF into the shared parameter. The
        /// getter and the parameter agree only while changes go through this setter. For example,
        /// setting a Temperature whose degF is 400 makes _ParamMinTempF.Value 400 for each of the
        /// 56 attributes holding it.
        /// </summary>
        public Temperature MinTemperature
        {
            get { return _minTempF; }
            set {
                _minTempF = value;
                this._ParamMinTempF.Value = value.degF;
            }
        }

        /// <summary>
        /// Mirrors MinTemperature for _ParamMaxTempF. Nothing here compares the maximum with the
        /// minimum, so both values are passed on as given.
        /// </summary>
        public Temperature MaxTemperature
        {
            get { return _maxTempF; }
            set {
                _maxTempF = value;
                this._ParamMaxTempF.Value = value.degF;
            }
        }

          
        /// <summary>
        /// Sets UsesNamedParameters on the stored attributes for 63 IDs: the 56 in
        /// AddTemperatureDependencies plus ValveSize, Rating, ValveInletSize, ValveOutletSize,
        /// FlowDirection, LeakageClass and RatedCv. Attributes not listed keep the value
        /// CreateAttributes gave them. Because the shared attribute is written, wrappers returned
        /// later by the accessors report true.
        /// </summary>
        private void SetNamedParameters()
        {
            // GSGenBodyMatl, GSGenEndConn and GSTrimCharacteristic have no accessor in this class,
            // but they are still configured here and in the temperature list. A duplicate entry
            // would only set the flag twice.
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

            // Each lookup must find its ID among the attributes loaded for configurator 1.
            foreach (AttributeIds id in namedAttributes)
            {
                _attributes[id].UsesNamedParameters = true;
            }
        }

        /// <summary>
        /// Appends _ParamMinTempF and then _ParamMaxTempF to the DependencyCollection of 56
        /// attributes, each of which is also marked for named parameters. This method does not
        /// check whether the parameters are already present, so calling it again would add them a
        /// second time.
        /// </summary>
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

            // Min is added before Max for every attribute, so both follow any entries already in
            // each collection, in that order.
            foreach ( AttributeIds id in temperatureDependentAttributes)
            {
                _attributes[id].DependencyCollection.Add(_ParamMinTempF);
                _attributes[id].DependencyCollection.Add(_ParamMaxTempF);
            }
        }
    }
}
