using GsmLib;
using SoltiLib;
using System;
using System.Data;
using System.Windows.Forms;

namespace QUAROVIA
{
    /// <summary>
    /// Specific order: the supplier products of an article. For an order line (SetCmdSpe) the
    /// chosen product goes to m_Prod; opened alone, the typed article is ordered at once.
    /// </summary>
    public class F_CMdSpecific : Form
    {
        /// <summary>
        /// Stays null when the dialog is closed without choosing.
        /// </summary>
        public CProduct m_Prod = null;
        private bool m_ForLine = false;
        private System.Windows.Forms.TextBox textBoxRef;
        private System.Windows.Forms.NumericUpDown numericUpDownQte;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.Button buttonOrder;
        private System.Windows.Forms.DataGridView dataGridViewProd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.ComponentModel.IContainer components = null;

        public F_CMdSpecific()
        {
            InitializeComponent();
        }

        /// <summary>Lists the products of the line's article and lets the user choose one.</summary>
        public void SetCmdSpe(string code)
        {
            // Set before ShowDialog so that the button takes the selection path. ShowDialog blocks
            // until Close is called.
            m_ForLine = true;
            textBoxRef.Text = code;
            textBoxRef.ReadOnly = true;
            numericUpDownQte.Enabled = false;
            buttonSearch.Enabled = false;
            LoadProducts();
            ShowDialog();
        }

        private void LoadProducts()
        {
            DataTable tb = new DataTable();
            Commande.m_GSM.OpenB();
            // Matches Ref4 exactly and groups the rows by supplier.
            Commande.m_GSM.LoadTable2("SELECT ID, Reference, Ref2, Ref4, Fournisseur, Quantite FROM t_produits WHERE Ref4 = @p0 ORDER BY Fournisseur", tb, textBoxRef.Text);
            Commande.m_GSM.CloseB();
            dataGridViewProd.DataSource = tb;
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            LoadProducts();
        }

        private void buttonOrder_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid is empty.
            if (dataGridViewProd.CurrentRow == null)
            {
                MessageBox.Show("Vous devez choisir un produit");
                return;
            }
            // The connection opened here stays open through ManageOrder, which writes with it.
            Commande.m_GSM.Open();
            CProduct prod = Commande.m_GSM.GetProductById(Tools.ConvToInt(dataGridViewProd.CurrentRow.Cells[0].Value));
            if (m_ForLine)
            {
                Commande.m_GSM.Close();
                m_Prod = prod;
                Close();
                return;
            }
            // A quantity of 0 orders nothing but still reports "Commande terminée". prod.Ref[2] is
            // the article text written to the history.
            if (numericUpDownQte.Value > 0)
                Commande.ManageOrder(prod.Id, prod.Ref[2], numericUpDownQte.Value, "", 0);
            Commande.m_GSM.Close();
            Commande.ShowError();
            MessageBox.Show("Commande terminée");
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
            this.buttonSearch = new System.Windows.Forms.Button();
            this.buttonOrder = new System.Windows.Forms.Button();
            this.dataGridViewProd = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProd)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 17);
            this.label1.Text = "Code aurelia";
            // 
            // textBoxRef
            // 
            this.textBoxRef.Location = new System.Drawing.Point(12, 29);
            this.textBoxRef.Name = "textBoxRef";
            this.textBoxRef.Size = new System.Drawing.Size(200, 22);
            this.textBoxRef.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(225, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 17);
            this.label2.Text = "Quantité";
            // 
            // numericUpDownQte
            // 
            this.numericUpDownQte.Location = new System.Drawing.Point(228, 29);
            this.numericUpDownQte.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownQte.Name = "numericUpDownQte";
            this.numericUpDownQte.Size = new System.Drawing.Size(80, 22);
            this.numericUpDownQte.TabIndex = 1;
            this.numericUpDownQte.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // buttonSearch
            // 
            this.buttonSearch.Location = new System.Drawing.Point(324, 12);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(110, 40);
            this.buttonSearch.TabIndex = 2;
            this.buttonSearch.Text = "Rechercher";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // buttonOrder
            // 
            this.buttonOrder.Location = new System.Drawing.Point(450, 12);
            this.buttonOrder.Name = "buttonOrder";
            this.buttonOrder.Size = new System.Drawing.Size(134, 40);
            this.buttonOrder.TabIndex = 3;
            this.buttonOrder.Text = "Commander";
            this.buttonOrder.UseVisualStyleBackColor = true;
            this.buttonOrder.Click += new System.EventHandler(this.buttonOrder_Click);
            // 
            // dataGridViewProd
            // 
            this.dataGridViewProd.AllowUserToAddRows = false;
            this.dataGridViewProd.AllowUserToDeleteRows = false;
            this.dataGridViewProd.Location = new System.Drawing.Point(12, 66);
            this.dataGridViewProd.MultiSelect = false;
            this.dataGridViewProd.Name = "dataGridViewProd";
            this.dataGridViewProd.ReadOnly = true;
            this.dataGridViewProd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewProd.Size = new System.Drawing.Size(672, 250);
            this.dataGridViewProd.TabIndex = 4;
            // 
            // F_CMdSpecific
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(696, 328);
            this.Controls.Add(this.dataGridViewProd);
            this.Controls.Add(this.buttonOrder);
            this.Controls.Add(this.buttonSearch);
            this.Controls.Add(this.numericUpDownQte);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxRef);
            this.Controls.Add(this.label1);
            this.Name = "F_CMdSpecific";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Commande spécifique";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
