using System;

namespace Hippo.ChartControl
{
    public enum ContextMenuType
    {
        /// <summary>
        /// Members take implicit values in declaration order, Save being 0, so inserting or
        /// reordering entries changes the numbers behind each name.
        /// </summary>
        Save,
        ChartType,
        DesingType,
        LegendBox,
        AxisDirection,
        Effect,
        Tools,
        /// <summary>
        /// DivideLine1 and DivideLine2 are separator positions among the menu entries rather than
        /// commands.
        /// </summary>
        DivideLine1,
        Refresh,
        Copy,
        Message,
        DivideLine2,
        Reset,
        Version,
    }

    /// <summary>
    /// Represents the method that handles events after completion of chart ContextMenu.
    /// </summary>
    public delegate void ContextMenuEventHandler(object sender, ContextMenuEventArg e);

    /// <summary>
    /// Process the event after chart ContextMenu.
    /// </summary>

    public class ContextMenuEventArg : EventArgs
    {
        /// <summary>
        /// Whether they want to stop the current operation flag.
        /// </summary>
        private bool _Cancel;

        /// <summary>
        /// ContextMenu Type
        /// </summary>
        private readonly ContextMenuType _ContextMenuType;

        /// <summary>
        /// ContextMenuEventArg (Constructor)
        /// </summary>
        /// <param name="contextMenuType">ContextMenu Type</param>
        public ContextMenuEventArg(ContextMenuType contextMenuType)
        {
            this._ContextMenuType = contextMenuType;
        }

        /// <summary>
        /// Whether they want to stop the current operation flag.
        /// </summary>
        public bool Cancel
        {
            get
            {
                return _Cancel;
            }
            set
            {
                _Cancel = value;
            }
        }

        /// <summary>
        /// ContextMenu Type
        /// </summary>
        public ContextMenuType ContextMenuType
        {
            get
            {
                return _ContextMenuType;
            }
        }
    }
}
