using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace QUAROVIA.Tests
{
    /// <summary>Runs the program's handlers as a user does, answering the dialogs they open.</summary>
    public static class Ui
    {
        /// <summary>
        /// Runs action answering each modal form it opens; gives their messages (or titles) in order.
        /// A message box gets answer; any other form act if given, else: a file dialog the next of files, an input box typed; then OK.
        /// </summary>
        public static List<string> Run(Action action, DialogResult answer = DialogResult.OK, string typed = null, Action<Form> act = null, params string[] files)
        {
            var shown = new List<string>();
            var queue = new Queue<string>(files);
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (modal == null) return;
                // Mono keeps a message box's text in a field of its form.
                FieldInfo message = modal.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                shown.Add(message != null ? (string)message.GetValue(modal) : modal.Text);
                if (message == null && act != null) { act(modal); return; }
                ComboBox file = All(modal).OfType<ComboBox>().FirstOrDefault(b => b.GetType() == typeof(ComboBox) && b.DropDownStyle == ComboBoxStyle.DropDown);
                if (file != null && queue.Count > 0) { file.Text = queue.Dequeue(); modal.AcceptButton.PerformClick(); return; }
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

        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => All(x).Prepend(x));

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

        /// <summary>The texts of the PDF pages printed (CUPS-PDF, $HOME/PDF) since start, waiting up to 30 s for done.</summary>
        public static List<string> Printed(DateTime start, Func<List<string>, bool> done)
        {
            List<string> texts = new List<string>();
            for (int i = 0; i < 60 && !done(texts); i++)
            {
                System.Threading.Thread.Sleep(500);
                texts = System.IO.Directory.GetFiles(Environment.GetEnvironmentVariable("HOME") + "/PDF", "*.pdf")
                    .Where(p => System.IO.File.GetLastWriteTime(p) >= start).Select(PdfText).ToList();
            }
            return texts;
        }

        static string PdfText(string pdf)
        {
            var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            return p.StandardOutput.ReadToEnd().Trim();
        }
    }
}
