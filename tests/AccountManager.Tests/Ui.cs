using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DevComponents.AdvTree;
using Microsoft.Win32;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace AccountManager.Tests
{
    /// <summary>
    /// Runs each test body on one UI thread, answers the modal windows the code opens, reaches the
    /// forms' private parts, and sets up the stand-ins: desktop clients QQ and Fetion registered
    /// (MSN and QQGame not), the download helper beside the program, xdg-open on PATH, and a log
    /// of what they were asked to start.
    /// </summary>
    static class Ui
    {
        private static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        private static readonly Queue<KeyValuePair<Func<Form, bool>, Action<Form>>> answers = new Queue<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        private static readonly HashSet<Form> answered = new HashSet<Form>();
        private static System.Windows.Forms.Timer answerTimer;
        private static Exception answerError;
        public static readonly string Root = FindRoot();
        public static readonly string Log = Path.Combine(Path.GetTempPath(), "accountmanager-tests-" + Guid.NewGuid().ToString("N") + ".log");

        static Ui()
        {
            // Read the test domain's config before System.Net does: under Mono, a first read from
            // System.Net would load the runner's config instead.
            System.Configuration.ConfigurationManager.AppSettings.Get("MailServer");
            Environment.SetEnvironmentVariable("AM_STUB_LOG", Log);
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Root, "stubs", "bin") + ":" + Environment.GetEnvironmentVariable("PATH"));
            File.Copy(Path.Combine(Root, "stubs", "clients", "recorder.sh"), Path.Combine(Application.StartupPath, "AMgffor.exe"), true);
            RegisterClient("QQ", "腾讯QQ2012", "Bin/QQ.exe");
            RegisterClient("Fetion", "飞信2012", "Fetion.exe");
            UnregisterClient("MSN");
            UnregisterClient("QQGame");
            Thread thread = new Thread(() =>
            {
                foreach (Action action in queue.GetConsumingEnumerable()) action();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs", "clients"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        /// <summary>Runs body on the UI thread; afterwards every open window but the first is closed.</summary>
        public static void Run(Action body)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            File.WriteAllText(Log, "");
            queue.Add(() =>
            {
                try
                {
                    answerError = null;
                    body();
                    if (answerError != null) throw answerError;
                }
                catch (Exception e)
                {
                    error = e;
                }
                finally
                {
                    answers.Clear();
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                    LoginPane.isLogin = false;
                    LoginPane.ishasReg = false;
                    frmMain.ishasOpenList = false;
                    frmMain.isHasSetting = false;
                    frmMain.isHasLock = false;
                    done.Set();
                }
            });
            if (!done.Wait(TimeSpan.FromMinutes(3))) throw new TimeoutException("the UI thread did not finish");
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Queues an answer for the next window of type T that opens (for a modal one, from inside
        /// its ShowDialog).
        /// </summary>
        public static void Answer<T>(Action<T> act) where T : Form
        {
            Answer(f => f is T, f => act((T)f));
        }

        /// <summary>Closes the next message box (a MessageBox.Show window).</summary>
        public static void AnswerMessageBox()
        {
            Answer(f => f.GetType().Name == "MessageBoxForm", f => f.Close());
        }

        private static void Answer(Func<Form, bool> match, Action<Form> act)
        {
            answers.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(match, act));
            if (answerTimer != null) return;
            answerTimer = new System.Windows.Forms.Timer { Interval = 50 };
            answerTimer.Tick += (s, e) =>
            {
                if (answers.Count == 0) return;
                KeyValuePair<Func<Form, bool>, Action<Form>> next = answers.Peek();
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => next.Key(f) && f.Visible && !answered.Contains(f));
                if (form == null) return;
                answers.Dequeue();
                answered.Add(form);
                // Posted, so that an answer which opens another dialog does not block this timer.
                form.BeginInvoke((Action)(() =>
                {
                    try
                    {
                        next.Value(form);
                    }
                    catch (Exception e)
                    {
                        if (answerError == null) answerError = e;
                        form.Dispose();
                    }
                }));
            };
            answerTimer.Start();
        }

        /// <summary>Answers the next DeleteConfirm with Yes (or No) and returns its message.</summary>
        public static Func<string> Confirm(bool yes = true)
        {
            string message = null;
            Answer<DeleteConfirm>(d =>
            {
                message = Field<Label>(d, "Message").Text;
                d.DialogResult = yes ? DialogResult.Yes : DialogResult.No;
            });
            return () => message;
        }

        /// <summary>Pumps messages until the condition holds (or 20 s have passed).</summary>
        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static void Show(Form form)
        {
            form.Show();
            Application.DoEvents();
        }

        public static T Field<T>(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        /// <summary>Raises a control's own protected event method, as Windows Forms does on input.</summary>
        public static void Raise(Control control, string method, EventArgs args)
        {
            MethodInfo m = null;
            for (Type t = control.GetType(); m == null && t != null; t = t.BaseType)
            {
                m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { args.GetType() }, null);
            }
            m.Invoke(control, new object[] { args });
        }

        public static void Click(Control control)
        {
            Raise(control, "OnClick", EventArgs.Empty);
        }

        public static void ClickLink(LinkLabel link)
        {
            Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
        }

        /// <summary>A mouse press with the given button on a node of a tree.</summary>
        public static void Press(AdvTree tree, Node node, MouseButtons button = MouseButtons.Left)
        {
            int y = Enumerable.Range(0, 2000).First(i => tree.GetNodeAt(5, i) == node);
            Raise(tree, "OnMouseDown", new MouseEventArgs(button, 1, 5, y, 0));
        }

        public static void DoubleClick(AdvTree tree, Node node)
        {
            int y = Enumerable.Range(0, 2000).First(i => tree.GetNodeAt(5, i) == node);
            Raise(tree, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, y, 0));
        }

        public static IEnumerable<T> All<T>(Control root)
        {
            foreach (Control c in root.Controls)
            {
                if (c is T) yield return (T)(object)c;
                foreach (T inner in All<T>(c)) yield return inner;
            }
        }

        /// <summary>The drawn button with this text anywhere in the window.</summary>
        public static myButton.CommonButton Button(Control root, string text)
        {
            return All<myButton.CommonButton>(root).First(b => b.ButtonText == text);
        }

        public static void Menu(ContextMenuStrip menu, string text)
        {
            menu.Items.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();
        }

        /// <summary>A new registered user; its name and password become the program's current ones.</summary>
        public static string NewUser(string password = "pw")
        {
            string name = "t" + Guid.NewGuid().ToString("N").Substring(0, 10);
            Assert("right", MainClass.Common.CreateUser(name, password));
            frmMain.CurrentUserName = name;
            frmMain.CurrentPassWord = password;
            return name;
        }

        /// <summary>The lines the stand-ins wrote: program name, a tab, its arguments.</summary>
        public static string[] Launches()
        {
            return File.ReadAllLines(Log);
        }

        public static void RegisterClient(string key, string displayName, string exe)
        {
            string home = Path.Combine(Path.GetTempPath(), "accountmanager-tests-clients", key);
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(home, exe)));
            File.Copy(Path.Combine(Root, "stubs", "clients", "recorder.sh"), Path.Combine(home, exe), true);
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\AccountManagerStub" + key))
            {
                k.SetValue("DisplayName", displayName);
                k.SetValue("InstallLocation", home);
            }
        }

        public static void UnregisterClient(string key)
        {
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall").DeleteSubKeyTree("AccountManagerStub" + key, false);
        }

        private static void Assert(string expected, string actual)
        {
            if (expected != actual) throw new InvalidOperationException(expected + " expected, got " + actual);
        }
    }
}
