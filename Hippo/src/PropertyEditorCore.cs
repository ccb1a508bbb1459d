/*
 * Design-time editor that opens PropertyEditorFormCore as a modal dialog for a property value.
 * GetEditStyle reports Modal only when there is a context with an instance, which makes the
 * property grid offer the ellipsis button. Clicking it calls EditValue, which gets the editor
 * service from the provider and shows the form. When the dialog ends with OK, the designer is told
 * that the component changed.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Hippo
{
    /// <summary>
    /// PropertyEditorCore
    /// </summary>
    public class PropertyEditorCore : UITypeEditor
    {
        /// <summary>
        /// Editor service from the latest EditValue call; it is looked up again on every call.
        /// </summary>
        private IWindowsFormsEditorService edSvc;

        /// <summary>
        /// 编辑器值改变
        /// </summary>
        /// <param name="context"></param>
        /// <param name="provider"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Without a context, an instance or a provider, no dialog is shown and the value is
            // handed back unchanged.
            if ((context != null) && (context.Instance != null) && (provider != null))
            {
                edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (edSvc != null)
                {
                    PropertyEditorFormCore editorForm = new PropertyEditorFormCore(value);
                    // Only OK raises OnComponentChanged, so the designer registers the change. The
                    // method always returns the object it received, so any edit has to be applied
                    // to that object by the form.
                    if (edSvc.ShowDialog(editorForm) == DialogResult.OK)
                    {
                        context.OnComponentChanged();
                    }
                    // The form is disposed whether the dialog was accepted or not.
                    editorForm.Dispose();
                }
            }
            return value;
        }

        /// <summary>
        /// 指定集合编辑器关联的编辑器
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            if ((context != null) && (context.Instance != null))
            {
                // Modal makes the grid show the ellipsis button; otherwise the base UITypeEditor
                // style applies.
                return UITypeEditorEditStyle.Modal;
            }
            return base.GetEditStyle(context);
        }
    }
}
