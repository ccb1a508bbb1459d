/*
 * An ordered list of legend boxes. Entries are reached by position, not by key.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Hippo
{
    [Serializable]
    public class LegendBoxItemDictionary : List<LegendBoxItem> 
    {

        public LegendBoxItemDictionary() { }

    }
}
