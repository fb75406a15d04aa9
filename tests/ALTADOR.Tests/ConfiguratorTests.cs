using System;
using System.Data.OleDb;
using ALTADOR.ALTADOR2.Configuration;
using Xunit;
using Environment = ALTADOR.ALTADOR2.Configuration.Environment;

namespace ALTADOR.Tests
{
    public class ConfiguratorTests
    {
        /// <summary>
        /// UpdateOptions runs first so the list reflects the choices made since the last read; each
        /// option becomes "Id Value".
        /// </summary>
        private static string[] Options(AConfiguration configuration, AttributeIds id, Func<StringOption[]> options)
        {
            configuration[id].UpdateOptions();
            return Array.ConvertAll(options(), o => o.Id + " " + o.Value);
        }

        [Fact]
        public void ValveOptionsNarrowBySelectionAndTemperature()
        {
            Valve valve = new Valve(OleDbFactory.Instance, Host.ConnectionString);
            Assert.Equal(new[] { "1 Globe", "2 Rotary", "9 Custom Globe", "10 Custom Rotary" }, Options(valve, AttributeIds.ValveType, () => valve.ValveType().GetOptions()));
            int changes = 0;
            // Counts change events so the next assert can show that one assignment raises
            // SelectedOptionChanged exactly once.
            valve[AttributeIds.ValveType].SelectedOptionChanged += (sender, e) => changes++;
            valve.ValveType().SelectedValue = new StringOption(2, "Rotary");
            Assert.Equal(1, changes);
            // Choosing Rotary (id 2) narrows the models to ids 3 and 14.
            Assert.Equal(new[] { "3 30000 Series", "14 28000 Series" }, Options(valve, AttributeIds.ValveModel, () => valve.ValveModel().GetOptions()));
            valve.ValveModel().SelectedValue = new StringOption(1, "21000 Series");
            Assert.Equal(new[] { "1 1", "2 2" }, Options(valve, AttributeIds.ValveSize, () => valve.ValveSize().GetOptions()));

            // Without a temperature range, two body materials qualify.
            valve[AttributeIds.ValveBodyMatl].UpdateOptions();
            Assert.Equal(2, valve.ValveBodyMatl().GetOptions().Length);
            // A range of -300 to 70 degF leaves Inconel 718 as the only body material.
            valve.MinTemperature = new Temperature { degF = -300 };
            valve.MaxTemperature = new Temperature { degF = 70 };
            valve[AttributeIds.ValveBodyMatl].UpdateOptions();
            MaterialOption[] materials = valve.ValveBodyMatl().GetOptions();
            Assert.Equal("Inconel 718", Assert.Single(materials).Value.Name);

            // A row that cannot be read fails the update, rather than leaving its option out.
            valve = new Valve(OleDbFactory.Instance, Host.ConnectionStringWith("UPDATE OPTS SET ID = NULL WHERE LIST = 'ValveType' AND ID = 9;"));
            // The NULL ID cannot be cast when the row is read, so the whole update throws.
            Assert.Throws<InvalidCastException>(() => valve[AttributeIds.ValveType].UpdateOptions());
        }

        [Fact]
        public void ActuatorModelsFollowTheActuatorType()
        {
            Actuator actuator = new Actuator(OleDbFactory.Instance, Host.ConnectionString);
            Assert.Equal(new[] { "1 Actuator Model A", "2 Actuator Model B", "3 Actuator Model C" }, Options(actuator, AttributeIds.ActuatorModel, () => actuator.ActuatorModel().GetOptions()));
            actuator.ActuatorType().SelectedValue = new StringOption(2, "Actuator Type B");
            Assert.Equal(new[] { "1 Actuator Model A", "3 Actuator Model C" }, Options(actuator, AttributeIds.ActuatorModel, () => actuator.ActuatorModel().GetOptions()));
        }

        [Fact]
        public void EnvironmentFluidTypesFollowTheApplication()
        {
            Environment environment = new Environment(OleDbFactory.Instance, Host.ConnectionString);
            environment.ApplicationType().SelectedValue = new StringOption(1, "Application Type A");
            Assert.Equal(new[] { "1 Fluid Type A", "2 Fluid Type B" }, Options(environment, AttributeIds.FluidType, () => environment.FluidType().GetOptions()));
            Assert.Equal(new[] { "1 1", "2 2", "3 3" }, Options(environment, AttributeIds.InletPipeSize, () => environment.InletPipeSize().GetOptions()));
        }

