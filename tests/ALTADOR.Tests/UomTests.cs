/*
 * Checks that a UOM built on an open connection returns each unit list, as ID and name pairs,
 * holding only that measurement's units, whichever lists were asked for before.
 */
using System;
using System.Data.OleDb;
using ALTADOR.ALTADOR2.Configuration;
using Xunit;

namespace ALTADOR.Tests
{
    public class UomTests
    {
        /// <summary>
        /// Renders each option as "Id Value" so a whole list compares in one assertion.
        /// </summary>
        private static string[] Units(StringOption[] options)
        {
            return Array.ConvertAll(options, o => o.Id + " " + o.Value);
        }

        [Fact]
        public void EachListIsItsOwnWhateverWasAskedBefore()
        {
            using (OleDbConnection connection = new OleDbConnection { ConnectionString = Host.ConnectionString })
            {
                connection.Open();
                UOM uom = new UOM(connection);
                Assert.Equal(new[] { "1 degF", "2 degR" }, Units(uom.TemperatureUnits()));
                Assert.Equal(new[] { "5 in", "6 ft" }, Units(uom.LengthUnits()));
                // Flow rate and fluid type are set before the molecular weight and pressure lists,
                // and those lists still come out with their own units.
                uom.FlowRateID = 25;
                uom.FluidTypeID = 2;
                Assert.Equal(new[] { "23 lb/ft3", "29 lb/lbmol" }, Units(uom.MWUnits()));
                Assert.Equal(new[] { "16 psig", "17 psia" }, Units(uom.PressureUnits()));
            }
        }
    }
}
