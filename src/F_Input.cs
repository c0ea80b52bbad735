/*
 * Applies a stock movement for one scanned product: the reference is looked up, the quantity times
 * m_Sign is passed to Operation, and the result is shown before the field is cleared for the next
 * scan. The Enter key runs the same click handler, and a derived form can set m_Sign to -1 to
 * reuse it for exits.
 */
using GsmLib;
using System;
using System.Windows.Forms;

namespace QUAROVIA
{
    /// <summary>Stock entry: a scanned product and a quantity added to its stock (F_Output: taken off).</summary>
    public class F_Input : Form
    {
        private LibGSM m_GSM;
        /// <summary>1: stock entry, -1: stock exit.</summary>
        protected int m_Sign = 1;
        protected System.Windows.Forms.TextBox textBoxRef;
        protected System.Windows.Forms.NumericUpDown numericUpDownQte;
        protected System.Windows.Forms.Button buttonValid;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Label labelResult;
        private System.ComponentModel.IContainer components = null;

        public F_Input()
        {
            InitializeComponent();
        }

        public void Set(LibGSM GSM)
        {
            m_GSM = GSM;
        }

        private void textBoxRef_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)ConsoleKey.Enter)
                buttonValid_Click(sender, e);
        }

        protected void buttonValid_Click(object sender, EventArgs e)
        {
            m_GSM.Open();
            CProduct p = m_GSM.GetProductByReference(textBoxRef.Text);
            if (p == null)
                labelResult.Text = textBoxRef.Text + " : produit inconnu";
            else
            {
                // With m_Sign at -1 and a quantity of 3, the movement is -3. The loop below tests
                // m_Sign first, so exits never call UpdateCommandeSemiAuto; an entry of 4 with
                // AureliaAuto on calls it 4 times.
                m_GSM.Operation(p, m_Sign * numericUpDownQte.Value, "", null, null, null);
                // As at reception, ordered lines of the article move to reserved, one per unit.
                for (int i = 0; m_Sign > 0 && SoltiLib.CConfig.AureliaAuto && i < numericUpDownQte.Value; i++)
                    RecepSupplier.UpdateCommandeSemiAuto(m_GSM, p.Ref[2]);
                labelResult.Text = p.Ref[2] + " : " + (m_Sign > 0 ? "+" : "-") + numericUpDownQte.Value + ", stock " + p.Quantite;
            }
            m_GSM.Close();
            // Cleared even when the product is unknown, so the next scan starts fresh.
            textBoxRef.Text = "";
            textBoxRef.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textBoxRef = new System.Windows.Forms.TextBox();
            this.numericUpDownQte = new System.Windows.Forms.NumericUpDown();
            this.buttonValid = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelResult = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQte)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 17);
            this.label1.Text = "Référence";
            // 
            // textBoxRef
            // 
            this.textBoxRef.Location = new System.Drawing.Point(12, 29);
            this.textBoxRef.Name = "textBoxRef";
            this.textBoxRef.Size = new System.Drawing.Size(272, 22);
            this.textBoxRef.TabIndex = 0;
            this.textBoxRef.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxRef_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 17);
            this.label2.Text = "Quantité";
            // 
            // numericUpDownQte
            // 
            this.numericUpDownQte.Location = new System.Drawing.Point(12, 80);
            this.numericUpDownQte.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownQte.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownQte.Name = "numericUpDownQte";
            this.numericUpDownQte.Size = new System.Drawing.Size(272, 22);
            this.numericUpDownQte.TabIndex = 1;
            this.numericUpDownQte.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // buttonValid
            // 
            this.buttonValid.Location = new System.Drawing.Point(309, 29);
            this.buttonValid.Name = "buttonValid";
            this.buttonValid.Size = new System.Drawing.Size(134, 73);
            this.buttonValid.TabIndex = 2;
            this.buttonValid.Text = "Entrée en stock";
            this.buttonValid.UseVisualStyleBackColor = true;
            this.buttonValid.Click += new System.EventHandler(this.buttonValid_Click);
            // 
            // labelResult
            // 
            this.labelResult.AutoSize = true;
            this.labelResult.Location = new System.Drawing.Point(9, 115);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(0, 17);
            // 
            // F_Input
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 145);
            this.Controls.Add(this.labelResult);
            this.Controls.Add(this.buttonValid);
            this.Controls.Add(this.numericUpDownQte);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxRef);
            this.Controls.Add(this.label1);
            this.Name = "F_Input";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Entrée en stock";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQte)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
