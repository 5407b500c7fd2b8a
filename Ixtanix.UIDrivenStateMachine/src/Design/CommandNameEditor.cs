/*
 * Drop-down editor for the property grid that offers the strings in AllowedCommands.Commands.
 * EditValue fills a borderless ListBox, shows it through the Windows Forms editor service, and
 * waits until the drop-down closes. The selection handler closes the drop-down and records the
 * chosen item, which EditValue then returns; otherwise EditValue returns the original value.
 */
using System;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Workflow.Runtime.Hosting;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;

namespace Ixtanix.UIDrivenStateMachine.Design
{
    public class CommandNameEditor : UITypeEditor
    {
        /// <summary>
        /// Both are kept as instance state because the selection handler needs the service and
        /// result that EditValue works with.
        /// </summary>
        private IWindowsFormsEditorService EditorService { get; set; }
        private object SelectedObject { get; set; }

        public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext aTypeDescriptorContext)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(System.ComponentModel.ITypeDescriptorContext aTypeDescriptorContext, IServiceProvider aServiceProvider, object aValue)
        {
            if (aServiceProvider == null)
            {
                throw new ArgumentNullException("aServiceProvider");
            }
            EditorService = (IWindowsFormsEditorService)aServiceProvider.GetService(typeof(IWindowsFormsEditorService));
            //
            ListBox lDropDownList = new ListBox();
            lDropDownList.BorderStyle = BorderStyle.None;
            PopulateDropDownList(lDropDownList, aTypeDescriptorContext);
            lDropDownList.SelectedIndexChanged += DataSourceDropDownSelectedIndexChanged;
            //
            EditorService.DropDownControl(lDropDownList);
            //
            if ((lDropDownList.SelectedIndex != -1) && (SelectedObject != null))
            {
                return SelectedObject;
            }
            return aValue;
        }

        /// <summary>
        /// Virtual so that a derived editor can fill the list from another source.
        /// </summary>
        protected virtual void PopulateDropDownList(ListBox aDropDownList, System.ComponentModel.ITypeDescriptorContext aTypeDescriptorContext)
        {
            foreach (string lCommand in AllowedCommands.Commands)
            {
                aDropDownList.Items.Add(lCommand);
            }
        }

        private void DataSourceDropDownSelectedIndexChanged(object aSender, EventArgs e)
        {
            // A single selection closes the drop-down, which lets DropDownControl in EditValue
            // return.
            EditorService.CloseDropDown();
            SelectedObject = null;
            ListBox lListBox = aSender as ListBox;
            if (lListBox == null)
            {
                throw new ArgumentNullException("aSender");
            }
            if (lListBox.SelectedIndex >= 0)
            {
                SelectedObject = lListBox.Items[lListBox.SelectedIndex];
            }
        }
    }
}
