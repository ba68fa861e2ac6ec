/*
 * Exercises the main window's arm serial link against a recording replacement for the MATLAB
 * automation object. The tests check the bytes that reach the Pty and the scripts and variables
 * the form leaves in the replacement. Each test that connects successfully runs through
 * WithArmLink: it installs the replacement, connects, checks the rest-pose burst and the first
 * script, runs the body, and asserts that Ui.TakeMessages is empty. Expected frames are built with
 * Frames, which numbers consecutive values 0, 1, 2 and so on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace 飞行器上位机.Tests
{
    /// <summary>
    /// 测试替身：记录执行的脚本，把 "名=数;" 记为变量，GetVariable 像 MATLAB 一样返回装箱的 double
    /// </summary>
    class FakeMatlab : MLApp.MLApp
    {
        public List<string> Scripts = new List<string>();
        public Dictionary<string, double> Vars = new Dictionary<string, double>();
        public Action<string> OnExecute;
        public int Visible { get; set; }

        public string Execute(string script)
        {
            Scripts.Add(script);
            if (OnExecute != null) OnExecute(script);
            // Only a single assignment of an optional minus sign followed by digits and dots, such
            // as inputposiX=12.5;, is recorded. Any other script, including one with spaces or
            // several statements, is kept in Scripts but sets no variable.
            Match m = Regex.Match(script, @"^(\w+)=(-?[\d.]+);$");
            if (m.Success) Vars[m.Groups[1].Value] = double.Parse(m.Groups[2].Value);
            return "";
        }
        public object GetVariable(string name, string workspace)
        {
            // Reading a name that was never set throws KeyNotFoundException rather than returning
            // a default.
            return Vars[name];
        }
        public void Quit()
        {
        }
    }

    public class ArmLinkTests
    {
        static byte[] Frames(params float[] values)
        {
            // Each value becomes FloatFrame(0, index, value). Frames(a, b) is therefore seven
            // bytes for index 0 followed by seven for index 1, and six values give the 42-byte
            // reads used throughout.
            return values.SelectMany((v, i) => SerialPanel.FloatFrame(0, (byte)i, v)).ToArray();
        }
        static readonly byte[] RestPose = Frames(640, 900, 180, 700, 540, 540);

        /// <summary>
        /// 主窗口的机械臂串口连到 pty。MATLAB 已由测试替身担任时，连接走“再次连接”的分支：发出六个静止位姿帧
        /// </summary>
        static void WithArmLink(FakeMatlab matlab, Action<MainForm, Pty> test)
        {
            using (Pty pty = new Pty())
            {
                MainForm form = Ui.OpenMainForm();
                try
                {
                    // Both fields are set before connecting, so the connect already sees an
                    // automation object and useMatlab set.
                    Ui.Set(form, "matlab", matlab);
                    Ui.Set(form, "useMatlab", true);
                    pty.Connect(Ui.Get<SerialPanel>(form, "serialPanel2"));
                    Assert.Equal(RestPose, pty.Read(42));
                    // The first script the replacement ever receives must be the form's init text.
                    Assert.Equal(matlab.Scripts[0], Ui.Get<string>(form, "init"));
                    test(form, pty);
                    Assert.Empty(Ui.TakeMessages());
                }
                finally
                {
                    Ui.Set(form, "matlab", null);
                    form.Close();
                }
            }
        }

        static FakeMatlab WithOutputs()
        {
            FakeMatlab m = new FakeMatlab();
            // outputqq1 to outputqq6 are 100 to 600, OutputJoint1 to OutputJoint5 are 10 to 50,
            // and outputX, outputY, outputZ and endeffector are 1, 2, 3 and 4. Each number occurs
            // once, so an asserted value identifies its source.
            for (int i = 1; i <= 6; i++) m.Vars["outputqq" + i] = 100 * i;
            for (int i = 1; i <= 5; i++) m.Vars["OutputJoint" + i] = 10 * i;
            m.Vars["outputX"] = 1; m.Vars["outputY"] = 2; m.Vars["outputZ"] = 3; m.Vars["endeffector"] = 4;
            return m;
        }

        [Fact]
        public void ConnectingTheArmWithoutMatlabReportsItAndKeepsThePanelClosed()
        {
            using (Pty pty = new Pty())
            {
                MainForm form = Ui.OpenMainForm();
                try
                {
                    string message = Ui.DismissMessageBox(() => pty.Connect(Ui.Get<SerialPanel>(form, "serialPanel2")));
                    Assert.NotNull(message);
                    SplitContainer split = Ui.Get<SplitContainer>(form, "splitContainer3");
                    // Without the automation object, the splitter ends up fixed, the arm panel
                    // stays hidden, useMatlab is false and the port stays silent for 300 ms.
                    Assert.True(Ui.WaitFor(() => split.IsSplitterFixed));
                    Assert.False(Ui.Get<SplitContainer>(form, "splitContainer4").Visible);
                    Assert.False(Ui.Get<bool>(form, "useMatlab"));
                    Assert.Empty(pty.Read(1, 300));
                }
                finally
                {
                    form.Close();
                }
            }
        }

        [Fact]
        public void PointControlRunsTheScriptShowsTheResultAndSendsSixServoFrames()
        {
            FakeMatlab matlab = WithOutputs();
            WithArmLink(matlab, (form, pty) =>
            {
                // 12.5 typed into dsx must reach inputposiX through an assignment script. The six
                // frames carry outputqq1 to outputqq6, ds3 shows OutputJoint3 (30) and dscury
                // shows outputY (2).
                Ui.Get<DataShowSet>(form, "dsx").Value = 12.5;
                Ui.Click(Ui.Get<Button>(form, "btPoint"));
                Assert.Equal(Frames(100, 200, 300, 400, 500, 600), pty.Read(42));
                Assert.Equal(12.5, matlab.Vars["inputposiX"]);
                Assert.Equal(Ui.Get<string>(form, "pointControl"), matlab.Scripts.Last());
                Assert.Equal(30, Ui.Get<DataShowSet>(form, "ds3").Value);
                Assert.Equal(2, Ui.Get<DataShowSet>(form, "dscury").Value);
            });
        }

        [Fact]
        public void PathControlStepsThePlannedPathUntilStopped()
        {
            FakeMatlab matlab = WithOutputs();
            matlab.Vars["OK"] = 1;
            matlab.Vars["times"] = 10;
            WithArmLink(matlab, (form, pty) =>
            {
                // The selected index 2 must be assigned to endtypeinputtype. Two 42-byte steps
                // arrive before stop, at most one more step follows, and the step counter reaches
                // p=2 but never p=5.
                Ui.Get<ComboBoxEx>(form, "comboBoxEx1").SelectedIndex = 2;
                Ui.Click(Ui.Get<Button>(form, "btEnd"));
                Assert.Equal(84, pty.Read(84).Length);     // 两步
                Ui.Click(Ui.Get<Button>(form, "btStopControl"));
                Ui.Pump(1200);
                Assert.True(pty.Read(1, 200).Length <= 42);
                Assert.Equal(2, matlab.Vars["endtypeinputtype"]);
                Assert.Contains("p=2;", matlab.Scripts);
                Assert.DoesNotContain("p=5;", matlab.Scripts);
            });
        }

        [Fact]
        public void PickAndPlaceReplaysTheFourLegsAndReportsCompletion()
        {
            FakeMatlab matlab = WithOutputs();
            // AllOK is 1. The dsJia value 3 must reach both endeffector and AutoInputEndeffector,
            // four 42-byte groups arrive, and the last five scripts are auto and then auto1 to
            // auto4 in order.
            matlab.Vars["AllOK"] = 1;
            WithArmLink(matlab, (form, pty) =>
            {
                Ui.Get<DataShowSet>(form, "dsJia").Value = 3;
                string message = Ui.DismissMessageBox(() => Ui.Click(Ui.Get<Button>(form, "btStart")));
                Assert.Equal("执行完成", message);
                Assert.Equal(4 * 42, pty.Read(4 * 42).Length);
                Assert.Equal(3, matlab.Vars["endeffector"]);
                Assert.Equal(3, matlab.Vars["AutoInputEndeffector"]);
                string[] legs = { "auto", "auto1", "auto2", "auto3", "auto4" };
                Assert.Equal(legs.Select(n => Ui.Get<string>(form, n)), matlab.Scripts.Skip(matlab.Scripts.Count - 5));

                // 第一段执行时按停止：其后各段不再执行
                Button stop = Ui.Get<Button>(form, "btStopAuto");
                // The stop click is queued with BeginInvoke when auto1 starts, instead of being
                // performed inside Execute. The run still reports completion, but only one 42-byte
                // group follows and auto1 is the last script executed.
                matlab.OnExecute = s => { if (s == Ui.Get<string>(form, "auto1")) form.BeginInvoke(new MethodInvoker(() => Ui.Click(stop))); };
                Assert.Equal("执行完成", Ui.DismissMessageBox(() => Ui.Click(Ui.Get<Button>(form, "btStart"))));
                Assert.Equal(42, pty.Read(4 * 42, 500).Length);
                Assert.Equal(Ui.Get<string>(form, "auto1"), matlab.Scripts.Last());
            });
        }

        [Fact]
        public void OneSetSendsAllTo540ThenTheRestPose()
        {
            WithArmLink(new FakeMatlab(), (form, pty) =>
            {
                Ui.Click(Ui.Get<Button>(form, "btASet"));
                // Two bursts are expected. Six 540 frames come first, then the empty read, then
                // the same six rest-pose frames that connecting sends.
                Assert.Equal(Frames(540, 540, 540, 540, 540, 540), pty.Read(42));
                Assert.Empty(pty.Read(1, 1500));
                Assert.Equal(RestPose, pty.Read(42, 2000));
            });
        }

        [Fact]
        public void SingleControlSendsTheChosenArmCommand()
        {
            WithArmLink(new FakeMatlab(), (form, pty) =>
            {
                TabPage page = Ui.Get<TabPage>(form, "tabPage25");
                // The page holds exactly one ComboBox, one Button and one DataShowSet, so Single
                // finds each. The picker's item count must match global.listTemp1.
                ComboBox combo = page.Controls.OfType<ComboBox>().Single();
                Assert.Equal(global.listTemp1.Count, combo.Items.Count);
                Ui.Click(page.Controls.OfType<Button>().Single());     // 未选指令：不发送
                Assert.Empty(pty.Read(1, 200));
                combo.SelectedIndex = 2;    // Servo2 0 2
                page.Controls.OfType<DataShowSet>().Single().Value = 300;
                Ui.Click(page.Controls.OfType<Button>().Single());
                Assert.Equal(SerialPanel.FloatFrame(0, 2, 300), pty.Read(7));
            });
        }
    }
}
