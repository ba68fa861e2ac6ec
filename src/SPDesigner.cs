/*
 * Design-time support for SerialPanel. SPDesigner supplies one cached SPActionList whose wrapper
 * properties forward every get and set to the selected SerialPanel, so edits made in the smart-tag
 * panel go through the control's own setters and their layout refresh. SPEditor is a drop-down
 * UITypeEditor for the control's List<bool> visibility property: it hosts an SPShow, waits until
 * the drop-down closes and returns the list SPShow built. SPShow shows the nine entries as check
 * boxes in reverse order and writes them back reversed again, so the list keeps its index order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
namespace 飞行器上位机
{
    //设计器里为控件添加属性

    class SPDesigner : ControlDesigner
    {
        /// <summary>
        /// Built on the first read of ActionLists and reused afterwards, so the designer always
        /// gets the same collection.
        /// </summary>
        private DesignerActionListCollection dalist = null;
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
        }
        //其中的ActionLists属性(该属性是DesignerActionListsCollection只读集合类型)中可以对该集合添加关键类型,即添加用户自定义的任务类型
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                if (dalist == null)
                {
                    dalist = new DesignerActionListCollection();
                    dalist.Add(new SPActionList(Component));
                }
                return dalist;
            }
        }

    }


    class SPActionList : DesignerActionList
    {
        private SerialPanel control = null;
        private DesignerActionItemCollection daItem = null;
        public SPActionList(IComponent component) : base(component)
        {
            // Expects a SerialPanel; for any other component, control stays null and every
            // property below throws on access.
            control = component as SerialPanel;
        }
        /// <summary>
        /// Each property here only forwards to the SerialPanel; the action items below find them by
        /// their exact property names given as strings.
        /// </summary>
        public Led.Style LedStyle
        {
            set
            {
                control.LedStyle = value;
            }
            get
            {
                return control.LedStyle;
            }
        }
        public Led.State LedState
        {
            set
            {
                control.LedState = value;
            }
            get
            {
                return control.LedState;
            }
        }
        public Color Color
        {
            set
            {
                control.Color = value;
            }
            get
            {
                return control.Color;
            }
        }
        public SerialPanel.ContentLayout contentLayout
        {
            get
            {
                return control.contentLayout;
            }
            set
            {
                control.contentLayout = value;
            }
        }
        public int GapWidth
        {
            get
            {
                return control.GapWidth;
            }
            set
            {
                control.GapWidth = value;
            }
        }
        public int ControlHeight
        {
            get
            {
                return control.ControlHeight;
            }
            set
            {
                control.ControlHeight = value;
            }
        }

        /// <summary>
        /// Built once and cached in daItem. Each DesignerActionPropertyItem names a property of
        /// this class by string, so renaming a property without updating its string breaks that
        /// entry.
        /// </summary>
        public override DesignerActionItemCollection GetSortedActionItems()
        {
            if (daItem == null)
            {
                daItem = new DesignerActionItemCollection();
                // 初始化 A. 任务头，显示中文
                DesignerActionHeaderItem headItem = new DesignerActionHeaderItem("属性");
                daItem.Add(headItem);
                // 用任务属性类型DesignerActionPropertyItem 添加任务项。一个任务属性对应一个被自定义的任务关键字。
                DesignerActionPropertyItem aLedStyle = new DesignerActionPropertyItem(
                "LedStyle", // 用于绑定被自定义的任务关键字key，即把该任务和自定义的属性(目标对象)相关联
                "样式:", //显示在任务列表上的名称，为中文
                "属性"); //任务归类名
                daItem.Add(aLedStyle);

                DesignerActionPropertyItem aLedState = new DesignerActionPropertyItem(
                "LedState", // 用于绑定被自定义的任务关键字key，即把该任务和自定义的属性(目标对象)相关联
                "状态:", //显示在任务列表上的名称，为中文
                "属性"); //任务归类名
                daItem.Add(aLedState);

                DesignerActionPropertyItem aColor = new DesignerActionPropertyItem(
                "Color", // 用于绑定被自定义的任务关键字key，即把该任务和自定义的属性(目标对象)相关联
                "颜色:", //显示在任务列表上的名称，为中文
                "属性"); //任务归类名
                daItem.Add(aColor);


                DesignerActionPropertyItem contentLayout = new DesignerActionPropertyItem(
                "contentLayout", // 用于绑定被自定义的任务关键字key，即把该任务和自定义的属性(目标对象)相关联
                "布局:", //显示在任务列表上的名称，为中文
                "属性"); //任务归类名
                daItem.Add(contentLayout);

                DesignerActionPropertyItem ControlHeight = new DesignerActionPropertyItem(
                "ControlHeight", // 用于绑定被自定义的任务关键字key，即把该任务和自定义的属性(目标对象)相关联
                "单元高度:", //显示在任务列表上的名称，为中文
                "属性"); //任务归类名
                daItem.Add(ControlHeight);
                DesignerActionPropertyItem GapWidth = new DesignerActionPropertyItem(
                "GapWidth", // 用于绑定被自定义的任务关键字key，即把该任务和自定义的属性(目标对象)相关联
                "间距:", //显示在任务列表上的名称，为中文
                "属性"); //任务归类名
                daItem.Add(GapWidth);

            }
            return daItem;
        }
    }

    /// <summary>
    /// 将需要可视化处理的属性转到这里来，将与设计器相关的部分都放到对应的designer文件中，可隔离。
    /// 编辑器-绑定-转换-所需界面布局
    /// EditValue:转换逻辑关系 后期可更换拓展
    /// </summary>
    internal class SPEditor : UITypeEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (provider != null)
            {
                IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (editorService != null)
                {
                    // The current list must hold at least nine entries, since SPShow reads indices
                    // 0 to 8.
                    SPShow show = new SPShow((List<bool>)value, editorService);
                    editorService.DropDownControl(show);
                    // DropDownControl returns once the drop-down closes. If it closed without the
                    // confirm button, showControl is still the empty list from its initializer,
                    // and that empty list is returned.
                    value = show.showControl;
                }
            }
            return value;
        }
        /// <summary>
        /// 可编辑样式：无编辑、含代码编辑、下拉编辑、模态对话框
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // DropDown makes the property grid show an arrow that opens EditValue.
            return UITypeEditorEditStyle.DropDown;
        }
    }

    class SPShow : UserControl
    {
        private IWindowsFormsEditorService editorService = null;
        /// <summary>
        /// Filled only by Bt_Click; it stays empty until the confirm button is pressed.
        /// </summary>
        public List<bool> showControl = new List<bool>();
        CheckBox[] cblb = new CheckBox[9];
        /// <summary>
        /// Labels run in reverse order of SerialPanel's child controls: entry 0 (串口) matches child
        /// 8, cbCom, and entry 8 (发送字节数) matches child 0, lbSend.
        /// </summary>
        string[] str = new string[9] { "串口", "波特率", "数据位",
            "停止位", "校验", "按钮","速率","接受字节数","发送字节数" };
        public SPShow(List<bool> value, IWindowsFormsEditorService editorService)
        {
            // Nine 20-pixel check box rows plus the 30-pixel button: 30 + 9 × 20 = 210 pixels
            // high.
            Size = new System.Drawing.Size(Width, 30 + str.Length * 20);
            this.editorService = editorService;
            for (int i = 0; i < cblb.Length; i++)
            {
                cblb[i] = new CheckBox();
                cblb[i].Location = new System.Drawing.Point(0, i * 20);
                cblb[i].Size = new System.Drawing.Size(Width, 20);
                cblb[i].Text = str[i];
                // Reversed lookup, e.g. box 0 shows value[8] and box 5 (按钮) shows value[3], the
                // button.
                cblb[i].Checked = value[str.Length - 1 - i];
                Controls.Add(cblb[i]);
            }
            Button bt = new Button();
            bt.Location = new System.Drawing.Point(0, str.Length * 20);
            bt.Size = new System.Drawing.Size(Width, 30);
            bt.Text = "确认";
            bt.Click += Bt_Click;
            Controls.Add(bt);
        }

        private void Bt_Click(object sender, EventArgs e)
        {
            showControl = new List<bool>();
            this.showControl.Clear();
            for (int i = 0; i < str.Length; i++)
            {
                // Reverses again, so showControl[j] takes box 8 − j and the list comes back in
                // child-control order.
                showControl.Add(cblb[str.Length - 1 - i].Checked);
            }
            // Closing the drop-down makes DropDownControl in SPEditor.EditValue return.
            editorService.CloseDropDown();
        }
    }

}
