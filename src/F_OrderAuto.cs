/*
 * Small window for ordering a quantity of one item reference. Set supplies the connection and
 * SetLstSupplier the supplier list, and both must be called before the button is clicked. The
 * button opens the connection, passes the form, reference, quantity and suppliers to
 * Commande.ORDER_ITEMS, and closes the connection afterwards.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GsmLib;

namespace QUAROVIA
{
    public class F_OrderAuto : System.Windows.Forms.Form
    {
        #region Membres
        private LibGSM m_GSM;
        private System.Windows.Forms.TextBox textBoxRef;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonOrder;
        private System.Windows.Forms.NumericUpDown numericUpDownQte;
        private List<string> lstSupplier;
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region Constructeurs/Destructeurs
        public F_OrderAuto() { this.InitializeComponent(); lstSupplier = new List<string>(); }
        protected override void Dispose( bool disposing ) { if( disposing && components != null ) components.Dispose(); base.Dispose( disposing ); }
        #endregion
        #region Fonctions
        public void Set(LibGSM GSM) { m_GSM = GSM; }
        /// <summary>
        /// Keeps the caller's list itself, replacing the empty one created by the constructor.
        /// </summary>
        public void SetLstSupplier(List<string> lst) { lstSupplier = lst; }
        private void buttonOrder_Click( object sender, System.EventArgs e )
        {
            // Nothing happens unless a reference is typed and the quantity is above zero.
            if( textBoxRef.Text != "" && numericUpDownQte.Value > 0 )
            {
                m_GSM.Open();
                // The finally block closes the connection even if ordering throws; the
                // confirmation then shows only when the call returned normally.
                try { Commande.ORDER_ITEMS( this, textBoxRef.Text, numericUpDownQte.Value, lstSupplier ); }
                finally { m_GSM.Close(); }
                MessageBox.Show( "Commande terminée" );
            }
        }
        #endregion
        #region WindowsControleGenerated
        private void InitializeComponent()
        {
            this.textBoxRef = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonOrder = new System.Windows.Forms.Button();
            this.numericUpDownQte = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQte)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxRef
            // 
            this.textBoxRef.Location = new System.Drawing.Point( 12, 29 );
            this.textBoxRef.Name = "textBoxRef";
            this.textBoxRef.Size = new System.Drawing.Size( 272, 22 );
            this.textBoxRef.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 9, 9 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 74, 17 );
            this.label1.TabIndex = 1;
            this.label1.Text = "Référence";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 9, 75 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 62, 17 );
            this.label2.TabIndex = 3;
            this.label2.Text = "Quantité";
            // 
            // buttonOrder
            // 
            this.buttonOrder.Location = new System.Drawing.Point( 309, 29 );
            this.buttonOrder.Name = "buttonOrder";
            this.buttonOrder.Size = new System.Drawing.Size( 134, 88 );
            this.buttonOrder.TabIndex = 4;
            this.buttonOrder.Text = "Commander";
            this.buttonOrder.UseVisualStyleBackColor = true;
            this.buttonOrder.Click += new System.EventHandler( this.buttonOrder_Click );
            // 
            // numericUpDownQte
            // 
            this.numericUpDownQte.Location = new System.Drawing.Point( 12, 102 );
            this.numericUpDownQte.Name = "numericUpDownQte";
            this.numericUpDownQte.Size = new System.Drawing.Size( 272, 22 );
            this.numericUpDownQte.TabIndex = 5;
            // 
            // F_OrderAuto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 8F, 16F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 459, 136 );
            this.Controls.Add( this.numericUpDownQte );
            this.Controls.Add( this.buttonOrder );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.textBoxRef );
            this.Name = "F_OrderAuto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "F_OrderAuto";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQte)).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }
        #endregion
    }
}
