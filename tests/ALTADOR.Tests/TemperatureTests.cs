/*
 * Checks that Temperature's setters throw at or below absolute zero (-459.67 degF, or -300 degC)
 * and keep values just above it.
 */
using System;
using Xunit;

namespace ALTADOR.Tests
{
    public class TemperatureTests
    {
        [Fact]
        public void RefusesAbsoluteZeroAndKeepsAWarmerValue()
        {
            Temperature t = new Temperature();
            Assert.Throws<Exception>(() => t.degF = -459.67);
            Assert.Throws<Exception>(() => t.degC = -300);
            t.degF = 70;
            t.degC = -273;
            Assert.Equal(70, t.degF);
            Assert.Equal(-273, t.degC);
        }
    }
}
