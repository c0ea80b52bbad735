using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace QUAROVIA.Tests
{
    /// <summary>Runs the program's handlers as a user does, answering the dialogs they open.</summary>
    public static class Ui
    {
        /// <summary>
        /// Runs action; every modal dialog it opens is closed (with OK); gives their messages
        /// (or titles), in the order they appeared. A message box is answered with answer; an
        /// input box gets typed in its text box and OK.
        /// </summary>
        public static System.Collections.Generic.List<string> Run(Action action, DialogResult answer = DialogResult.OK, string typed = null)
        {
            var shown = new System.Collections.Generic.List<string>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (modal == null) return;
                // Mono keeps a message box's text in a field of its form.
                FieldInfo message = modal.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                shown.Add(message != null ? (string)message.GetValue(modal) : modal.Text);
                TextBox box = modal.Controls.OfType<TextBox>().FirstOrDefault();
                if (box != null && typed != null) box.Text = typed;
                modal.DialogResult = box != null || message == null ? DialogResult.OK : answer;
                modal.Close();
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return shown;
        }

        /// <summary>Calls a form's private event handler, as its control does.</summary>
        public static void Click(Form form, string handler, EventArgs e = null, object sender = null)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { sender ?? form, e ?? EventArgs.Empty });
        }

        /// <summary>A private control of a form.</summary>
        public static T Control<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }
    }
}
