/*
 * Sets UsesNamedParameters on the Tubing attribute for each ID in a local list, looked up in
 * _attributes.
 */
using System.Collections.Generic;

namespace ALTADOR.ALTADOR2.Configuration
{
    public partial class Tubing
    {
        private void SetNamedParameters()
        {
            IList<AttributeIds> NamedParameters = new List<AttributeIds>();
            foreach (AttributeIds id in NamedParameters)
            {
                _attributes[id].UsesNamedParameters = true;
            }
        }
    }
}
