/*
 * Lets tests drive WinForms from the test thread. WaitFor pumps messages until a condition holds,
 * and Get, Set and Call reach private members by reflection. A background timer closes every
 * message box and queues its text. OpenMainForm loads the tables as start-up does before showing
 * the main window. Parallel test runs are switched off because the global tables, the user
 * settings, the message queue and the terminal link counter are shared.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace 飞行器上位机.Tests
{
    /// <summary>
    /// 测试辅助：处理窗口消息等待、读写私有成员、点击、关闭弹出的消息框
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static bool WaitFor(Func<bool> done, int ms = 3000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            // The condition is tested before any pumping, so a condition that is already true
            // returns at once; the deadline is checked only after a false result.
            while (!done())
            {
                if (DateTime.Now > end) return false;
                // Events, timers and posted invokes run only while messages are pumped here.
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return true;
        }

        public static void Pump(int ms)
        {
            // A condition that never holds just pumps for the full time.
            WaitFor(() => false, ms);
        }

        public static T Get<T>(object o, string name)
        {
            // GetField does not return private fields declared on base types, so each base type is
            // searched in turn.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static void Set(object o, string name, object value)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null) { f.SetValue(o, value); return; }
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                // Matches by name and parameter count only, taking the first match; for a ref
                // parameter Invoke writes the new value back into args.
                MethodInfo m = t.GetMethods(All).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
                if (m != null) return m.Invoke(o, args);
            }
            throw new MissingMethodException(o.GetType().Name, name);
        }

        public static void Click(Control c)
        {
            Call(c, "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// 任一线程上弹出的消息框都被关闭，其文字按出现顺序记下，测试不会因此卡住
        /// </summary>
        static readonly ConcurrentQueue<string> messages = new ConcurrentQueue<string>();
        /// <summary>
        /// Polls every 50 ms on a thread-pool thread; a box is recognised by its type name and its
        /// text is read through a private field.
        /// </summary>
        static readonly System.Threading.Timer watcher = new System.Threading.Timer(state =>
        {
            try
            {
                // ToArray takes a snapshot, but the list can still change during the copy, which
                // the catch below absorbs.
                foreach (Form box in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Tag marks a box that is already handled, so ticks before it closes do not
                    // queue its text twice; a box without a handle cannot take BeginInvoke.
                    if (box.GetType().Name != "MessageBoxForm" || !box.IsHandleCreated || box.Tag != null) continue;
                    box.Tag = "closing";
                    messages.Enqueue(Get<string>(box, "msgbox_text"));
                    // Close is posted to the box's own thread rather than called from the timer
                    // thread.
                    box.BeginInvoke(new MethodInvoker(box.Close));
                }
            }
            catch (InvalidOperationException)
            {
                // 窗体列表正被别的线程改动，下次再看
            }
        }, null, 50, 50);

        /// <summary>
        /// 取出并清空已记下的消息框文字
        /// </summary>
        public static string[] TakeMessages()
        {
            List<string> list = new List<string>();
            string text;
            while (messages.TryDequeue(out text)) list.Add(text);
            return list.ToArray();
        }

        /// <summary>
        /// 运行 action 并等待一个消息框出现，返回其文字
        /// </summary>
        public static string DismissMessageBox(Action action, int ms = 5000)
        {
            // Earlier texts are discarded so only a box raised by action is returned; null means
            // none appeared within ms.
            TakeMessages();
            action();
            string text = null;
            WaitFor(() => messages.TryDequeue(out text), ms);
            return text;
        }

        /// <summary>
        /// 按 Program.Main 的做法从当前目录载入三张表，再打开主窗口
        /// </summary>
        public static MainForm OpenMainForm(bool show = true)
        {
            // Drops leftover message texts so errors from earlier tests are not mistaken for
            // errors from this load.
            TakeMessages();
            global.LoadSeries(Environment.CurrentDirectory + "/参数曲线序号表.xls");
            global.LoadTemp1(Environment.CurrentDirectory + "/临时指令指令表.xls");
            global.LoadTemp2(Environment.CurrentDirectory + "/临时指令指令表2.xls");
            MainForm form = new MainForm();
            if (!show) return form;
            form.Show();
            // Gives loading and layout 200 ms of message pumping before the test inspects
            // controls.
            Pump(200);
            return form;
        }
    }
}
