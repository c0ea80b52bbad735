/*
 * Averages how many days old the distinct orders in a grid are, keying orders by column 1 and
 * reading their date from column 2.
 */
using SoltiLib;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QUAROVIA
{
    /// <summary>Average number of days since their order date of the orders listed in the grid.</summary>
    public class F_Moyenne : Form
    {
        private System.Windows.Forms.Label labelNbr;
        private System.Windows.Forms.Label labelMoyenne;
        private System.ComponentModel.IContainer components = null;

        public F_Moyenne()
        {
            InitializeComponent();
        }

        public void Set(DataGridView dgv)
        {
            Dictionary<string, DateTime> orders = new Dictionary<string, DateTime>();
            // The new-entry row is skipped, and a repeated order keeps the date of its first row,
            // so each order counts once.
            foreach (DataGridViewRow r in dgv.Rows)
                if (!r.IsNewRow && !orders.ContainsKey(r.Cells[1].Value.ToString()))
                    orders.Add(r.Cells[1].Value.ToString(), Tools.ConvToDate(r.Cells[2].Value.ToString()));
            double days = 0;
            // Only calendar days count, since both dates drop their time of day.
            foreach (DateTime d in orders.Values)
                days += (DateTime.Now.Date - d.Date).TotalDays;
            labelNbr.Text = "Nombre de commandes : " + orders.Count;
            // Example: two orders dated 3 and 6 days ago give 9 / 2 = 4.5; an empty grid shows 0
            // instead of dividing by zero.
            labelMoyenne.Text = "Moyenne : " + (orders.Count == 0 ? 0 : days / orders.Count).ToString("0.0") + " jour(s) depuis la commande";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelNbr = new System.Windows.Forms.Label();
            this.labelMoyenne = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelNbr
            // 
            this.labelNbr.AutoSize = true;
            this.labelNbr.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelNbr.Location = new System.Drawing.Point(12, 15);
            this.labelNbr.Name = "labelNbr";
            this.labelNbr.Size = new System.Drawing.Size(0, 20);
            // 
            // labelMoyenne
            // 
            this.labelMoyenne.AutoSize = true;
            this.labelMoyenne.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelMoyenne.Location = new System.Drawing.Point(12, 50);
            this.labelMoyenne.Name = "labelMoyenne";
            this.labelMoyenne.Size = new System.Drawing.Size(0, 20);
            // 
            // F_Moyenne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 90);
            this.Controls.Add(this.labelMoyenne);
            this.Controls.Add(this.labelNbr);
            this.Name = "F_Moyenne";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Moyenne";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
