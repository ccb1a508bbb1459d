/*
 * An ordered list of legend cells. LegendRow fills it in the column order of its legend format.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace Hippo
{
    [Serializable]
    public class LegendCellDictionary : List<LegendCell>
    {

        public LegendCellDictionary() { }

    }
}
