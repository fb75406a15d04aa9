/*
 * An Option<double> with a second number, Value2, which is filled either by the constructor or
 * from a raw object array.
 */
using System;

namespace ALTADOR.ALTADOR2.Configuration
{
    public class SizeOption : Option<double>, IConvertible<SizeOption>
    {

        #region Fields
        private double _value2;
        #endregion

        #region Constructors

        public SizeOption() : base() { }

        public SizeOption(int Id, double Value, double Value2)
            : base(Id, Value)
        {
            this.Value2 = Value2;
        }
        #endregion

        #region Public Properties

        public double Value2
        {
            get { return _value2; }
            set { _value2 = value; }
        }
        #endregion

        /// <summary>
        /// Value2 is left out of the text.
        /// </summary>
        public override string ToString()
        {
            return Value.ToString();
        }

        #region IConvertible Members

        public SizeOption WrapToValue(object[] values)
        {
            SizeOption so = new SizeOption();

            if (values.Length >= 3)
            {
                so.Id = Convert.ToInt32(values[0]);
                so.Value = Convert.ToDouble(values[1].ToString());
                so.Value2 = Convert.ToDouble(values[2].ToString());
            }

            return so;
        }


        #endregion
    }
}
