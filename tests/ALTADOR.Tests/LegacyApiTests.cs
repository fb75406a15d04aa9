/*
 * Runs the legacy ucALTADOR API against the shipped database and checks the rows it returns. xUnit
 * builds a fresh instance for each test: the constructor opens the connection and Dispose closes
 * it, and the collection below keeps these tests from running side by side. Most tests start from
 * Host.Example, where every integer ID is 1. They change one or two IDs and compare the "ID name"
 * rows that Host.Rows builds from the first two fields. Assert.Equal compares arrays in order, so
 * the row order of each query is checked as well.
 */
using System;
using System.Data;
using System.Data.OleDb;
using ALTADOR.ALTADOR2.Configuration;
using Xunit;

namespace ALTADOR.Tests
{
    // ucALTADOR's connection is static: these tests share it one at a time, each opening and closing it.
    [CollectionDefinition("ucALTADOR", DisableParallelization = true)]
    public class LegacyApiCollection { }

    [Collection("ucALTADOR")]
    public class LegacyApiTests : IDisposable
    {
        private readonly ucALTADOR _altador = new ucALTADOR();

        public LegacyApiTests()
        {
            // The test fails here at setup if OpenConnection returns false, before any test body
            // runs.
            Assert.True(_altador.OpenConnection(Host.ConnectionString));
        }

        public void Dispose()
        {
            // Runs after every test, including the one that has already closed the connection
            // itself.
            _altador.CloseConnection();
        }

        [Fact]
        public void ConnectionOpensWithTheStoredQueriesAndCloses()
        {
            Assert.Equal(ConnectionState.Open, _altador.State());
            // A blank Configuration still lists all four valve types.
            Assert.Equal(new[] { "1 Globe", "2 Rotary", "9 Custom Globe", "10 Custom Rotary" }, Host.Rows(_altador.GetOptions(new Configuration(), Sizing.VALVE_TYPE)));
            // A second instance on the shared connection, already open, loads its own stored queries.
            ucALTADOR second = new ucALTADOR();
            // Opening again while the connection is already open must return true and still give
            // the second instance its own working queries.
            Assert.True(second.OpenConnection(Host.ConnectionString));
            Assert.Equal(new[] { "1 Globe", "2 Rotary", "9 Custom Globe", "10 Custom Rotary" }, Host.Rows(second.GetOptions(new Configuration(), Sizing.VALVE_TYPE)));
            Assert.True(_altador.CloseConnection());
            Assert.Equal(ConnectionState.Closed, _altador.State());
        }

        [Fact]
        public void SizingOptionsFollowTheChosenModel()
        {
            Configuration config = Host.Example();
            // Model 1, from Example, gives sizes A and B. Switching to model 2 gives A and C, so
            // the size list follows iValveModelID.
            Assert.Equal(new[] { "1 Valve Size A", "2 Valve Size B" }, Host.Rows(_altador.GetOptions(config, Sizing.VALVE_SIZE)));
            config.iValveModelID = 2;
            Assert.Equal(new[] { "1 Valve Size A", "3 Valve Size C" }, Host.Rows(_altador.GetOptions(config, Sizing.VALVE_SIZE)));
        }

        /// <summary>
        /// Each case gives a model ID, a type ID, the list requested and its expected first row.
        /// The same Sizing value reaches different data depending on the model. For example, model
        /// 2 of type 1 gives the star plug type where model 1 gives the standard one, and models 3
        /// and 14 of type 2 share one rated Cv list.
        /// </summary>
        [Theory]
        [InlineData(1, 1, Sizing.PLUG_TYPE, "1 Plug Type A")]
        [InlineData(2, 1, Sizing.PLUG_TYPE, "1 Star Plug Type A")]
        [InlineData(90, 9, Sizing.PLUG_TYPE, "1 Custom Plug Type A")]
        [InlineData(100, 10, Sizing.CONSTRUCTION, "1 Custom Construction A")]
        [InlineData(1, 1, Sizing.RATED_CV, "1 Rated Cv A")]
        [InlineData(3, 2, Sizing.RATED_CV, "1 Rated Cv 30k 28k A")]
        [InlineData(14, 2, Sizing.RATED_CV, "1 Rated Cv 30k 28k A")]
        [InlineData(4, 1, Sizing.RATED_CV, "1 Rated Cv 41k 49k 84k 84k G A")]
        [InlineData(1, 1, Sizing.FLUID_STATE, "1 Fluid State A")]
        [InlineData(60, 1, Sizing.FLUID_STATE, "1 VLog Fluid A")]
        [InlineData(73, 1, Sizing.VALVE_OUTLET_SIZE, "1 Valve Outlet Size Steam A")]
        public void SizingRunsTheQueryOfTheModelsBranch(int model, int type, Sizing requested, string first)
        {
            Configuration config = Host.Example();
            config.iValveModelID = model;
            config.iValveTypeID = type;
            // Only the first row is compared, so each case is told apart by the data it returns,
            // not by how many rows there are.
            Assert.Equal(first, Host.Rows(_altador.GetOptions(config, requested))[0]);
        }

