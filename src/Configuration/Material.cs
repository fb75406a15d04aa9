/*
 * Holds a material's name together with a minimum and maximum Temperature; the constructor sets
 * all three, and properties can replace them.
 */
namespace ALTADOR.ALTADOR2.Configuration
{
    public class Material
    {
        private string _name;
        private Temperature _min;
        private Temperature _max;

        public Material(string Name, Temperature MinimumTemperature, Temperature MaximumTemperature)
        {
            _name = Name;
            _min = MinimumTemperature;
            _max = MaximumTemperature;
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// GuidedSell and MaterialOption create materials with null temperatures, so MinTemp and
        /// MaxTemp may be null.
        /// </summary>
        public Temperature MinTemp
        {
            get { return _min; }
            set { _min = value; }
        }

        public Temperature MaxTemp
        {
            get { return _max; }
            set { _max = value; }
        }
    }
}
