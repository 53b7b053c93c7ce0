using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SolvoRio.DonationSys.Tests
{
    /// <summary>
    /// Closes each message box as it appears and records its text; gives a queued answer to a
    /// question (Yes/OK otherwise), and runs a test's action on a modal dialog of a given type,
    /// closing the dialog after it and keeping what the action threw for Ui.Run to throw.
    /// </summary>
    public static class Dialogs
    {
        public static readonly List<string> Messages = new List<string>();
        public static Exception Error;
        static readonly Queue<DialogResult> answers = new Queue<DialogResult>();
        static readonly List<KeyValuePair<Func<Form, bool>, Action<Form>>> handlers = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        static Timer timer;
        const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

        public static void Reset()
        {
            if (timer == null)
            {
                timer = new Timer { Interval = 40 };
                timer.Tick += Tick;
                timer.Start();
            }
            Messages.Clear();
            Error = null;
            answers.Clear();
            handlers.Clear();
        }

        /// <summary>The answers to give to the next questions, in order.</summary>
        public static void Answer(params DialogResult[] results)
        {
            foreach (var r in results) answers.Enqueue(r);
        }

        /// <summary>Runs the action once on the next shown form of type T (a modal dialog), then closes it.</summary>
        public static void On<T>(Action<T> action) where T : Form
        {
            handlers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T, f => action((T)f)));
        }

        public static string Last { get { return Messages.Count == 0 ? null : Messages[Messages.Count - 1]; } }

        static void Tick(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!form.Visible || form.Tag as string == "handled") continue;
                if (form.GetType().FullName.EndsWith("MessageBoxForm"))
                {
                    form.Tag = "handled";
                    Messages.Add((string)form.GetType().GetField("msgbox_text", Hidden).GetValue(form));
                    var buttons = (MessageBoxButtons)form.GetType().GetField("msgbox_buttons", Hidden).GetValue(form);
                    bool asks = buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel;
                    form.DialogResult = answers.Count > 0 ? answers.Dequeue() : asks ? DialogResult.Yes : DialogResult.OK;
                    continue;
                }
                int i = handlers.FindIndex(h => h.Key(form));
                if (i < 0 || !form.Modal) continue;
                var action = handlers[i].Value;
                handlers.RemoveAt(i);
                form.Tag = "handled";
                Form dialog = form;
                form.BeginInvoke((MethodInvoker)(() =>
                {
                    try { action(dialog); }
                    catch (Exception ex) { Error = Error ?? ex; }
                    finally { if (dialog.Visible) dialog.Close(); }
                }));
            }
        }
    }
}
