using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace oduklient.Tests
{
    /// <summary>
    /// Test helper: runs the program's code on one UI thread with a message loop (started as
    /// Program.Main starts it, after Program.Initialize), and answers the modal message boxes and
    /// file dialogs that the code opens: each gets the next queued answer (a DialogResult for a
    /// message box, a path for a file dialog); with none queued a message box gets OK and a file
    /// dialog Cancel. The text of every message box is kept in Messages.
    /// </summary>
    public static class Ui
    {
        public static readonly List<string> Messages = new List<string>();
        static readonly ConcurrentQueue<Action> work = new ConcurrentQueue<Action>();
        static readonly Queue<object> answers = new Queue<object>();
        static readonly Thread thread;

        static Ui()
        {
            Environment.CurrentDirectory = Path.GetDirectoryName(typeof(Ui).Assembly.Location);
            var ready = new ManualResetEvent(false);
            thread = new Thread(() =>
            {
                var worker = new System.Windows.Forms.Timer { Interval = 20 };
                worker.Tick += (s, e) => { Action a; while (work.TryDequeue(out a)) a(); };
                worker.Start();
                var answerer = new System.Windows.Forms.Timer { Interval = 100 };
                answerer.Tick += (s, e) => answerDialogs();
                answerer.Start();
                ready.Set();
                // Program.checkExit may end the message loop (Application.Exit): start it again.
                while (true) Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
        }

        static bool initialized;

        /// <summary>Runs the action on the UI thread and waits for it; its exception is rethrown.</summary>
        public static void Run(Action action)
        {
            if (!initialized)
            {
                initialized = true;
                RunOnce(() => typeof(FormEdit).Assembly.GetType("oduklient.Program")
                .GetMethod("Initialize", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
            }
            RunOnce(action);
        }

        static void RunOnce(Action action)
        {
            Exception error = null;
            var done = new ManualResetEvent(false);
            work.Enqueue(() =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            if (!done.WaitOne(TimeSpan.FromSeconds(120))) throw new TimeoutException("UI thread did not answer");
            if (error is TargetInvocationException && error.InnerException != null) error = error.InnerException;
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static T Run<T>(Func<T> func)
        {
            T result = default(T);
            Run(() => { result = func(); });
            return result;
        }

        /// <summary>Queues answers for the next dialogs: a DialogResult or a file path.</summary>
        public static void Answer(params object[] next)
        {
            lock (answers) foreach (object o in next) answers.Enqueue(o);
        }

        /// <summary>Clears the messages and the answers not used.</summary>
        public static void Reset()
        {
            lock (answers) { answers.Clear(); Messages.Clear(); }
        }

        /// <summary>Lets the UI thread work for a while (asynchronous calls, timers).</summary>
        public static void Pump(int milliseconds)
        {
            Run(() =>
            {
                DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
                while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
            });
        }

        /// <summary>Waits on the UI thread until the condition holds (at most 20 s).</summary>
        public static bool WaitFor(Func<bool> condition)
        {
            return Run(() =>
            {
                DateTime end = DateTime.Now.AddSeconds(20);
                while (!condition() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
                return condition();
            });
        }

        /// <summary>Finds a control of the form by its name.</summary>
        public static T Find<T>(Control form, string name) where T : Control
        {
            Control[] found = form.Controls.Find(name, true);
            return found.Length == 0 ? null : (T)found[0];
        }

        static void answerDialogs()
        {
            const BindingFlags any = BindingFlags.NonPublic | BindingFlags.Instance;
            foreach (Form f in new List<Form>(OpenForms()))
            {
                if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                {
                    object text = f.GetType().GetField("msgbox_text", any).GetValue(f);
                    object answer = next();
                    lock (answers) Messages.Add((string)text);
                    f.DialogResult = answer is DialogResult ? (DialogResult)answer : DialogResult.OK;
                }
                else if (f.GetType().Name == "DialogForm" && f.Visible)
                {
                    FileDialog dialog = typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic)
                        .GetField("owner", any).GetValue(f) as FileDialog;
                    if (dialog == null) continue;
                    object answer = next();
                    if (answer is string)
                    {
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", any).GetValue(dialog)).Text = (string)answer;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", any).GetValue(dialog)).PerformClick();
                    }
                    else ((Button)typeof(FileDialog).GetField("cancelButton", any).GetValue(dialog)).PerformClick();
                }
            }
        }

        static object next()
        {
            lock (answers) return answers.Count > 0 ? answers.Dequeue() : null;
        }

        static IEnumerable<Form> OpenForms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }
    }
}
