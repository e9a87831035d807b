/*
 * Reflection and message-loop helpers that let tests drive WinForms windows without a user. Get
 * and Call reach private fields and methods by name, and Click invokes a handler with a null
 * sender and empty EventArgs. Windows runs an action while a timer watches for newly opened forms.
 * Each new form is either handed to a callback or closed with its message text recorded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PDA.Tests
{
    // Drives the program's forms in code: private members, and the message boxes and dialogs they open.
    static class UI
    {
        /// <summary>
        /// Includes static and non-public members, so private fields and handlers of the program's
        /// forms can be found.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object o, string name)
        {
            Type t = o.GetType();
            while (t.GetField(name, Any) == null) t = t.BaseType;
            return (T)t.GetField(name, Any).GetValue(o);
        }

        public static object Call(object o, string method, params object[] args)
        {
            // Takes the first method with that name and number of parameters, so overloads with
            // equal parameter counts are not told apart.
            return o.GetType().GetMethods(Any).First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(o, args);
        }

        public static void Click(object form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }

        // Runs the action; every window that opens meanwhile (message boxes, dialogs) is given to answer, or else
        // closed and its text recorded.
        public static List<string> Windows(Action action, Func<Form, bool> answer = null, Func<bool> until = null)
        {
            List<string> seen = new List<string>();
            // A snapshot of the forms already open before the action, so those forms are never
            // touched.
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Timer timer = new Timer { Interval = 50 };
            // A WinForms timer ticks on the UI thread whenever messages are pumped, including
            // inside the modal loops of ShowDialog and MessageBox. That lets it close modal
            // windows.
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (before.Contains(f) || !f.Visible) continue;
                    // Each form is added to the set, so it is handled only once.
                    before.Add(f);
                    FieldInfo text = f.GetType().GetField("msgbox_text", Any);
                    if (answer != null && answer(f)) continue;
                    // Uses the program's own message-box text if the form has a msgbox_text field,
                    // otherwise the form's type name.
                    seen.Add(text != null ? (string)text.GetValue(f) : f.GetType().Name);
                    f.Close();
                }
            };
            timer.Start();
            try
            {
                action();
                DateTime end = DateTime.Now.AddSeconds(20);
                // Pumps messages for at most 20 seconds while until stays false.
                while (until != null && !until() && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                // Five more pumps of about 30 ms each catch windows that open just after the
                // action or the wait ends.
                for (int i = 0; i < 5; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(30); }
            }
            finally { timer.Dispose(); }
            return seen;
        }
    }
}
