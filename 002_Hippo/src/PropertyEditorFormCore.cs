using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hippo
{
    /// <summary>
    /// PropertyEditorCore가 띄우는 속성 편집 대화상자
    /// </summary>
    /// <remarks>
    /// The PropertyGrid edits the given object itself, so every change is already in place when
    /// the dialog closes; OK tells the caller to keep it.
    /// </remarks>
    internal class PropertyEditorFormCore : Form
    {
        #region Member
        private PropertyGrid propertyGrid;
        private Button btnOK;
        private Button btnCancel;
        #endregion

        #region Constructor
        public PropertyEditorFormCore(object value)
        {
            InitializeComponent();
            this.Text = value.GetType().Name;
            this.propertyGrid.SelectedObject = value;
        }
        #endregion

        private void InitializeComponent()
        {
            this.propertyGrid = new PropertyGrid();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // propertyGrid
            // 
            this.propertyGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.propertyGrid.Location = new Point(8, 8);
            this.propertyGrid.Size = new Size(336, 380);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(188, 396);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(269, 396);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // PropertyEditorFormCore
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(352, 427);
            this.Controls.Add(this.propertyGrid);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
