using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace Hippo
{
    /// <summary>
    /// PropertyEditorCore가 띄우는 속성 편집 대화상자
    /// </summary>
    /// <remarks>
    /// The PropertyGrid edits the given object itself, so every change is already in place when
    /// the dialog closes; OK keeps it, any other close puts the object back, in place, as it was
    /// when the dialog opened.
    /// </remarks>
    internal class PropertyEditorFormCore : Form
    {
        #region Member
        private PropertyGrid propertyGrid;
        private Button btnOK;
        private Button btnCancel;
        private object _Value;
        private byte[] _Saved;
        #endregion

        #region Constructor
        public PropertyEditorFormCore(object value)
        {
            InitializeComponent();
            this.Text = value.GetType().Name;
            this.propertyGrid.SelectedObject = value;
            // The Hippo types are serializable: their state when the dialog opens is kept for Cancel.
            _Value = value;
            MemoryStream stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, value);
            _Saved = stream.ToArray();
        }
        #endregion

        #region Cancel
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
            {
                Restore(_Value, new BinaryFormatter().Deserialize(new MemoryStream(_Saved)));
            }
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Copies the kept state back into the edited object; nested Hippo objects are put back
        /// the same way, so whoever holds them keeps the same object.
        /// </summary>
        private static void Restore(object target, object saved)
        {
            MemberInfo[] members = FormatterServices.GetSerializableMembers(target.GetType());
            object[] values = FormatterServices.GetObjectData(saved, members);
            object[] current = FormatterServices.GetObjectData(target, members);
            for (int i = 0; i < values.Length; i++)
            {
                if ((values[i] != null) && (current[i] != null) && (values[i].GetType() == current[i].GetType())
                    && !values[i].GetType().IsValueType && (values[i].GetType().Assembly == typeof(PropertyEditorFormCore).Assembly))
                {
                    Restore(current[i], values[i]);
                    values[i] = current[i];
                }
            }
            FormatterServices.PopulateObjectMembers(target, members, values);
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
