/*
 * Declares the handler signature and event data for a chart data-binding event, which carries one
 * string Value that handlers read or replace.
 */
using System;

namespace Hippo.ChartControl
{
    public delegate void ChartDataBindingEventHandler(object sender, ChartDataBindingEventArg e);

    public class ChartDataBindingEventArg : EventArgs
    {
        
        /// <summary>
        /// Stays null until Value is assigned, since the constructor sets nothing.
        /// </summary>
        private string _Value;

        public ChartDataBindingEventArg()
        {
        }

        public string Value
        {
            get
            {
                return _Value;
            }
            set
            {
                _Value = value;
            }
        }
    }
}
