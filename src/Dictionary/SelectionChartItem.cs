using System;
using System.Collections.Generic;

namespace Dictionary
{
    /// <summary>
    /// With no class interface generated, COM clients reach this class only through its interfaces.
    /// </summary>
    [System.Runtime.InteropServices.Guid("FC9A4ABC-8E60-47cd-9BFA-D7E5B7141345")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ProgId("ALTADOR_SelectionChartItem")]
    public class SelectionChartItem : SelectionChartItemBase,
                                      IsSelectionChartItem
    {

    }

}
