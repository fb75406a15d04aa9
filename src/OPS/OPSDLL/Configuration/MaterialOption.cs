/*
 * An Option whose value is a Material, which can also be built from a raw object array.
 */
using System;

namespace ALTADOR.ALTADOR2.Configuration
{
    public class MaterialOption : Option<Material>, IConvertible<MaterialOption>
    {
        #region Constructors

        public MaterialOption()
        { }

        public MaterialOption(int? Id, Material material)
            : base(Id, material)
        { }

        #endregion


        #region IConvertible<MaterialOption> Members

        public MaterialOption WrapToValue(object[] values)
        {
            MaterialOption so = new MaterialOption();

            // Only element 0 is used, as the material name with null temperatures, although at
            // least three elements are required; shorter arrays leave Value null. Id is never set
            // here.
            if (values.Length >= 3)
            {
                Material m = new Material(values[0].ToString(), null, null);
                so.Value = m;
            }

            return so;
        }

        #endregion
    }
}
