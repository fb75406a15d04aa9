/*
 * Declares parameterless methods that each return a StringOption array for one kind of unit, from
 * calibration and flow rates to temperature.
 */
using ALTADOR.ALTADOR2.Configuration;

namespace ALTADOR
{
    public interface IUOM
    {
        StringOption[] CalibrationUnits();
        StringOption[] GasFlowRateUnits();
        StringOption[] LengthUnits();
        StringOption[] LiquidFlowRateUnits();
        StringOption[] LiquidVelocityUnits();
        StringOption[] PressureUnits();
        StringOption[] SteamFlowRateUnits();
        StringOption[] TemperatureUnits();
    }
}