        [Fact]
        public void SizingUnitListsComeFromTheUnitsTable()
        {
            // The second space-separated token is the unit name. Ordinal sorting puts uppercase K
            // before the lowercase deg names, so the expectation does not depend on the query's
            // row order.
            var units = Host.Rows(_altador.GetOptions(new Configuration(), Sizing.GS_TEMPERATURE)).ConvertAll(r => r.Split(' ')[1]);
            units.Sort(StringComparer.Ordinal);
            Assert.Equal(new[] { "K", "degC", "degF", "degR" }, units);
        }

        [Fact]
        public void MaterialOptionsOfStarAndStandardModels()
        {
            Configuration config = Host.Example();
            // Bonnet materials differ between model 1 and model 2, and model 1's bonnet flange
            // list matches model 2's bonnet list, so each list depends on both the list asked for
            // and the model.
            Assert.Equal(new[] { "3 WC9 Chrome-Moly", "10 B7 Alloy Steel" }, Host.Rows(_altador.GetOptions(config, Materials.BONNET_MATL)));
            config.iValveModelID = 2;
            Assert.Equal(new[] { "1 WCC Carbon Steel", "4 LCC Low Temp Carbon Steel" }, Host.Rows(_altador.GetOptions(config, Materials.BONNET_MATL)));
            config.iValveModelID = 1;
            Assert.Equal(new[] { "1 WCC Carbon Steel", "4 LCC Low Temp Carbon Steel" }, Host.Rows(_altador.GetOptions(config, Materials.BONNET_FLANGE_MATL)));
        }

        [Fact]
        public void ActuatorOptions()
        {
            Assert.Equal(new[] { "1 Act Model A", "2 Act Model B" }, Host.Rows(_altador.GetOptions(Host.Example(), Actuation.ACT_MODEL)));
        }

        [Fact]
        public void PositionerOptionsBindTheChosenElectricalConnection()
        {
            // Example leaves every chosen ID at 1, so both lists here are the ones bound to choice
            // 1.
            Assert.Equal(new[] { "1 Positioner Agency A", "2 Positioner Agency B" }, Host.Rows(_altador.GetOptions(Host.Example(), Positioner.POSITIONER_AGENCY)));
            Assert.Equal(new[] { "1 Positioner Approval A", "2 Positioner Approval B" }, Host.Rows(_altador.GetOptions(Host.Example(), Positioner.POSITIONER_APPROVAL)));
        }

        [Fact]
        public void GuidedSellPositionerOptions()
        {
            Configuration config = Host.Example();
            config.iGSPositionerTypeID = 2;
            // Positioner type 2 gives models A and C, skipping B, so the model list is filtered by
            // the chosen type.
            Assert.Equal(new[] { "1 GS Positioner Model A", "3 GS Positioner Model C" }, Host.Rows(_altador.GetOptions(config, ALTADOR.GSPositioner.GS_POSITIONER_MODEL)));
        }

        [Fact]
        public void TubingOptions()
        {
            Assert.Equal(new[] { "1 Fitting Size A", "2 Fitting Size B" }, Host.Rows(_altador.GetOptions(Host.Example(), ALTADOR.Tubing.FITTING_SIZE)));
        }

        [Fact]
        public void InitialSolutionsMeetTheRequiredCv()
        {
            Configuration config = new Configuration();
            config.iLanguageID = 1;
            config.dMinReqdCv = 30;
            // A required Cv of 30 admits both valve types. Adding a maximum Cv factor of 2 narrows
            // the solutions to Globe alone.
            Assert.Equal(new[] { "1 Globe", "2 Rotary" }, Host.Rows(_altador.GetSolutions(config)));
            config.dMaxCvFactor = 2;
            Assert.Equal(new[] { "1 Globe" }, Host.Rows(_altador.GetSolutions(config)));
        }

        [Fact]
        public void SizingMessageSeverity()
        {
            // The single row pairs message ID 102 with severity 2.
            Assert.Equal(new[] { "102 2" }, Host.Rows(_altador.GetSizingMessageSeverity(102)));
        }

        [Fact]
        public void ActuatorSizingDataExpandsEveryUnchosenOption()
        {
            Configuration config = Host.Example();
            // -9999 leaves bonnet type and stem material unchosen, so the data holds one row per
            // combination: two bonnet types times two options in fields 4 and 5 give the four rows
            // below.
            config.iBonnetTypeID = -9999;
            config.iStemMatlID = -9999;
            ADODB.Recordset rs = _altador.GetActuatorSizingData(config);
            var rows = new System.Collections.Generic.List<string>();
            for (rs.MoveFirst(); !rs.EOF; rs.MoveNext())
            {
                // Fields 0 and 1, fields 4 and 5, and field 12 are joined so the varying pairs and
                // the constant last column are compared in one string.
                rows.Add(rs.Fields[0].Value + " " + rs.Fields[1].Value + " / " + rs.Fields[4].Value + " " + rs.Fields[5].Value + " / " + rs.Fields[12].Value);
            }
            Assert.Equal(new[] {
                "1 Bonnet Type A / 3 WC9 Chrome-Moly / 1", "1 Bonnet Type A / 6 Graphite / 1",
                "2 Bonnet Type B / 3 WC9 Chrome-Moly / 1", "2 Bonnet Type B / 6 Graphite / 1" }, rows);
            // A choice already made stays, even where the options at the temperature no longer list it.
            config = Host.Example();
            // Raising the maximum temperature to 1200 degF must still give exactly one row, with
            // nothing dropped and nothing expanded.
            config.dMaxTempF = 1200;
            Assert.Single(Host.Rows(_altador.GetActuatorSizingData(config)));
        }

