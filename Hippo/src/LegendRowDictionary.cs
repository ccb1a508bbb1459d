/*
 * An ordered list of the rows of one legend box, reached by position.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Hippo
{
    [Serializable]
    public class LegendRowDictionary : List<LegendRow>
    {

        public LegendRowDictionary() { }

    }
}
