/*
 * Checks the design-time support of SerialPanel. The SPActionList smart-tag setters must reach the
 * inner ComboBoxEx, ButtonEx and the panel, the action lists must have the expected item counts,
 * and SPEditor, driven through a minimal editor service, must return the edited visibility list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Xunit;

namespace 飞行器上位机.Tests
{
    public class DesignerTests
    {
        class EditorService : IWindowsFormsEditorService, IServiceProvider
        {
            /// <summary>
            /// Returning itself for every requested type lets this one object serve as both the
            /// IServiceProvider and the IWindowsFormsEditorService the editor asks for.
            /// </summary>
            public object GetService(Type type) { return this; }
            public void CloseDropDown() { }
            public void DropDownControl(Control control)
            {
                // 取消第二项（波特率）后确认
                ((CheckBox)control.Controls[1]).Checked = false;
                Ui.Click(control.Controls[9]);
            }
            public DialogResult ShowDialog(Form dialog) { return DialogResult.OK; }
        }

        [Fact]
        public void SmartTagsForwardToTheControlsAndTheEditorReturnsTheChosenVisibility()
        {
            SerialPanel panel = new SerialPanel();
            SPActionList sp = new SPActionList(panel);
            sp.GapWidth = 9;
            sp.LedState = Led.State.On;
            sp.contentLayout = SerialPanel.ContentLayout.TwoCols;
            Assert.Equal(9, Ui.Get<ComboBoxEx>(panel, "cbBaud").GapWidth);
            Assert.Equal(Led.State.On, Ui.Get<ButtonEx>(panel, "buttonEx1").LedState);
            Assert.Equal(SerialPanel.ContentLayout.TwoCols, panel.contentLayout);
            Assert.Equal(7, sp.GetSortedActionItems().Count);
            Assert.Equal(4, new LEDActionList(new Led()).GetSortedActionItems().Count);

            List<bool> shown = new List<bool> { true, true, true, true, true, true, true, true, true };
            List<bool> chosen = (List<bool>)new SPEditor().EditValue(null, new EditorService(), shown);
            Assert.Equal(new[] { true, true, true, true, true, true, true, false, true }, chosen);
        }
    }
}
