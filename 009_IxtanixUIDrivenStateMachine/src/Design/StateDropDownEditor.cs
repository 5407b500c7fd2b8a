using System;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Workflow.ComponentModel;

namespace Ixtanix.UIDrivenStateMachine.Design
{
    /// <summary>
    /// Drop-down editor that offers the names of the states of the enclosing
    /// UIDrivenStateMachineActivity and returns the one picked.
    /// </summary>
    public class StateDropDownEditor : UITypeEditor
    {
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
            PopulateDropDownList(lDropDownList, aTypeDescriptorContext == null ? null : aTypeDescriptorContext.Instance as Activity);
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

        private void PopulateDropDownList(ListBox aDropDownList, Activity aActivity)
        {
            UIDrivenStateMachineActivity lStateMachine = aActivity == null ? null : StateMachineTools.FindStateMachine(aActivity);
            if (lStateMachine == null)
            {
                return;
            }
            foreach (Activity lState in lStateMachine.EnabledActivities)
            {
                aDropDownList.Items.Add(lState.Name);
            }
        }

        private void DataSourceDropDownSelectedIndexChanged(object aSender, EventArgs e)
        {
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