        [Fact]
        public void TubingFittingSizesFollowTheMaterial()
        {
            // Fully qualified because ALTADOR.Tubing is a different type.
            ALTADOR2.Configuration.Tubing tubing = new ALTADOR2.Configuration.Tubing(OleDbFactory.Instance, Host.ConnectionString);
            tubing.TubingMatl().SelectedValue = new StringOption(2, "Tubing Matl B");
            Assert.Equal(new[] { "1 Fitting Size A", "3 Fitting Size C" }, Options(tubing, AttributeIds.FittingSize, () => tubing.FittingSize().GetOptions()));
        }

        [Fact]
        public void GuidedSellPositionerModelsFollowTheType()
        {
            // Fully qualified because ALTADOR.GSPositioner is a different type.
            ALTADOR2.Configuration.GSPositioner positioner = new ALTADOR2.Configuration.GSPositioner(OleDbFactory.Instance, Host.ConnectionString);
            positioner.GS_PositionerType().SelectedValue = new StringOption(1, "GS Positioner Type A");
            Assert.Equal(new[] { "1 GS Positioner Model A", "2 GS Positioner Model B" }, Options(positioner, AttributeIds.GS_PositionerModel, () => positioner.GS_PositionerModel().GetOptions()));
        }

        [Fact]
        public void GuidedSellSolutionsAreValvesWithTheirChoicesMade()
        {
            GuidedSell guidedSell = new GuidedSell(OleDbFactory.Instance, Host.ConnectionString);
            guidedSell.MinReqdCv = 30;
            guidedSell.MaxDpBar = 18;
            guidedSell.MinTemperature = new Temperature { degF = -100 };
            guidedSell.MaxTemperature = new Temperature { degF = 300 };
            // With Cv 30, 18 bar and -100 to 300 degF, exactly one valve qualifies, and every
            // choice on it is already made.
            Valve[] solutions = guidedSell.GetSolutions();
            Valve valve = Assert.Single(solutions);
            Assert.Equal("Globe", ((StringOption)valve.ValveType().SelectedValue).Value);
            Assert.Equal("21000 Series", ((StringOption)valve.ValveModel().SelectedValue).Value);
            Assert.Equal(2.0, ((SizeOption)valve.ValveSize().SelectedValue).Value);
            Assert.Equal("ANSI 300", ((StringOption)valve.Rating().SelectedValue).Value);
            Assert.Equal("CF8M 316 Stainless Steel", ((MaterialOption)valve.ValveBodyMatl().SelectedValue).Value.Name);
            Assert.Equal(1, ((StringOption)valve.EndConn().SelectedValue).Id);
            Assert.Equal("Flanged RF", ((StringOption)valve.EndConn().SelectedValue).Value);
            Assert.Equal("Cage", ((StringOption)valve.TrimType().SelectedValue).Value);
            Assert.Equal("Class V", ((StringOption)valve.LeakageClass().SelectedValue).Value);
            Assert.Equal("46", ((StringOption)valve.RatedCv().SelectedValue).Value);
            Assert.Equal("50", ((StringOption)valve.MaxCv().SelectedValue).Value);

            // At -430 degF, no valve qualifies.
            guidedSell.MinTemperature = new Temperature { degF = -430 };
            Assert.Empty(guidedSell.GetSolutions());

            // The pipe size option and the rating leave the NACE choice and the required Cv as they are.
            guidedSell.MinTemperature = new Temperature { degF = 70 };
            guidedSell.MinReqdCv = 10;
            guidedSell.iPipeSizeOp = 2;
            guidedSell.MinReqdRating = 300;
            // With a 70 degF minimum and a required Cv of 10, two valves qualify.
            Assert.Equal(2, guidedSell.GetSolutions().Length);

            // A solution that cannot be read fails the search, rather than being left out.
            guidedSell = new GuidedSell(OleDbFactory.Instance, Host.ConnectionStringWith("UPDATE GS_SOLUTIONS SET SIZE2 = NULL WHERE RATING_ID = 2;"));
            guidedSell.MinReqdCv = 30;
            // The NULL SIZE2 fails the cast while the solutions are read.
            Assert.Throws<InvalidCastException>(() => guidedSell.GetSolutions());
        }
    }
}
