using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace SolvoRio.DonationSys.Tests
{
    /// <summary>
    /// Runs each test's body on one UI thread, with the main window open as the program opens it.
    /// </summary>
    public static class Ui
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static MainForm main;

        static Ui()
        {
            var thread = new Thread(() => { foreach (var a in work.GetConsumingEnumerable()) a(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>Runs the body on the UI thread with a fresh main window state.</summary>
        public static void Run(Action<MainForm> body)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try
                {
                    if (main == null || main.IsDisposed) { main = new MainForm(); main.Show(); }
                    foreach (Form child in main.MdiChildren) child.Close();
                    MemberManagement.LoadMainPageRibbon.EnableMainForm(true, main);
                    Dialogs.Reset();
                    Pump();
                    body(main);
                    if (Dialogs.Error != null) throw Dialogs.Error;
                }
                catch (Exception ex) { error = ex; }
                finally { done.Set(); }
            });
            done.Wait();
            if (error != null) throw new Exception(error.Message, error);
        }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++) { Application.DoEvents(); Thread.Sleep(10); }
        }

        /// <summary>Clicks the main window's menu item at the path of captions (without the '&amp;').</summary>
        public static void Menu(MainForm form, params string[] path)
        {
            ToolStripItemCollection items = form.mainMenu.Items;
            ToolStripMenuItem item = null;
            foreach (string caption in path)
            {
                item = items.OfType<ToolStripMenuItem>().First(m => m.Text.Replace("&", "") == caption);
                items = item.DropDownItems;
            }
            item.PerformClick();
            Pump();
        }

        /// <summary>The newest open MDI child of type T.</summary>
        public static T Child<T>(MainForm form) where T : Form
        {
            return form.MdiChildren.OfType<T>().Last();
        }

        /// <summary>A form's control or field by its name.</summary>
        public static T Get<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                var field = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null) return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Answers the main window's key dialog with the values.</summary>
        public static void Keys(params string[] values)
        {
            Dialogs.On<Form>(dialog =>
            {
                for (int i = 0; i < values.Length; i++) dialog.Controls["txtKey" + i].Text = values[i];
                dialog.DialogResult = DialogResult.OK;
            });
        }
    }
}
