/*
 * A form that lists t_article_aurelia newest first and adds rows of date, reference, quantity and
 * price. Set must be called with a LibGSM before the grid fills or the add button can reach the
 * database.
 */
using GsmLib;
using System;
using System.Data;
using System.Windows.Forms;

namespace QUAROVIA
{
    /// <summary>The articles sold that the statistics read (t_article_aurelia): listed and added to.</summary>
    public class F_Article : Form
    {
        private LibGSM m_GSM;
        private System.Windows.Forms.DataGridView dataGridViewArticle;
        private System.Windows.Forms.DateTimePicker dateTimePickerDate;
        private System.Windows.Forms.TextBox textBoxReference;
        private System.Windows.Forms.NumericUpDown numericUpDownQte;
        private System.Windows.Forms.NumericUpDown numericUpDownPrice;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.ComponentModel.IContainer components = null;

        public F_Article()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the connection and fills the grid right away.
        /// </summary>
        public void Set(LibGSM GSM)
        {
            m_GSM = GSM;
            LoadArticle();
        }

        private void LoadArticle()
        {
            DataTable tb = new DataTable();
            // Loading uses the OpenB/CloseB pair, while the insert below uses Open/Close.
            m_GSM.OpenB();
            m_GSM.LoadTable2("SELECT * FROM t_article_aurelia ORDER BY ID DESC", tb);
            m_GSM.CloseB();
            dataGridViewArticle.DataSource = tb;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Only an empty reference is refused. A quantity or price of 0 is accepted, within the
            // limits of 10000 for quantity and 1000000 with two decimals for price.
            if (textBoxReference.Text == "")
            {
                MessageBox.Show("Vous devez saisir une référence");
                return;
            }
            m_GSM.Open();
            // Only the date part of the picker is stored.
            m_GSM.NonQuery("INSERT INTO t_article_aurelia (Dates, Reference, Quantite, price) VALUES (@p0, @p1, @p2, @p3)",
                dateTimePickerDate.Value.Date, textBoxReference.Text, numericUpDownQte.Value, numericUpDownPrice.Value);
            m_GSM.Close();
            // Only the reference is cleared. Date, quantity and price stay set for the next entry.
            textBoxReference.Text = "";
            LoadArticle();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dataGridViewArticle = new System.Windows.Forms.DataGridView();
            this.dateTimePickerDate = new System.Windows.Forms.DateTimePicker();
            this.textBoxReference = new System.Windows.Forms.TextBox();
            this.numericUpDownQte = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownPrice = new System.Windows.Forms.NumericUpDown();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewArticle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // dateTimePickerDate
            // 
            this.dateTimePickerDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDate.Location = new System.Drawing.Point(12, 29);
            this.dateTimePickerDate.Name = "dateTimePickerDate";
            this.dateTimePickerDate.Size = new System.Drawing.Size(110, 22);
            this.dateTimePickerDate.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(135, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 17);
            this.label1.Text = "Référence";
            // 
            // textBoxReference
            // 
            this.textBoxReference.Location = new System.Drawing.Point(138, 29);
            this.textBoxReference.Name = "textBoxReference";
            this.textBoxReference.Size = new System.Drawing.Size(200, 22);
            this.textBoxReference.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(351, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 17);
            this.label2.Text = "Quantité";
            // 
            // numericUpDownQte
            // 
            this.numericUpDownQte.Location = new System.Drawing.Point(354, 29);
            this.numericUpDownQte.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownQte.Name = "numericUpDownQte";
            this.numericUpDownQte.Size = new System.Drawing.Size(80, 22);
            this.numericUpDownQte.TabIndex = 2;
            this.numericUpDownQte.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(447, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 17);
            this.label3.Text = "Prix";
            // 
            // numericUpDownPrice
            // 
            this.numericUpDownPrice.DecimalPlaces = 2;
            this.numericUpDownPrice.Location = new System.Drawing.Point(450, 29);
            this.numericUpDownPrice.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDownPrice.Name = "numericUpDownPrice";
            this.numericUpDownPrice.Size = new System.Drawing.Size(100, 22);
            this.numericUpDownPrice.TabIndex = 3;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(566, 12);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(118, 40);
            this.buttonAdd.TabIndex = 4;
            this.buttonAdd.Text = "Ajouter";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // dataGridViewArticle
            // 
            this.dataGridViewArticle.AllowUserToAddRows = false;
            this.dataGridViewArticle.AllowUserToDeleteRows = false;
            this.dataGridViewArticle.Location = new System.Drawing.Point(12, 66);
            this.dataGridViewArticle.Name = "dataGridViewArticle";
            this.dataGridViewArticle.ReadOnly = true;
            this.dataGridViewArticle.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewArticle.Size = new System.Drawing.Size(672, 350);
            this.dataGridViewArticle.TabIndex = 5;
            // 
            // F_Article
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(696, 428);
            this.Controls.Add(this.dataGridViewArticle);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.numericUpDownPrice);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDownQte);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxReference);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimePickerDate);
            this.Name = "F_Article";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Articles";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewArticle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPrice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
