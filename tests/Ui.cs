using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Lua_Remote_Debugger.Tests
{
    /// <summary>
    /// Runs test bodies on one STA thread with a Windows Forms message loop, as the program's
    /// main thread is (Mono ties its forms' synchronization context to the first such thread),
    /// and reaches the forms' private members.
    /// </summary>
    static class Ui
    {
        static readonly BlockingCollection<Action> bodies = new BlockingCollection<Action>();

        static Ui()
        {
            Thread thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (Action body in bodies.GetConsumingEnumerable())
                {
                    body();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception failure = null;
            ManualResetEvent done = new ManualResetEvent(false);
            bodies.Add(() =>
            {
                try { body(); }
                catch (Exception e) { failure = e; }
                done.Set();
            });
            done.WaitOne();
            if (failure != null)
            {
                throw new Exception(failure.Message, failure);
            }
        }

        /// <summary>
        /// Processes window messages until the condition holds; fails after ten seconds.
        /// </summary>
        public static void Until(Func<bool> condition, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// The last open window of the type, or null.
        /// </summary>
        public static T Open<T>() where T : Form
        {
            T found = null;
            foreach (Form form in Application.OpenForms)
            {
                found = (form as T) ?? found;
            }
            return found;
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>
        /// Runs an action that opens a modal window; handle gets that window and closes it.
        /// Returns the window's caption.
        /// </summary>
        public static string Modal(Action open, Action<Form> handle)
        {
            string caption = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Modal && form.Visible)
                    {
                        timer.Stop();
                        caption = form.Text;
                        handle(form);
                        return;
                    }
                }
            };
            timer.Start();
            open();
            timer.Dispose();
            Assert.NotNull(caption);
            return caption;
        }

        public static string Modal(Action open)
        {
            return Modal(open, form => form.Close());
        }
    }
}
