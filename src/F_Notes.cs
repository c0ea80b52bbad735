using GsmLib;
using System;
using System.Windows.Forms;

namespace QUAROVIA
{
    /// <summary>Notes editor of one order line.</summary>
    public class F_Notes : Form
    {
        private LibGSM m_GSM;
        private int m_Id;
        private System.Windows.Forms.TextBox textBoxNotes;
        private System.Windows.Forms.Button buttonSave;
        private System.ComponentModel.IContainer components = null;

        public F_Notes()
        {
            InitializeComponent();
        }

        public void SetInfo(LibGSM GSM, int id, string ref_commande, string ref4, string notes)
        {
            m_GSM = GSM;
            m_Id = id;
            Text = "Notes " + ref_commande + " - " + ref4;
            textBoxNotes.Text = notes;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            m_GSM.Open();
            m_GSM.NonQuery("UPDATE t_commandes_aurelia SET notes = @p0 WHERE ID = @p1", textBoxNotes.Text, m_Id);
            m_GSM.Close();
            Commande.ReloadGrid();
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textBoxNotes = new System.Windows.Forms.TextBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxNotes
            // 
            this.textBoxNotes.Location = new System.Drawing.Point(12, 12);
            this.textBoxNotes.Multiline = true;
            this.textBoxNotes.Name = "textBoxNotes";
            this.textBoxNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxNotes.Size = new System.Drawing.Size(460, 200);
            this.textBoxNotes.TabIndex = 0;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(338, 222);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(134, 40);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "Enregistrer";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // F_Notes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 274);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.textBoxNotes);
            this.Name = "F_Notes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Notes";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
