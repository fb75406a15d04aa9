/*
 * Holds a temperature as separate Fahrenheit and Celsius values, and each setter rejects anything
 * at or below absolute zero on its own scale. The two values are stored independently, so setting
 * one does not update the other.
 */
using System;

namespace ALTADOR {
    public class Temperature {
        private readonly double ABSOLUTE_ZERO_F = -459.67;
        private readonly double ABSOLUTE_ZERO_C = -273.15;
        
        private double _degF;
        public double degF {
            get {
                return _degF;
            }
            set {
                // The check is strict, so setting exactly -459.67 throws, while -459.0 is stored.
                if (value > ABSOLUTE_ZERO_F) {
                    _degF = value;
                }
                else {
                    throw new Exception(string.Format("Temperature must be greater than absolute zero ({0}).", ABSOLUTE_ZERO_F.ToString()));
                }
            }
        }

        private double _degC;
        public double degC {
            get {
                return _degC;
            }   
            set {
                if (value > ABSOLUTE_ZERO_C) {
                    _degC = value;
                }
                else {
                    throw new Exception(string.Format("Temperature must be greater than absolute zero ({0}).", ABSOLUTE_ZERO_C.ToString()));
                }
            }
        }

        public Temperature() {
            
        }
    }
}
