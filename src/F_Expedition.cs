/*
 * Drives a packing screen whose every action is handed to the static Expedition methods, passing
 * them the GSM handle, the controls to read and update, and the carrier choice as booleans. An
 * order reference confirmed with Enter starts the work, barcodes confirmed with Enter feed it, and
 * the buttons handle manual entry, photos, closing, reset and unknown codes. The label count is
 * kept only as the text of labelNbEtiquette, which the +/- buttons edit and the reference and
 * finish steps receive. Set must be called before any of these events, since m_GSM is null until
 * then.
 */
using System;
using System.Windows.Forms;
using GsmLib;

namespace QUAROVIA
{
    /// <summary>
    /// Packing station: scan an order, scan or confirm its articles, close it with the carrier's
    /// label. The work is done by Expedition.
    /// </summary>
    public class F_Expedition : System.Windows.Forms.Form
    {
        #region Membres
        /// <summary>
        /// Handle supplied by Set and passed unchanged to every Expedition call; this form never
        /// opens or closes it itself.
        /// </summary>
        private LibGSM m_GSM;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxRefCommande;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxBarcode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListBox listBoxContent;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.GroupBox groupBoxTransporteur;
        private System.Windows.Forms.RadioButton radioButtonDPD;
        private System.Windows.Forms.RadioButton radioButtonColissimo;
        private System.Windows.Forms.RadioButton radioButtonFranceExpress;
        private System.Windows.Forms.RadioButton radioButtonGeodis;
        private System.Windows.Forms.RadioButton radioButtonNothing;
        private System.Windows.Forms.CheckBox checkBoxPalette;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button buttonMoins;
        private System.Windows.Forms.Label labelNbEtiquette;
        private System.Windows.Forms.Button buttonPlus;
        private System.Windows.Forms.Button buttonManual;
        private System.Windows.Forms.Button buttonPhoto;
        private System.Windows.Forms.Button buttonFinish;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Button buttonUnknowBarcode;
        private System.Windows.Forms.Label labelError;
        private System.Windows.Forms.Label labelSucess;
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region Constructeurs/Destructeurs
        public F_Expedition() { this.InitializeComponent(); }
        protected override void Dispose( bool disposing ) { if( disposing && components != null ) components.Dispose(); base.Dispose( disposing ); }
        #endregion
        #region Fonctions
        public void Set(LibGSM GSM) { m_GSM = GSM; }
        private void textBoxRefCommande_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the Enter key triggers the lookup, so characters typed or sent by a scanner
            // before it just build up the reference text.
            if (e.KeyChar == (char)ConsoleKey.Enter)
                Expedition.RefCommandeKeyPress(this, m_GSM, listBoxContent, textBoxRefCommande, labelError, labelSucess, listBox1, textBoxBarcode, radioButtonDPD.Checked, radioButtonColissimo.Checked, radioButtonFranceExpress.Checked, radioButtonGeodis.Checked, checkBoxPalette, labelNbEtiquette, radioButtonNothing.Checked);
        }
        private void textBoxBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)ConsoleKey.Enter)
                Expedition.Barcode(m_GSM, textBoxBarcode.Text, textBoxBarcode, listBoxContent, listBox1, textBoxRefCommande);
        }
        private void buttonManual_Click(object sender, EventArgs e) { Expedition.Manual(listBoxContent, labelError, listBox1, textBoxRefCommande, textBoxBarcode, m_GSM); }
        private void buttonPhoto_Click(object sender, EventArgs e) { Expedition.ShowPhoto(m_GSM, listBoxContent); }
        private void buttonFinish_Click(object sender, EventArgs e)
        {
            // The five carrier radio buttons share one group box, so at most one of these flags is
            // true, and DPD is the one checked when the form opens.
            Expedition.Finish(m_GSM, this, listBox1, labelError, listBoxContent, textBoxRefCommande, labelSucess, textBoxBarcode, radioButtonDPD.Checked, radioButtonColissimo.Checked, radioButtonFranceExpress.Checked, radioButtonGeodis.Checked, checkBoxPalette, labelNbEtiquette, radioButtonNothing.Checked);
        }
        private void buttonReset_Click(object sender, EventArgs e) { Expedition.Reset(listBoxContent, listBox1, textBoxRefCommande, labelError, labelSucess); }
        private void buttonUnknowBarcode_Click(object sender, EventArgs e) { Expedition.UnknowBarcode(); }
        private void buttonPlus_Click(object sender, EventArgs e) { labelNbEtiquette.Text = (SoltiLib.Tools.ConvToInt(labelNbEtiquette.Text) + 1).ToString(); }
        /// <summary>
        /// The count never goes below 1 through this button: at 1 the click does nothing, and at 3
        /// it becomes 2.
        /// </summary>
        private void buttonMoins_Click(object sender, EventArgs e) { if (SoltiLib.Tools.ConvToInt(labelNbEtiquette.Text) > 1) labelNbEtiquette.Text = (SoltiLib.Tools.ConvToInt(labelNbEtiquette.Text) - 1).ToString(); }
        #endregion
        #region WindowsControleGenerated
        /// <summary>
        /// Besides the buttons, double-clicking an entry of listBoxContent runs the same handler as
        /// the photo button, and the label count starts at 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxRefCommande = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxBarcode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.listBoxContent = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.groupBoxTransporteur = new System.Windows.Forms.GroupBox();
            this.radioButtonDPD = new System.Windows.Forms.RadioButton();
            this.radioButtonColissimo = new System.Windows.Forms.RadioButton();
            this.radioButtonFranceExpress = new System.Windows.Forms.RadioButton();
            this.radioButtonGeodis = new System.Windows.Forms.RadioButton();
            this.radioButtonNothing = new System.Windows.Forms.RadioButton();
            this.checkBoxPalette = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.buttonMoins = new System.Windows.Forms.Button();
            this.labelNbEtiquette = new System.Windows.Forms.Label();
            this.buttonPlus = new System.Windows.Forms.Button();
            this.buttonManual = new System.Windows.Forms.Button();
            this.buttonPhoto = new System.Windows.Forms.Button();
            this.buttonFinish = new System.Windows.Forms.Button();
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonUnknowBarcode = new System.Windows.Forms.Button();
            this.labelError = new System.Windows.Forms.Label();
            this.labelSucess = new System.Windows.Forms.Label();
            this.groupBoxTransporteur.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 12, 12 );
            this.label1.Text = "Ordine";
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            // 
            // textBoxRefCommande
            // 
            this.textBoxRefCommande.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14F );
            this.textBoxRefCommande.Location = new System.Drawing.Point( 12, 32 );
            this.textBoxRefCommande.Size = new System.Drawing.Size( 300, 29 );
            this.textBoxRefCommande.Name = "textBoxRefCommande";
            this.textBoxRefCommande.TabIndex = 1;
            this.textBoxRefCommande.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.textBoxRefCommande_KeyPress );
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 330, 12 );
            this.label2.Text = "Codice a barre";
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            // 
            // textBoxBarcode
            // 
            this.textBoxBarcode.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14F );
            this.textBoxBarcode.Location = new System.Drawing.Point( 330, 32 );
            this.textBoxBarcode.Size = new System.Drawing.Size( 300, 29 );
            this.textBoxBarcode.Name = "textBoxBarcode";
            this.textBoxBarcode.TabIndex = 3;
            this.textBoxBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.textBoxBarcode_KeyPress );
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point( 12, 75 );
            this.label3.Text = "Articoli da preparare";
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            // 
            // listBoxContent
            // 
            this.listBoxContent.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14F );
            this.listBoxContent.Location = new System.Drawing.Point( 12, 95 );
            this.listBoxContent.Size = new System.Drawing.Size( 300, 340 );
            this.listBoxContent.Name = "listBoxContent";
            this.listBoxContent.TabIndex = 5;
            this.listBoxContent.DoubleClick += new System.EventHandler( this.buttonPhoto_Click );
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point( 330, 75 );
            this.label4.Text = "Articoli preparati";
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            // 
            // listBox1
            // 
            this.listBox1.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14F );
            this.listBox1.Location = new System.Drawing.Point( 330, 95 );
            this.listBox1.Size = new System.Drawing.Size( 300, 340 );
            this.listBox1.Name = "listBox1";
            this.listBox1.TabIndex = 7;
            // 
            // groupBoxTransporteur
            // 
            this.groupBoxTransporteur.Location = new System.Drawing.Point( 650, 12 );
            this.groupBoxTransporteur.Size = new System.Drawing.Size( 230, 190 );
            this.groupBoxTransporteur.Text = "Corriere";
            this.groupBoxTransporteur.Name = "groupBoxTransporteur";
            this.groupBoxTransporteur.TabIndex = 8;
            // 
            // radioButtonDPD
            // 
            this.radioButtonDPD.Checked = true;
            this.radioButtonDPD.AutoSize = true;
            this.radioButtonDPD.Location = new System.Drawing.Point( 12, 25 );
            this.radioButtonDPD.Text = "DPD";
            this.radioButtonDPD.Name = "radioButtonDPD";
            this.radioButtonDPD.TabIndex = 9;
            // 
            // radioButtonColissimo
            // 
            this.radioButtonColissimo.AutoSize = true;
            this.radioButtonColissimo.Location = new System.Drawing.Point( 12, 57 );
            this.radioButtonColissimo.Text = "Colissimo";
            this.radioButtonColissimo.Name = "radioButtonColissimo";
            this.radioButtonColissimo.TabIndex = 10;
            // 
            // radioButtonFranceExpress
            // 
            this.radioButtonFranceExpress.AutoSize = true;
            this.radioButtonFranceExpress.Location = new System.Drawing.Point( 12, 89 );
            this.radioButtonFranceExpress.Text = "France Express";
            this.radioButtonFranceExpress.Name = "radioButtonFranceExpress";
            this.radioButtonFranceExpress.TabIndex = 11;
            // 
            // radioButtonGeodis
            // 
            this.radioButtonGeodis.AutoSize = true;
            this.radioButtonGeodis.Location = new System.Drawing.Point( 12, 121 );
            this.radioButtonGeodis.Text = "Geodis";
            this.radioButtonGeodis.Name = "radioButtonGeodis";
            this.radioButtonGeodis.TabIndex = 12;
            // 
            // radioButtonNothing
            // 
            this.radioButtonNothing.AutoSize = true;
            this.radioButtonNothing.Location = new System.Drawing.Point( 12, 153 );
            this.radioButtonNothing.Text = "Nessuna etichetta";
            this.radioButtonNothing.Name = "radioButtonNothing";
            this.radioButtonNothing.TabIndex = 13;
            // 
            // checkBoxPalette
            // 
            this.checkBoxPalette.AutoSize = true;
            this.checkBoxPalette.Location = new System.Drawing.Point( 662, 215 );
            this.checkBoxPalette.Text = "Pallet";
            this.checkBoxPalette.Name = "checkBoxPalette";
            this.checkBoxPalette.TabIndex = 14;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point( 662, 250 );
            this.label5.Text = "Etichette";
            this.label5.Name = "label5";
            this.label5.TabIndex = 15;
            // 
            // buttonMoins
            // 
            this.buttonMoins.Location = new System.Drawing.Point( 740, 244 );
            this.buttonMoins.Size = new System.Drawing.Size( 35, 30 );
            this.buttonMoins.Text = "-";
            this.buttonMoins.Name = "buttonMoins";
            this.buttonMoins.TabIndex = 16;
            this.buttonMoins.Click += new System.EventHandler( this.buttonMoins_Click );
            // 
            // labelNbEtiquette
            // 
            this.labelNbEtiquette.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14F );
            this.labelNbEtiquette.Location = new System.Drawing.Point( 780, 246 );
            this.labelNbEtiquette.Size = new System.Drawing.Size( 50, 26 );
            this.labelNbEtiquette.Text = "1";
            this.labelNbEtiquette.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelNbEtiquette.Name = "labelNbEtiquette";
            this.labelNbEtiquette.TabIndex = 17;
            // 
            // buttonPlus
            // 
            this.buttonPlus.Location = new System.Drawing.Point( 835, 244 );
            this.buttonPlus.Size = new System.Drawing.Size( 35, 30 );
            this.buttonPlus.Text = "+";
            this.buttonPlus.Name = "buttonPlus";
            this.buttonPlus.TabIndex = 18;
            this.buttonPlus.Click += new System.EventHandler( this.buttonPlus_Click );
            // 
            // buttonManual
            // 
            this.buttonManual.Location = new System.Drawing.Point( 650, 290 );
            this.buttonManual.Size = new System.Drawing.Size( 230, 40 );
            this.buttonManual.Text = "Manuale";
            this.buttonManual.UseVisualStyleBackColor = true;
            this.buttonManual.Name = "buttonManual";
            this.buttonManual.TabIndex = 19;
            this.buttonManual.Click += new System.EventHandler( this.buttonManual_Click );
            // 
            // buttonPhoto
            // 
            this.buttonPhoto.Location = new System.Drawing.Point( 650, 336 );
            this.buttonPhoto.Size = new System.Drawing.Size( 230, 40 );
            this.buttonPhoto.Text = "Foto";
            this.buttonPhoto.UseVisualStyleBackColor = true;
            this.buttonPhoto.Name = "buttonPhoto";
            this.buttonPhoto.TabIndex = 20;
            this.buttonPhoto.Click += new System.EventHandler( this.buttonPhoto_Click );
            // 
            // buttonFinish
            // 
            this.buttonFinish.Location = new System.Drawing.Point( 650, 382 );
            this.buttonFinish.Size = new System.Drawing.Size( 230, 40 );
            this.buttonFinish.Text = "Chiudi ordine";
            this.buttonFinish.UseVisualStyleBackColor = true;
            this.buttonFinish.Name = "buttonFinish";
            this.buttonFinish.TabIndex = 21;
            this.buttonFinish.Click += new System.EventHandler( this.buttonFinish_Click );
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point( 650, 428 );
            this.buttonReset.Size = new System.Drawing.Size( 230, 40 );
            this.buttonReset.Text = "Reset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.TabIndex = 22;
            this.buttonReset.Click += new System.EventHandler( this.buttonReset_Click );
            // 
            // buttonUnknowBarcode
            // 
            this.buttonUnknowBarcode.Location = new System.Drawing.Point( 650, 474 );
            this.buttonUnknowBarcode.Size = new System.Drawing.Size( 230, 40 );
            this.buttonUnknowBarcode.Text = "Codici sconosciuti";
            this.buttonUnknowBarcode.UseVisualStyleBackColor = true;
            this.buttonUnknowBarcode.Name = "buttonUnknowBarcode";
            this.buttonUnknowBarcode.TabIndex = 23;
            this.buttonUnknowBarcode.Click += new System.EventHandler( this.buttonUnknowBarcode_Click );
            // 
            // labelError
            // 
            this.labelError.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14F );
            this.labelError.ForeColor = System.Drawing.Color.Red;
            this.labelError.Location = new System.Drawing.Point( 12, 530 );
            this.labelError.Size = new System.Drawing.Size( 868, 30 );
            this.labelError.Name = "labelError";
            this.labelError.TabIndex = 24;
            // 
            // labelSucess
            // 
            this.labelSucess.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14F );
            this.labelSucess.ForeColor = System.Drawing.Color.Green;
            this.labelSucess.Location = new System.Drawing.Point( 12, 565 );
            this.labelSucess.Size = new System.Drawing.Size( 868, 30 );
            this.labelSucess.Name = "labelSucess";
            this.labelSucess.TabIndex = 25;
            this.groupBoxTransporteur.Controls.Add( this.radioButtonDPD );
            this.groupBoxTransporteur.Controls.Add( this.radioButtonColissimo );
            this.groupBoxTransporteur.Controls.Add( this.radioButtonFranceExpress );
            this.groupBoxTransporteur.Controls.Add( this.radioButtonGeodis );
            this.groupBoxTransporteur.Controls.Add( this.radioButtonNothing );
            // 
            // F_Expedition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 8F, 16F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 892, 605 );
            this.Controls.Add( this.labelSucess );
            this.Controls.Add( this.labelError );
            this.Controls.Add( this.buttonUnknowBarcode );
            this.Controls.Add( this.buttonReset );
            this.Controls.Add( this.buttonFinish );
            this.Controls.Add( this.buttonPhoto );
            this.Controls.Add( this.buttonManual );
            this.Controls.Add( this.buttonPlus );
            this.Controls.Add( this.labelNbEtiquette );
            this.Controls.Add( this.buttonMoins );
            this.Controls.Add( this.label5 );
            this.Controls.Add( this.checkBoxPalette );
            this.Controls.Add( this.groupBoxTransporteur );
            this.Controls.Add( this.listBox1 );
            this.Controls.Add( this.label4 );
            this.Controls.Add( this.listBoxContent );
            this.Controls.Add( this.label3 );
            this.Controls.Add( this.textBoxBarcode );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.textBoxRefCommande );
            this.Controls.Add( this.label1 );
            this.Name = "F_Expedition";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Spedizione";
            this.groupBoxTransporteur.ResumeLayout( false );
            this.groupBoxTransporteur.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();

        }
        #endregion
    }
}
