/*
 * Status lamp control that paints an ellipse or rectangle with a radial gradient from a centre
 * colour to an edge colour. A 2x2 colour table holds one centre/edge pair per state, and the Color
 * setter derives all four entries from one base colour. Changing style, state or colour repaints
 * at once. LEDDesigner and LEDActionList expose the same three properties as a smart-tag panel in
 * the Windows Forms designer.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace 飞行器上位机
{
    [Designer(typeof(LEDDesigner))]
    public partial class Led : UserControl
    {
        public enum Style
        {
            Ellipse, Rectangle
        };
        public enum State
        {
            Off, On
        };
        private Led.Style ledStyle = Led.Style.Ellipse;
        private Led.State ledState = Led.State.Off;

        /// <summary>
        /// Indexed [state, 0] for the centre colour and [state, 1] for the edge colour, where state
        /// is the int value of Led.State (Off = 0, On = 1).
        /// </summary>
        private Color[,] color = { { Color.FromArgb(120, 250, 120), Color.FromArgb(20, 150, 20) },
                                 { Color.FromArgb(170, 255, 170), Color.FromArgb(120, 250, 120) } };

        public Led()
        {
            InitializeComponent();
        }

        private void Led_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                GraphicsPath gp = new GraphicsPath();
                PathGradientBrush bsh = null;
                switch (LedStyle)
                {
                    case Style.Ellipse:
                        // Fills the whole control, even when only part of it is repainted. The
                        // gradient brush is built on the same shape, so the centre colour fades
                        // to the single surround colour at the edge.
                        gp.AddEllipse(ClientRectangle);
                        bsh = new PathGradientBrush(gp);
                        bsh.CenterColor = color[(int)ledState, 0];
                        bsh.SurroundColors = new Color[] { color[(int)ledState, 1] };
                        e.Graphics.FillEllipse(bsh, ClientRectangle);
                        break;
                    case Style.Rectangle:
                        gp.AddRectangle(ClientRectangle);
                        bsh = new PathGradientBrush(gp);
                        bsh.CenterColor = color[(int)ledState, 0];
                        bsh.SurroundColors = new Color[] { color[(int)ledState, 1] };
                        e.Graphics.FillRectangle(bsh, ClientRectangle);
                        break;
                }
                gp.Dispose();
                bsh.Dispose();
            }
            catch
            {
                // If building or using the gradient throws, the area is filled plain green
                // instead.
                e.Graphics.FillRectangle(Brushes.Green, e.ClipRectangle);
            }
        }

        public Led.Style LedStyle
        {
            get
            {
                return ledStyle;
            }
            set
            {
                ledStyle = value;
                Refresh();
            }
        }
        public Led.State LedState
        {
            get
            {
                return ledState;
            }
            set
            {
                ledState = value;
                Refresh();
            }
        }
        public Color Color
        {
            get
            {
                return color[0, 1];
            }
            set
            {
                // Base (100, 200, 50) gives Off centre (140, 240, 90), Off edge (100, 200, 50), On
                // centre (250, 255, 200) and On edge (150, 250, 100). The getter returns the Off
                // edge entry, which is the last value set.
                color[0, 0] = LimitColor(value, 40);
                color[0, 1] = value;
                color[1, 0] = LimitColor(value, 150);
                color[1, 1] = LimitColor(value, 50);
                Refresh();
            }
        }

        private Color LimitColor(Color value, int add)
        {
            // Adds the same amount to each channel and clamps at 255. The result is fully opaque
            // because the input's alpha is not carried over.
            int r = value.R + add;
            int g = value.G + add;
            int b = value.B + add;
            if (r > 255) r = 255;
            if (g > 255) g = 255;
            if (b > 255) b = 255;
            return Color.FromArgb(r, g, b);
        }
    }
    class LEDDesigner : System.Windows.Forms.Design.ControlDesigner
    {
        private DesignerActionListCollection dalist = null;
        public override void Initialize(System.ComponentModel.IComponent component)
        {
            base.Initialize(component);
        }
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                // The action list is created on first request and reused after that.
                if (dalist == null)
                {
                    dalist = new DesignerActionListCollection();
                    dalist.Add(new LEDActionList(this.Component));
                }
                return dalist;
            }
        }
    }

    class LEDActionList : DesignerActionList
    {
        private Led control = null;

        private DesignerActionItemCollection daItem = null;

        public LEDActionList(IComponent component)
            : base(component)
        {
            // The properties below forward to the Led, whose setters repaint, so changes in the
            // smart-tag panel show immediately.
            control = component as Led;
        }

        public Led.Style LedStyle
        {
            get
            {
                return control.LedStyle;
            }
            set
            {
                control.LedStyle = value;
            }
        }
        public Led.State LedState
        {
            get
            {
                return control.LedState;
            }
            set
            {
                control.LedState = value;
            }
        }

        public Color Color
        {
            get
            {
                return control.Color;
            }
            set
            {
                control.Color = value;
            }
        }

        /// <summary>
        /// Items are built once and cached. The header and the three property items share the "属性"
        /// category, so they appear as one group.
        /// </summary>
        public override DesignerActionItemCollection GetSortedActionItems()
        {
            if (daItem == null)
            {
                daItem = new DesignerActionItemCollection();
                DesignerActionHeaderItem dahi = new DesignerActionHeaderItem("属性");
                daItem.Add(dahi);
                //需要添加的属性，都要在这里添加DesignerActionPropertyItem 控件
                //必须设置属性对应的属性名称，如下面的LedStyle
                DesignerActionPropertyItem dapi0 = new DesignerActionPropertyItem("LedStyle", "样式:", "属性");
                daItem.Add(dapi0);
                DesignerActionPropertyItem dapi1 = new DesignerActionPropertyItem("LedState", "状态:", "属性");
                daItem.Add(dapi1);
                DesignerActionPropertyItem dapi2 = new DesignerActionPropertyItem("Color", "颜色:", "属性");
                daItem.Add(dapi2);
            }
            return daItem;
        }
    }
}
