namespace QUAROVIA
{
    /// <summary>
    /// Asks whether the quantity of a line is right: 1 quantity right, 2 other quantity, 3 nothing
    /// (also when the dialog is closed).
    /// </summary>
    public class F_SelectQuantite : System.Windows.Forms.Form
    {
        #region Membres
        private int m_Result = 3;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonOther;
        private System.Windows.Forms.Button buttonNothing;
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region Constructeurs/Destructeurs
        public F_SelectQuantite() { this.InitializeComponent(); }
        protected override void Dispose( bool disposing ) { if( disposing && components != null ) components.Dispose(); base.Dispose( disposing ); }
        #endregion
        #region Fonctions
        public void SetTitle(string title) { labelTitle.Text = title; }
        public int GetResult() { return m_Result; }
        private void buttonOk_Click( object sender, System.EventArgs e ) { m_Result = 1; Close(); }
        private void buttonOther_Click( object sender, System.EventArgs e ) { m_Result = 2; Close(); }
        private void buttonNothing_Click( object sender, System.EventArgs e ) { m_Result = 3; Close(); }
        #endregion
        #region WindowsControleGenerated
        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonOther = new System.Windows.Forms.Button();
            this.buttonNothing = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14F );
            this.labelTitle.Location = new System.Drawing.Point( 12, 9 );
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size( 456, 40 );
            this.labelTitle.TabIndex = 0;
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point( 12, 60 );
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size( 144, 60 );
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "Sì, quantità corretta";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler( this.buttonOk_Click );
            // 
            // buttonOther
            // 
            this.buttonOther.Location = new System.Drawing.Point( 168, 60 );
            this.buttonOther.Name = "buttonOther";
            this.buttonOther.Size = new System.Drawing.Size( 144, 60 );
            this.buttonOther.TabIndex = 2;
            this.buttonOther.Text = "No, altra quantità";
            this.buttonOther.UseVisualStyleBackColor = true;
            this.buttonOther.Click += new System.EventHandler( this.buttonOther_Click );
            // 
            // buttonNothing
            // 
            this.buttonNothing.Location = new System.Drawing.Point( 324, 60 );
            this.buttonNothing.Name = "buttonNothing";
            this.buttonNothing.Size = new System.Drawing.Size( 144, 60 );
            this.buttonNothing.TabIndex = 3;
            this.buttonNothing.Text = "Annulla";
            this.buttonNothing.UseVisualStyleBackColor = true;
            this.buttonNothing.Click += new System.EventHandler( this.buttonNothing_Click );
            // 
            // F_SelectQuantite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 8F, 16F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 480, 132 );
            this.Controls.Add( this.buttonNothing );
            this.Controls.Add( this.buttonOther );
            this.Controls.Add( this.buttonOk );
            this.Controls.Add( this.labelTitle );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "F_SelectQuantite";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Quantità";
            this.ResumeLayout( false );

        }
        #endregion
    }
}
