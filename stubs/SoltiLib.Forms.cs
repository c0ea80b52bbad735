// Replacement for the maker's general toolkit "SoltiLib", which is not available: its two small
// dialog forms.
//   SoltiMessageForm  asks the operator for one line of text (GetString2)
//   SoltiSelectForm   lets the operator tick several strings in a list (Set, ShowDialog, GetStrings)

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SoltiLib
{
    /// <summary>A modal input box: a prompt, a text box, OK and Annuler.</summary>
    public class SoltiMessageForm : Form
    {
        private readonly System.Windows.Forms.Label m_Prompt = new System.Windows.Forms.Label();
        private readonly System.Windows.Forms.TextBox m_Input = new System.Windows.Forms.TextBox();
        private readonly System.Windows.Forms.Button m_Ok = new System.Windows.Forms.Button();
        private readonly System.Windows.Forms.Button m_Cancel = new System.Windows.Forms.Button();

        public SoltiMessageForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 110);

            m_Prompt.SetBounds(12, 12, 336, 20);
            m_Input.SetBounds(12, 38, 336, 22);

            m_Ok.Text = "OK";
            m_Ok.DialogResult = DialogResult.OK;
            m_Ok.SetBounds(192, 74, 75, 25);
            m_Cancel.Text = "Annuler";
            m_Cancel.DialogResult = DialogResult.Cancel;
            m_Cancel.SetBounds(273, 74, 75, 25);

            Controls.AddRange(new Control[] { m_Prompt, m_Input, m_Ok, m_Cancel });
            AcceptButton = m_Ok;
            CancelButton = m_Cancel;
        }

        /// <summary>
        /// Shows the box with <paramref name="prompt"/> and the text box holding
        /// <paramref name="def"/>. Returns the text typed when the operator confirms, and ""
        /// (never null) when he cancels or closes the box.
        /// </summary>
        public string GetString2(string prompt, string def)
        {
            Text = prompt;
            m_Prompt.Text = prompt;
            m_Input.Text = def ?? "";
            m_Input.SelectAll();
            ActiveControl = m_Input;
            return ShowDialog() == DialogResult.OK ? m_Input.Text : "";
        }
    }

    /// <summary>A modal list with a check box per string, OK and Annuler.</summary>
    public class SoltiSelectForm : Form
    {
        private readonly CheckedListBox m_List = new CheckedListBox();

        public SoltiSelectForm()
        {
            Text = "Sélection";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(320, 360);

            m_List.CheckOnClick = true;
            m_List.SetBounds(12, 12, 296, 300);

            System.Windows.Forms.Button ok = new System.Windows.Forms.Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(152, 324, 75, 25);
            System.Windows.Forms.Button cancel = new System.Windows.Forms.Button();
            cancel.Text = "Annuler";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(233, 324, 75, 25);

            Controls.AddRange(new Control[] { m_List, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The strings to choose from, none ticked.</summary>
        public void Set(List<string> items)
        {
            m_List.Items.Clear();
            if (items == null) return;
            foreach (string s in items) m_List.Items.Add(s);
        }

        /// <summary>
        /// The ticked strings, in list order, after the operator confirmed with OK; an empty list
        /// when he cancelled, closed the form, or it was never shown.
        /// </summary>
        public List<string> GetStrings()
        {
            List<string> result = new List<string>();
            if (DialogResult != DialogResult.OK) return result;
            foreach (object o in m_List.CheckedItems) result.Add(o.ToString());
            return result;
        }
    }
}
