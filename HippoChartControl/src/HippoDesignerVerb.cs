using System;

using System.Windows.Forms.Design;
using System.ComponentModel.Design;

namespace Hippo.ChartControl
{
    /// <summary>
    /// linkage Visual SDK Editor Library
    /// </summary>
    class HippoDesignerVerb : ControlDesigner
    {
        /// <summary>
        /// Set only in Initialize, so OnRefresh assumes Initialize already ran and the designed
        /// component is an hElvoLio.
        /// </summary>
        private hElvoLio chart;

        private DesignerVerbCollection verbs;

        public override DesignerVerbCollection Verbs
        {
            get
            {
                return verbs;
            }
        }

        public override void Initialize(System.ComponentModel.IComponent component)
        {
            base.Initialize(component);
            // A direct cast, so a component of any other type throws InvalidCastException here
            // instead of yielding null.
            chart = (hElvoLio)component;
            verbs = new DesignerVerbCollection();
            // The ampersand marks R as the access key for the designer's Refresh command.
            verbs.Add(new DesignerVerb("&Refresh", new EventHandler(OnRefresh)));

        }

        private void OnRefresh(object sender, EventArgs args)
        {
            chart.DrawSampleChart();
        }
    }
}
