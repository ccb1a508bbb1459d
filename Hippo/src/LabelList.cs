/*
 * A serializable collection of Label objects built on the shared collection base.
 */
using System;
using System.Web.UI.WebControls;

namespace Hippo
{
    [Serializable()]
    public class LabelList : HippoCollectionBase<Label> {
        public LabelList() { }
    }

}