        [Fact]
        public void ValvFastCheckFindsEveryFieldForOneModelOnly()
        {
            Configuration config = Host.Example();
            Assert.True(_altador.IsSolutionValvFast(config));
            string ids = "";
            // Body sizes 1 and 2 come back as an array and are also written, comma-joined, into
            // ids through the ref parameter.
            Assert.Equal(new[] { 1, 2 }, _altador.GetVFDataValSpeQ("ValveBodySize", config, Host.ConnectionString, ref ids));
            Assert.Equal("1,2", ids);
            // Model 3 fails the check, so the result rests on the chosen model.
            config.iValveModelID = 3;
            Assert.False(_altador.IsSolutionValvFast(config));
            // No valid 30000 rotary in the first required table: the later required table must not refill the result.
            config.iValveTypeID = 2;
            Assert.Empty(_altador.GetVFDataValSpeQ("ValveSeries", config, Host.ConnectionString, ref ids));
            // A database that cannot be opened is an error, not a configuration that is not ValvFast.
            Assert.Throws<OleDbException>(() => _altador.GetVFDataValSpeQ("ValveSeries", config, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=none.sql", ref ids));
        }

        [Fact]
        public void ValvFastTrimTypesJoinTheRequiredAndOptionalTables()
        {
            string ids = "";
            // Trim types 1 and 3 are the ones found once the required and optional tables are
            // combined.
            Assert.Equal(new[] { 1, 3 }, _altador.GetVFDataValSpeQ("TrimType", Host.Example(), Host.ConnectionString, ref ids));
        }

        [Fact]
        public void DataTablesAreEmptyOnAFailedQueryOrAClosedConnection()
        {
            // The connection is never opened here, so GetDataTable must return an empty table
            // instead of throwing.
            OleDbConnection connection = new OleDbConnection { ConnectionString = Host.ConnectionString };
            Assert.Empty(ucALTADOR.GetDataTable(connection, "SELECT * FROM UOM_S").Rows);
            connection.Open();
            Assert.Equal(2, ucALTADOR.GetDataTable(connection, "SELECT * FROM UOM_S WHERE MEASUREMENT = 'Temperature' AND UNITS_TYPE = 'Metric'").Rows.Count);
            // A missing table also yields an empty table, not an exception.
            Assert.Empty(ucALTADOR.GetDataTable(connection, "SELECT * FROM NO_SUCH_TABLE").Rows);
            // Each name in the first array is bound to the value at the same index in the second,
            // so @Units becomes psig and the row found is Pressure.
            Assert.Equal("Pressure", ucALTADOR.GetDataTableFromQuery(connection, "SELECT MEASUREMENT FROM UOM_S WHERE UNITS1 = [@Units]", new[] { "@Units" }, new[] { "psig" }).Rows[0][0]);
            Assert.Empty(ucALTADOR.GetDataTableFromQuery(connection, "SELECT NO_SUCH_COLUMN FROM UOM_S WHERE UNITS1 = [@Units]", new[] { "@Units" }, new[] { "psig" }).Rows);
            connection.Close();
        }

        [Fact]
        public void ValvFastOptionsKeepOnlyThoseThatPass()
        {
            Configuration config = Host.Example();
            // With bIsValvFast set, each option list keeps only the entries that pass: one valve
            // type, applications A and C, and trim type A.
            config.bIsValvFast = true;
            Assert.Equal(new[] { "1 Globe" }, Host.Rows(_altador.GetOptions(config, Sizing.VALVE_TYPE)));
            Assert.Equal(new[] { "1 Application A", "3 Application C" }, Host.Rows(_altador.GetOptions(config, Sizing.APPLICATION)));
            Assert.Equal(new[] { "1 Trim Type A" }, Host.Rows(_altador.GetOptions(config, Sizing.TRIM_TYPE)));
            config.iValveModelID = 3;
            // For model 3 no trim type passes, and GetOptions returns null rather than an empty
            // recordset.
            Assert.Null(_altador.GetOptions(config, Sizing.TRIM_TYPE));
        }

        [Fact]
        public void NoRowsGiveNoRecordset()
        {
            Configuration config = Host.Example();
            config.iValveTypeID = 11;
            // Valve type 11 has no models, so the query finds no rows and GetOptions returns null.
            Assert.Null(_altador.GetOptions(config, Sizing.VALVE_MODEL));
        }
    }
}
