namespace QUAROVIA
{
    partial class _MAIN_FORM
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxSearchReference = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxSearchRefCommande = new System.Windows.Forms.TextBox();
            this.buttonCmdLine = new System.Windows.Forms.Button();
            this.buttonPrintMyCmd = new System.Windows.Forms.Button();
            this.buttonSpecifiCmd = new System.Windows.Forms.Button();
            this.buttonInput = new System.Windows.Forms.Button();
            this.buttonOutput = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxSearchNotes = new System.Windows.Forms.TextBox();
            this.buttonImportExpediteur = new System.Windows.Forms.Button();
            this.dateTimePickerNbrColisExpediteur = new System.Windows.Forms.DateTimePicker();
            this.buttonNbrColisExpediteur = new System.Windows.Forms.Button();
            this.buttonBusinessDays = new System.Windows.Forms.Button();
            this.labelCmdRetard = new System.Windows.Forms.Label();
            this.labelCmdPasEnvoye = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxScanEAN = new System.Windows.Forms.TextBox();
            this.buttonCancelCmd = new System.Windows.Forms.Button();
            this.buttonManual = new System.Windows.Forms.Button();
            this.buttonInProgress = new System.Windows.Forms.Button();
            this.buttonMoyenne = new System.Windows.Forms.Button();
            this.buttonPartiellementDispo = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageCmd = new System.Windows.Forms.TabPage();
            this.tabPagePrepare = new System.Windows.Forms.TabPage();
            this.labelResult = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxPrepare = new System.Windows.Forms.TextBox();
            this.tabPageScan = new System.Windows.Forms.TabPage();
            this.labelSupplier = new System.Windows.Forms.Label();
            this.labelCodeAurelia = new System.Windows.Forms.Label();
            this.textBoxScan = new System.Windows.Forms.TextBox();
            this.tabPageEtiquettage = new System.Windows.Forms.TabPage();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxScanEtiquettage = new System.Windows.Forms.TextBox();
            this.labelResultEtiquettage = new System.Windows.Forms.Label();
            this.tabPageEtiquetteCommande = new System.Windows.Forms.TabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.textBoxUrl = new System.Windows.Forms.TextBox();
            this.tabPageRecepSupplier = new System.Windows.Forms.TabPage();
            this.labelDate = new System.Windows.Forms.Label();
            this.buttonPoliplast = new System.Windows.Forms.Button();
            this.buttonPRASCO = new System.Windows.Forms.Button();
            this.buttonRicam = new System.Windows.Forms.Button();
            this.buttonDra = new System.Windows.Forms.Button();
            this.dataGridViewRecep = new System.Windows.Forms.DataGridView();
            this.buttonSeeRecepArchive = new System.Windows.Forms.Button();
            this.dateTimePickerRecepArchive = new System.Windows.Forms.DateTimePicker();
            this.buttonEurostamp = new System.Windows.Forms.Button();
            this.buttonRecepSupplierManual = new System.Windows.Forms.Button();
            this.buttonRefreshDGVRecepSupplier = new System.Windows.Forms.Button();
            this.buttonISAM = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxSearchRef4RecepSupplier = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxSearchCodeRecepSupplier = new System.Windows.Forms.TextBox();
            this.tabPageEDT = new System.Windows.Forms.TabPage();
            this.buttonAddSalarie = new System.Windows.Forms.Button();
            this.textBoxSalarie = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.listBoxSalarie = new System.Windows.Forms.ListBox();
            this.buttonDisplay = new System.Windows.Forms.Button();
            this.buttonValidDemande = new System.Windows.Forms.Button();
            this.comboBoxDemande = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.comboBoxYear = new System.Windows.Forms.ComboBox();
            this.dataGridViewDemande = new System.Windows.Forms.DataGridView();
            this.dataGridViewEDT = new System.Windows.Forms.DataGridView();
            this.buttonAddDemande = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tabPageAvisSuiviCmd = new System.Windows.Forms.TabPage();
            this.dataGridViewSuiviCmd = new System.Windows.Forms.DataGridView();
            this.labelCountAvisNegatif = new System.Windows.Forms.Label();
            this.labelCountAvisPositif = new System.Windows.Forms.Label();
            this.buttonAvisNegatif = new System.Windows.Forms.Button();
            this.buttonAvisPositif = new System.Windows.Forms.Button();
            this.buttonRefreshAvis = new System.Windows.Forms.Button();
            this.textBoxEAN = new System.Windows.Forms.TextBox();
            this.buttonReportTomorow = new System.Windows.Forms.Button();
            this.buttonDeleteAvis = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.panelSAV = new System.Windows.Forms.Panel();
            this.dataGridViewSAV = new System.Windows.Forms.DataGridView();
            this.textBoxRefCmdSav = new System.Windows.Forms.TextBox();
            this.tabPageTools = new System.Windows.Forms.TabPage();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPageOutils = new System.Windows.Forms.TabPage();
            this.buttonLaunchGSM = new System.Windows.Forms.Button();
            this.buttonUpdateISAM = new System.Windows.Forms.Button();
            this.buttonUpdatePrasco = new System.Windows.Forms.Button();
            this.buttonNbrVisiteSuiviCmd = new System.Windows.Forms.Button();
            this.buttonResetCmdSAV = new System.Windows.Forms.Button();
            this.comboBoxSAV = new System.Windows.Forms.ComboBox();
            this.buttonAddSAV = new System.Windows.Forms.Button();
            this.panelRbSAV = new System.Windows.Forms.Panel();
            this.dataGridViewSavStatut = new System.Windows.Forms.DataGridView();
            this.label18 = new System.Windows.Forms.Label();
            this.comboBoxInterlocuteurSAV = new System.Windows.Forms.ComboBox();
            this.buttonRefreshNbAppelToday = new System.Windows.Forms.Button();
            this.labelNbAppelToday = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelCount = new System.Windows.Forms.Label();
            this.textBoxNoteSAV = new System.Windows.Forms.TextBox();
            this.tabPageTMS = new System.Windows.Forms.TabPage();
            this.tabPageToolsSav = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.comboBoxChoiceSav = new System.Windows.Forms.ComboBox();
            this.buttonAddSavToBDD = new System.Windows.Forms.Button();
            this.textBoxChoiceSav = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.buttonAddInterlocuteurSAV = new System.Windows.Forms.Button();
            this.textBoxInterlocuteurSAV = new System.Windows.Forms.TextBox();
            this.buttonEndSAV = new System.Windows.Forms.Button();
            this.buttonTestApiVanWezel = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.buttonNbrOfScan = new System.Windows.Forms.Button();
            this.labelNbrOfScan = new System.Windows.Forms.Label();
            this.buttonUpdateOrderQty = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.checkBoxNoFileRecepSupplier = new System.Windows.Forms.CheckBox();
            this.buttonPrintComplete = new System.Windows.Forms.Button();
            this.buttonStatistiques = new System.Windows.Forms.Button();
            this.buttonImportMelchioniRecepSupplier = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.textBoxScanRefPrintLabel = new System.Windows.Forms.TextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.buttontestImportOxatis = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.dateTimePickerOxatisEnd = new System.Windows.Forms.DateTimePicker();
            this.label16 = new System.Windows.Forms.Label();
            this.dateTimePickerOxatisStart = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerOxatisTimeEnd = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerOxatisTimeStart = new System.Windows.Forms.DateTimePicker();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.dateTimePickerNewDateTomorrow = new System.Windows.Forms.DateTimePicker();
            this.buttonCancelQtyReserved = new System.Windows.Forms.Button();
            this.buttonPrintOrderImport = new System.Windows.Forms.Button();
            this.buttonLoadFromAPI = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.textBoxSearchRefCmdTransporteur = new System.Windows.Forms.TextBox();
            this.DGV_Transporteur = new System.Windows.Forms.DataGridView();
            this.buttonDeleteTrackingNumber = new System.Windows.Forms.Button();
            this.buttonRefreshTransporteur = new System.Windows.Forms.Button();
            this.buttonNbColisExpedieTransporteur = new System.Windows.Forms.Button();
            this.dateTimePickerTransporteur = new System.Windows.Forms.DateTimePicker();
            this.buttonAutoOrder = new System.Windows.Forms.Button();
            this.tabPageDashboard = new System.Windows.Forms.TabPage();
            this.label30 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.button9 = new System.Windows.Forms.Button();
            this.label33 = new System.Windows.Forms.Label();
            this.button11 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.button14 = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.tabPageArchive = new System.Windows.Forms.TabPage();
            this.label34 = new System.Windows.Forms.Label();
            this.textBoxSearchRefCmdArchive = new System.Windows.Forms.TextBox();
            this.DGV_Archive = new System.Windows.Forms.DataGridView();
            this.buttonRefreshArchive = new System.Windows.Forms.Button();
            this.buttonUpdatePrascoRome = new System.Windows.Forms.Button();
            this.buttonCancelArchive = new System.Windows.Forms.Button();
            this.label35 = new System.Windows.Forms.Label();
            this.textBoxSearchProduitArchive = new System.Windows.Forms.TextBox();
            this.buttonSendToArchive = new System.Windows.Forms.Button();
            this.buttoSplitCmd = new System.Windows.Forms.Button();
            this.button2ExpeArchive = new System.Windows.Forms.Button();
            this.buttonGather = new System.Windows.Forms.Button();
            this.buttonBlocked = new System.Windows.Forms.Button();
            this.buttonArticles = new System.Windows.Forms.Button();
            this.buttonOrderStatutPret = new System.Windows.Forms.Button();
            this.buttonLoadPicking = new System.Windows.Forms.Button();
            this.buttonImportFile = new System.Windows.Forms.Button();
            this.buttonExpedition = new System.Windows.Forms.Button();
            this.buttonOpenScan = new System.Windows.Forms.Button();
            this.buttonOpenEDT = new System.Windows.Forms.Button();
            this.buttonOpenRecepSupplier = new System.Windows.Forms.Button();
            this.buttonDeleteSendOrder1Month = new System.Windows.Forms.Button();
            this.buttonPurgeHistorique = new System.Windows.Forms.Button();
            this.dateTimePickerReset = new System.Windows.Forms.DateTimePicker();
            this.buttonResetData = new System.Windows.Forms.Button();
            this.buttonBordereauDPD = new System.Windows.Forms.Button();
            this.buttonBordereauColissimo = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPageCmd.SuspendLayout();
            this.tabPagePrepare.SuspendLayout();
            this.tabPageScan.SuspendLayout();
            this.tabPageEtiquettage.SuspendLayout();
            this.tabPageEtiquetteCommande.SuspendLayout();
            this.tabPageRecepSupplier.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tabPageEDT.SuspendLayout();
            this.tabPageAvisSuiviCmd.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panelSAV.SuspendLayout();
            this.panelRbSAV.SuspendLayout();
            this.tabPageTools.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPageOutils.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tabPageToolsSav.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPageTMS.SuspendLayout();
            this.tabPageDashboard.SuspendLayout();
            this.tabPageArchive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRecep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEDT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDemande)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSuiviCmd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSAV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSavStatut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Transporteur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Archive)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageCmd);
            this.tabControl1.Controls.Add(this.tabPagePrepare);
            this.tabControl1.Controls.Add(this.tabPageScan);
            this.tabControl1.Controls.Add(this.tabPageEtiquettage);
            this.tabControl1.Controls.Add(this.tabPageEtiquetteCommande);
            this.tabControl1.Controls.Add(this.tabPageRecepSupplier);
            this.tabControl1.Controls.Add(this.tabPageEDT);
            this.tabControl1.Controls.Add(this.tabPageAvisSuiviCmd);
            this.tabControl1.Controls.Add(this.tabPageTools);
            this.tabControl1.Controls.Add(this.tabPageTMS);
            this.tabControl1.Controls.Add(this.tabPageDashboard);
            this.tabControl1.Controls.Add(this.tabPageArchive);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1360, 850);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageCmd
            // 
            this.tabPageCmd.Controls.Add(this.label1);
            this.tabPageCmd.Controls.Add(this.textBoxSearchReference);
            this.tabPageCmd.Controls.Add(this.label2);
            this.tabPageCmd.Controls.Add(this.textBoxSearchRefCommande);
            this.tabPageCmd.Controls.Add(this.label3);
            this.tabPageCmd.Controls.Add(this.textBoxSearchNotes);
            this.tabPageCmd.Controls.Add(this.label4);
            this.tabPageCmd.Controls.Add(this.textBoxScanEAN);
            this.tabPageCmd.Controls.Add(this.dataGridView1);
            this.tabPageCmd.Controls.Add(this.labelCmdRetard);
            this.tabPageCmd.Controls.Add(this.labelCmdPasEnvoye);
            this.tabPageCmd.Controls.Add(this.buttonRefresh);
            this.tabPageCmd.Controls.Add(this.buttonImportFile);
            this.tabPageCmd.Controls.Add(this.buttonLoadFromAPI);
            this.tabPageCmd.Controls.Add(this.buttonInProgress);
            this.tabPageCmd.Controls.Add(this.buttonBusinessDays);
            this.tabPageCmd.Controls.Add(this.buttonCmdLine);
            this.tabPageCmd.Controls.Add(this.buttonOrderStatutPret);
            this.tabPageCmd.Controls.Add(this.buttonSpecifiCmd);
            this.tabPageCmd.Controls.Add(this.buttonAutoOrder);
            this.tabPageCmd.Controls.Add(this.buttonUpdateOrderQty);
            this.tabPageCmd.Controls.Add(this.buttonCancelQtyReserved);
            this.tabPageCmd.Controls.Add(this.buttonLoadPicking);
            this.tabPageCmd.Controls.Add(this.buttonMoyenne);
            this.tabPageCmd.Controls.Add(this.buttonArticles);
            this.tabPageCmd.Controls.Add(this.buttonPrintMyCmd);
            this.tabPageCmd.Controls.Add(this.buttonPrintOrderImport);
            this.tabPageCmd.Controls.Add(this.buttonPrintComplete);
            this.tabPageCmd.Controls.Add(this.buttonManual);
            this.tabPageCmd.Controls.Add(this.buttonPartiellementDispo);
            this.tabPageCmd.Controls.Add(this.buttonBlocked);
            this.tabPageCmd.Controls.Add(this.buttonCancelCmd);
            this.tabPageCmd.Controls.Add(this.buttoSplitCmd);
            this.tabPageCmd.Controls.Add(this.buttonGather);
            this.tabPageCmd.Controls.Add(this.buttonSendToArchive);
            this.tabPageCmd.Controls.Add(this.buttonInput);
            this.tabPageCmd.Controls.Add(this.buttonOutput);
            this.tabPageCmd.Controls.Add(this.buttonImportExpediteur);
            this.tabPageCmd.Controls.Add(this.dateTimePickerNbrColisExpediteur);
            this.tabPageCmd.Controls.Add(this.buttonNbrColisExpediteur);
            this.tabPageCmd.Location = new System.Drawing.Point(4, 22);
            this.tabPageCmd.Name = "tabPageCmd";
            this.tabPageCmd.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCmd.Size = new System.Drawing.Size(1352, 824);
            this.tabPageCmd.Text = "Commandes";
            this.tabPageCmd.UseVisualStyleBackColor = true;
            this.tabPageCmd.Click += new System.EventHandler(this.tabPageCmd_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 13);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Réf. produit :";
            // 
            // textBoxSearchReference
            // 
            this.textBoxSearchReference.Location = new System.Drawing.Point(106, 10);
            this.textBoxSearchReference.Name = "textBoxSearchReference";
            this.textBoxSearchReference.Size = new System.Drawing.Size(130, 20);
            this.textBoxSearchReference.TabIndex = 1;
            this.textBoxSearchReference.TextChanged += new System.EventHandler(this.textBoxSearchReference_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(250, 13);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "N° commande :";
            // 
            // textBoxSearchRefCommande
            // 
            this.textBoxSearchRefCommande.Location = new System.Drawing.Point(341, 10);
            this.textBoxSearchRefCommande.Name = "textBoxSearchRefCommande";
            this.textBoxSearchRefCommande.Size = new System.Drawing.Size(130, 20);
            this.textBoxSearchRefCommande.TabIndex = 3;
            this.textBoxSearchRefCommande.TextChanged += new System.EventHandler(this.textBoxSearchRefCommande_TextChanged);
            this.textBoxSearchRefCommande.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxSearchRefCommande_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(485, 13);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "Notes :";
            // 
            // textBoxSearchNotes
            // 
            this.textBoxSearchNotes.Location = new System.Drawing.Point(536, 10);
            this.textBoxSearchNotes.Name = "textBoxSearchNotes";
            this.textBoxSearchNotes.Size = new System.Drawing.Size(130, 20);
            this.textBoxSearchNotes.TabIndex = 5;
            this.textBoxSearchNotes.TextChanged += new System.EventHandler(this.textBoxSearchNotes_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(680, 13);
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "Scan EAN :";
            // 
            // textBoxScanEAN
            // 
            this.textBoxScanEAN.Location = new System.Drawing.Point(751, 10);
            this.textBoxScanEAN.Name = "textBoxScanEAN";
            this.textBoxScanEAN.Size = new System.Drawing.Size(150, 20);
            this.textBoxScanEAN.TabIndex = 7;
            this.textBoxScanEAN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxScanEAN_KeyPress);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(8, 40);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(984, 776);
            this.dataGridView1.TabIndex = 8;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick_1);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseClick_1);
            // 
            // labelCmdRetard
            // 
            this.labelCmdRetard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCmdRetard.AutoSize = true;
            this.labelCmdRetard.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCmdRetard.ForeColor = System.Drawing.Color.Red;
            this.labelCmdRetard.Location = new System.Drawing.Point(1000, 13);
            this.labelCmdRetard.Name = "labelCmdRetard";
            this.labelCmdRetard.TabIndex = 9;
            this.labelCmdRetard.Text = "";
            // 
            // labelCmdPasEnvoye
            // 
            this.labelCmdPasEnvoye.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCmdPasEnvoye.AutoSize = true;
            this.labelCmdPasEnvoye.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCmdPasEnvoye.ForeColor = System.Drawing.Color.DarkBlue;
            this.labelCmdPasEnvoye.Location = new System.Drawing.Point(1176, 13);
            this.labelCmdPasEnvoye.Name = "labelCmdPasEnvoye";
            this.labelCmdPasEnvoye.TabIndex = 10;
            this.labelCmdPasEnvoye.Text = "";
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRefresh.Location = new System.Drawing.Point(1000, 40);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(168, 30);
            this.buttonRefresh.TabIndex = 11;
            this.buttonRefresh.Text = "Rafraîchir";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // buttonImportFile
            // 
            this.buttonImportFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonImportFile.Location = new System.Drawing.Point(1000, 74);
            this.buttonImportFile.Name = "buttonImportFile";
            this.buttonImportFile.Size = new System.Drawing.Size(168, 30);
            this.buttonImportFile.TabIndex = 12;
            this.buttonImportFile.Text = "Importer un fichier";
            this.buttonImportFile.UseVisualStyleBackColor = true;
            this.buttonImportFile.Click += new System.EventHandler(this.buttonImportFile_Click);
            // 
            // buttonLoadFromAPI
            // 
            this.buttonLoadFromAPI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLoadFromAPI.Location = new System.Drawing.Point(1000, 108);
            this.buttonLoadFromAPI.Name = "buttonLoadFromAPI";
            this.buttonLoadFromAPI.Size = new System.Drawing.Size(168, 30);
            this.buttonLoadFromAPI.TabIndex = 13;
            this.buttonLoadFromAPI.Text = "Import API Oxatis";
            this.buttonLoadFromAPI.UseVisualStyleBackColor = true;
            this.buttonLoadFromAPI.Click += new System.EventHandler(this.buttonLoadFromAPI_Click);
            // 
            // buttonInProgress
            // 
            this.buttonInProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonInProgress.Location = new System.Drawing.Point(1000, 142);
            this.buttonInProgress.Name = "buttonInProgress";
            this.buttonInProgress.Size = new System.Drawing.Size(168, 30);
            this.buttonInProgress.TabIndex = 14;
            this.buttonInProgress.Text = "Commandes en cours";
            this.buttonInProgress.UseVisualStyleBackColor = true;
            this.buttonInProgress.Click += new System.EventHandler(this.buttonInProgress_Click);
            // 
            // buttonBusinessDays
            // 
            this.buttonBusinessDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBusinessDays.Location = new System.Drawing.Point(1000, 176);
            this.buttonBusinessDays.Name = "buttonBusinessDays";
            this.buttonBusinessDays.Size = new System.Drawing.Size(168, 30);
            this.buttonBusinessDays.TabIndex = 15;
            this.buttonBusinessDays.Text = "Commandes en retard";
            this.buttonBusinessDays.UseVisualStyleBackColor = true;
            this.buttonBusinessDays.Click += new System.EventHandler(this.buttonBusinessDays_Click);
            // 
            // buttonCmdLine
            // 
            this.buttonCmdLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCmdLine.Location = new System.Drawing.Point(1000, 210);
            this.buttonCmdLine.Name = "buttonCmdLine";
            this.buttonCmdLine.Size = new System.Drawing.Size(168, 30);
            this.buttonCmdLine.TabIndex = 16;
            this.buttonCmdLine.Text = "Commander";
            this.buttonCmdLine.UseVisualStyleBackColor = true;
            this.buttonCmdLine.Click += new System.EventHandler(this.buttonCmdLine_Click);
            // 
            // buttonOrderStatutPret
            // 
            this.buttonOrderStatutPret.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOrderStatutPret.Location = new System.Drawing.Point(1000, 244);
            this.buttonOrderStatutPret.Name = "buttonOrderStatutPret";
            this.buttonOrderStatutPret.Size = new System.Drawing.Size(168, 30);
            this.buttonOrderStatutPret.TabIndex = 17;
            this.buttonOrderStatutPret.Text = "Commander les « Prêt »";
            this.buttonOrderStatutPret.UseVisualStyleBackColor = true;
            this.buttonOrderStatutPret.Click += new System.EventHandler(this.buttonOrderStatutPret_Click);
            // 
            // buttonSpecifiCmd
            // 
            this.buttonSpecifiCmd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSpecifiCmd.Location = new System.Drawing.Point(1000, 278);
            this.buttonSpecifiCmd.Name = "buttonSpecifiCmd";
            this.buttonSpecifiCmd.Size = new System.Drawing.Size(168, 30);
            this.buttonSpecifiCmd.TabIndex = 18;
            this.buttonSpecifiCmd.Text = "Commande spécifique";
            this.buttonSpecifiCmd.UseVisualStyleBackColor = true;
            this.buttonSpecifiCmd.Click += new System.EventHandler(this.buttonSpecifiCmd_Click);
            // 
            // buttonAutoOrder
            // 
            this.buttonAutoOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAutoOrder.Location = new System.Drawing.Point(1000, 312);
            this.buttonAutoOrder.Name = "buttonAutoOrder";
            this.buttonAutoOrder.Size = new System.Drawing.Size(168, 30);
            this.buttonAutoOrder.TabIndex = 19;
            this.buttonAutoOrder.Text = "Réappro. fournisseurs";
            this.buttonAutoOrder.UseVisualStyleBackColor = true;
            this.buttonAutoOrder.Click += new System.EventHandler(this.buttonAutoOrder_Click);
            // 
            // buttonUpdateOrderQty
            // 
            this.buttonUpdateOrderQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonUpdateOrderQty.Location = new System.Drawing.Point(1000, 346);
            this.buttonUpdateOrderQty.Name = "buttonUpdateOrderQty";
            this.buttonUpdateOrderQty.Size = new System.Drawing.Size(168, 30);
            this.buttonUpdateOrderQty.TabIndex = 20;
            this.buttonUpdateOrderQty.Text = "Modifier la quantité";
            this.buttonUpdateOrderQty.UseVisualStyleBackColor = true;
            this.buttonUpdateOrderQty.Click += new System.EventHandler(this.buttonUpdateOrderQty_Click);
            // 
            // buttonCancelQtyReserved
            // 
            this.buttonCancelQtyReserved.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancelQtyReserved.Location = new System.Drawing.Point(1000, 380);
            this.buttonCancelQtyReserved.Name = "buttonCancelQtyReserved";
            this.buttonCancelQtyReserved.Size = new System.Drawing.Size(168, 30);
            this.buttonCancelQtyReserved.TabIndex = 21;
            this.buttonCancelQtyReserved.Text = "Annuler la réservation";
            this.buttonCancelQtyReserved.UseVisualStyleBackColor = true;
            this.buttonCancelQtyReserved.Click += new System.EventHandler(this.buttonCancelQtyReserved_Click);
            // 
            // buttonLoadPicking
            // 
            this.buttonLoadPicking.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLoadPicking.Location = new System.Drawing.Point(1000, 414);
            this.buttonLoadPicking.Name = "buttonLoadPicking";
            this.buttonLoadPicking.Size = new System.Drawing.Size(168, 30);
            this.buttonLoadPicking.TabIndex = 22;
            this.buttonLoadPicking.Text = "Charger la picking list";
            this.buttonLoadPicking.UseVisualStyleBackColor = true;
            this.buttonLoadPicking.Click += new System.EventHandler(this.buttonLoadPicking_Click);
            // 
            // buttonMoyenne
            // 
            this.buttonMoyenne.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMoyenne.Location = new System.Drawing.Point(1000, 448);
            this.buttonMoyenne.Name = "buttonMoyenne";
            this.buttonMoyenne.Size = new System.Drawing.Size(168, 30);
            this.buttonMoyenne.TabIndex = 23;
            this.buttonMoyenne.Text = "Moyennes";
            this.buttonMoyenne.UseVisualStyleBackColor = true;
            this.buttonMoyenne.Click += new System.EventHandler(this.buttonMoyenne_Click);
            // 
            // buttonArticles
            // 
            this.buttonArticles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonArticles.Location = new System.Drawing.Point(1000, 482);
            this.buttonArticles.Name = "buttonArticles";
            this.buttonArticles.Size = new System.Drawing.Size(168, 30);
            this.buttonArticles.TabIndex = 24;
            this.buttonArticles.Text = "Articles";
            this.buttonArticles.UseVisualStyleBackColor = true;
            this.buttonArticles.Click += new System.EventHandler(this.buttonArticles_Click);
            // 
            // buttonPrintMyCmd
            // 
            this.buttonPrintMyCmd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPrintMyCmd.Location = new System.Drawing.Point(1176, 40);
            this.buttonPrintMyCmd.Name = "buttonPrintMyCmd";
            this.buttonPrintMyCmd.Size = new System.Drawing.Size(168, 30);
            this.buttonPrintMyCmd.TabIndex = 25;
            this.buttonPrintMyCmd.Text = "Imprimer";
            this.buttonPrintMyCmd.UseVisualStyleBackColor = true;
            this.buttonPrintMyCmd.Click += new System.EventHandler(this.buttonPrintMyCmd_Click);
            // 
            // buttonPrintOrderImport
            // 
            this.buttonPrintOrderImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPrintOrderImport.Location = new System.Drawing.Point(1176, 74);
            this.buttonPrintOrderImport.Name = "buttonPrintOrderImport";
            this.buttonPrintOrderImport.Size = new System.Drawing.Size(168, 30);
            this.buttonPrintOrderImport.TabIndex = 26;
            this.buttonPrintOrderImport.Text = "Imprimer les importées";
            this.buttonPrintOrderImport.UseVisualStyleBackColor = true;
            this.buttonPrintOrderImport.Click += new System.EventHandler(this.buttonPrintOrderImport_Click);
            // 
            // buttonPrintComplete
            // 
            this.buttonPrintComplete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPrintComplete.Location = new System.Drawing.Point(1176, 108);
            this.buttonPrintComplete.Name = "buttonPrintComplete";
            this.buttonPrintComplete.Size = new System.Drawing.Size(168, 30);
            this.buttonPrintComplete.TabIndex = 27;
            this.buttonPrintComplete.Text = "Imprimer les complètes";
            this.buttonPrintComplete.UseVisualStyleBackColor = true;
            this.buttonPrintComplete.Click += new System.EventHandler(this.buttonPrintComplete_Click);
            // 
            // buttonManual
            // 
            this.buttonManual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonManual.Location = new System.Drawing.Point(1176, 142);
            this.buttonManual.Name = "buttonManual";
            this.buttonManual.Size = new System.Drawing.Size(168, 30);
            this.buttonManual.TabIndex = 28;
            this.buttonManual.Text = "Confirmer manuellement";
            this.buttonManual.UseVisualStyleBackColor = true;
            this.buttonManual.Click += new System.EventHandler(this.buttonManual_Click);
            // 
            // buttonPartiellementDispo
            // 
            this.buttonPartiellementDispo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPartiellementDispo.Location = new System.Drawing.Point(1176, 176);
            this.buttonPartiellementDispo.Name = "buttonPartiellementDispo";
            this.buttonPartiellementDispo.Size = new System.Drawing.Size(168, 30);
            this.buttonPartiellementDispo.TabIndex = 29;
            this.buttonPartiellementDispo.Text = "Partiellement dispo";
            this.buttonPartiellementDispo.UseVisualStyleBackColor = true;
            this.buttonPartiellementDispo.Click += new System.EventHandler(this.buttonPartiellementDispo_Click);
            // 
            // buttonBlocked
            // 
            this.buttonBlocked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBlocked.Location = new System.Drawing.Point(1176, 210);
            this.buttonBlocked.Name = "buttonBlocked";
            this.buttonBlocked.Size = new System.Drawing.Size(168, 30);
            this.buttonBlocked.TabIndex = 30;
            this.buttonBlocked.Text = "Bloquer";
            this.buttonBlocked.UseVisualStyleBackColor = true;
            this.buttonBlocked.Click += new System.EventHandler(this.buttonBlocked_Click);
            // 
            // buttonCancelCmd
            // 
            this.buttonCancelCmd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancelCmd.Location = new System.Drawing.Point(1176, 244);
            this.buttonCancelCmd.Name = "buttonCancelCmd";
            this.buttonCancelCmd.Size = new System.Drawing.Size(168, 30);
            this.buttonCancelCmd.TabIndex = 31;
            this.buttonCancelCmd.Text = "Annuler la commande";
            this.buttonCancelCmd.UseVisualStyleBackColor = true;
            this.buttonCancelCmd.Click += new System.EventHandler(this.buttonCancelCmd_Click);
            // 
            // buttoSplitCmd
            // 
            this.buttoSplitCmd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttoSplitCmd.Location = new System.Drawing.Point(1176, 278);
            this.buttoSplitCmd.Name = "buttoSplitCmd";
            this.buttoSplitCmd.Size = new System.Drawing.Size(168, 30);
            this.buttoSplitCmd.TabIndex = 32;
            this.buttoSplitCmd.Text = "Scinder la commande";
            this.buttoSplitCmd.UseVisualStyleBackColor = true;
            this.buttoSplitCmd.Click += new System.EventHandler(this.buttoSplitCmd_Click);
            // 
            // buttonGather
            // 
            this.buttonGather.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonGather.Location = new System.Drawing.Point(1176, 312);
            this.buttonGather.Name = "buttonGather";
            this.buttonGather.Size = new System.Drawing.Size(168, 30);
            this.buttonGather.TabIndex = 33;
            this.buttonGather.Text = "Regrouper";
            this.buttonGather.UseVisualStyleBackColor = true;
            this.buttonGather.Click += new System.EventHandler(this.buttonGather_Click);
            // 
            // buttonSendToArchive
            // 
            this.buttonSendToArchive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSendToArchive.Location = new System.Drawing.Point(1176, 346);
            this.buttonSendToArchive.Name = "buttonSendToArchive";
            this.buttonSendToArchive.Size = new System.Drawing.Size(168, 30);
            this.buttonSendToArchive.TabIndex = 34;
            this.buttonSendToArchive.Text = "Envoyer aux archives";
            this.buttonSendToArchive.UseVisualStyleBackColor = true;
            this.buttonSendToArchive.Click += new System.EventHandler(this.buttonSendToArchive_Click);
            // 
            // buttonInput
            // 
            this.buttonInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonInput.Location = new System.Drawing.Point(1176, 380);
            this.buttonInput.Name = "buttonInput";
            this.buttonInput.Size = new System.Drawing.Size(168, 30);
            this.buttonInput.TabIndex = 35;
            this.buttonInput.Text = "Entrée de stock";
            this.buttonInput.UseVisualStyleBackColor = true;
            this.buttonInput.Click += new System.EventHandler(this.buttonInput_Click);
            // 
            // buttonOutput
            // 
            this.buttonOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOutput.Location = new System.Drawing.Point(1176, 414);
            this.buttonOutput.Name = "buttonOutput";
            this.buttonOutput.Size = new System.Drawing.Size(168, 30);
            this.buttonOutput.TabIndex = 36;
            this.buttonOutput.Text = "Sortie de stock";
            this.buttonOutput.UseVisualStyleBackColor = true;
            this.buttonOutput.Click += new System.EventHandler(this.buttonOutput_Click);
            // 
            // buttonImportExpediteur
            // 
            this.buttonImportExpediteur.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonImportExpediteur.Location = new System.Drawing.Point(1176, 448);
            this.buttonImportExpediteur.Name = "buttonImportExpediteur";
            this.buttonImportExpediteur.Size = new System.Drawing.Size(168, 30);
            this.buttonImportExpediteur.TabIndex = 37;
            this.buttonImportExpediteur.Text = "Import transporteurs";
            this.buttonImportExpediteur.UseVisualStyleBackColor = true;
            this.buttonImportExpediteur.Click += new System.EventHandler(this.buttonImportExpediteur_Click);
            // 
            // dateTimePickerNbrColisExpediteur
            // 
            this.dateTimePickerNbrColisExpediteur.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerNbrColisExpediteur.Location = new System.Drawing.Point(1176, 486);
            this.dateTimePickerNbrColisExpediteur.Name = "dateTimePickerNbrColisExpediteur";
            this.dateTimePickerNbrColisExpediteur.Size = new System.Drawing.Size(168, 20);
            this.dateTimePickerNbrColisExpediteur.TabIndex = 38;
            // 
            // buttonNbrColisExpediteur
            // 
            this.buttonNbrColisExpediteur.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNbrColisExpediteur.Location = new System.Drawing.Point(1176, 512);
            this.buttonNbrColisExpediteur.Name = "buttonNbrColisExpediteur";
            this.buttonNbrColisExpediteur.Size = new System.Drawing.Size(168, 30);
            this.buttonNbrColisExpediteur.TabIndex = 39;
            this.buttonNbrColisExpediteur.Text = "Nb colis expédiés";
            this.buttonNbrColisExpediteur.UseVisualStyleBackColor = true;
            this.buttonNbrColisExpediteur.Click += new System.EventHandler(this.buttonNbrColisExpediteur_Click);
            // 
            // tabPagePrepare
            // 
            this.tabPagePrepare.Controls.Add(this.label5);
            this.tabPagePrepare.Controls.Add(this.textBoxPrepare);
            this.tabPagePrepare.Controls.Add(this.labelResult);
            this.tabPagePrepare.Controls.Add(this.buttonExpedition);
            this.tabPagePrepare.Location = new System.Drawing.Point(4, 22);
            this.tabPagePrepare.Name = "tabPagePrepare";
            this.tabPagePrepare.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePrepare.Size = new System.Drawing.Size(1352, 824);
            this.tabPagePrepare.Text = "Préparation";
            this.tabPagePrepare.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(40, 40);
            this.label5.Name = "label5";
            this.label5.TabIndex = 0;
            this.label5.Text = "Scanner la commande à préparer :";
            // 
            // textBoxPrepare
            // 
            this.textBoxPrepare.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPrepare.Location = new System.Drawing.Point(46, 100);
            this.textBoxPrepare.Name = "textBoxPrepare";
            this.textBoxPrepare.Size = new System.Drawing.Size(800, 62);
            this.textBoxPrepare.TabIndex = 1;
            this.textBoxPrepare.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxPrepare_KeyPress);
            // 
            // labelResult
            // 
            this.labelResult.AutoSize = true;
            this.labelResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelResult.ForeColor = System.Drawing.Color.Green;
            this.labelResult.Location = new System.Drawing.Point(40, 200);
            this.labelResult.Name = "labelResult";
            this.labelResult.TabIndex = 2;
            this.labelResult.Text = "";
            // 
            // buttonExpedition
            // 
            this.buttonExpedition.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonExpedition.Location = new System.Drawing.Point(46, 320);
            this.buttonExpedition.Name = "buttonExpedition";
            this.buttonExpedition.Size = new System.Drawing.Size(300, 50);
            this.buttonExpedition.TabIndex = 3;
            this.buttonExpedition.Text = "Poste d'emballage";
            this.buttonExpedition.UseVisualStyleBackColor = true;
            this.buttonExpedition.Click += new System.EventHandler(this.buttonExpedition_Click);
            // 
            // tabPageScan
            // 
            this.tabPageScan.Controls.Add(this.textBoxScan);
            this.tabPageScan.Controls.Add(this.labelCodeAurelia);
            this.tabPageScan.Controls.Add(this.labelSupplier);
            this.tabPageScan.Location = new System.Drawing.Point(4, 22);
            this.tabPageScan.Name = "tabPageScan";
            this.tabPageScan.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageScan.Size = new System.Drawing.Size(1352, 824);
            this.tabPageScan.Text = "Scan";
            this.tabPageScan.UseVisualStyleBackColor = true;
            // 
            // textBoxScan
            // 
            this.textBoxScan.Font = new System.Drawing.Font("Microsoft Sans Serif", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxScan.Location = new System.Drawing.Point(46, 60);
            this.textBoxScan.Name = "textBoxScan";
            this.textBoxScan.Size = new System.Drawing.Size(900, 80);
            this.textBoxScan.TabIndex = 0;
            this.textBoxScan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxScan_KeyPress);
            // 
            // labelCodeAurelia
            // 
            this.labelCodeAurelia.AutoSize = true;
            this.labelCodeAurelia.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCodeAurelia.Location = new System.Drawing.Point(40, 200);
            this.labelCodeAurelia.Name = "labelCodeAurelia";
            this.labelCodeAurelia.TabIndex = 1;
            this.labelCodeAurelia.Text = "Code aurelia :";
            // 
            // labelSupplier
            // 
            this.labelSupplier.AutoSize = true;
            this.labelSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSupplier.Location = new System.Drawing.Point(40, 320);
            this.labelSupplier.Name = "labelSupplier";
            this.labelSupplier.TabIndex = 2;
            this.labelSupplier.Text = "Fournisseur :";
            // 
            // tabPageEtiquettage
            // 
            this.tabPageEtiquettage.Controls.Add(this.label10);
            this.tabPageEtiquettage.Controls.Add(this.textBoxScanEtiquettage);
            this.tabPageEtiquettage.Controls.Add(this.labelResultEtiquettage);
            this.tabPageEtiquettage.Location = new System.Drawing.Point(4, 22);
            this.tabPageEtiquettage.Name = "tabPageEtiquettage";
            this.tabPageEtiquettage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEtiquettage.Size = new System.Drawing.Size(1352, 824);
            this.tabPageEtiquettage.Text = "Etiquetage";
            this.tabPageEtiquettage.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(40, 40);
            this.label10.Name = "label10";
            this.label10.TabIndex = 0;
            this.label10.Text = "Scanner la commande étiquetée :";
            // 
            // textBoxScanEtiquettage
            // 
            this.textBoxScanEtiquettage.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxScanEtiquettage.Location = new System.Drawing.Point(46, 100);
            this.textBoxScanEtiquettage.Name = "textBoxScanEtiquettage";
            this.textBoxScanEtiquettage.Size = new System.Drawing.Size(800, 62);
            this.textBoxScanEtiquettage.TabIndex = 1;
            this.textBoxScanEtiquettage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxScanEtiquettage_KeyPress);
            // 
            // labelResultEtiquettage
            // 
            this.labelResultEtiquettage.AutoSize = true;
            this.labelResultEtiquettage.Font = new System.Drawing.Font("Microsoft Sans Serif", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelResultEtiquettage.ForeColor = System.Drawing.Color.Green;
            this.labelResultEtiquettage.Location = new System.Drawing.Point(40, 200);
            this.labelResultEtiquettage.Name = "labelResultEtiquettage";
            this.labelResultEtiquettage.TabIndex = 2;
            this.labelResultEtiquettage.Text = "";
            // 
            // tabPageEtiquetteCommande
            // 
            this.tabPageEtiquetteCommande.Controls.Add(this.textBoxUrl);
            this.tabPageEtiquetteCommande.Controls.Add(this.buttonPrint);
            this.tabPageEtiquetteCommande.Controls.Add(this.pictureBox1);
            this.tabPageEtiquetteCommande.Location = new System.Drawing.Point(4, 22);
            this.tabPageEtiquetteCommande.Name = "tabPageEtiquetteCommande";
            this.tabPageEtiquetteCommande.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEtiquetteCommande.Size = new System.Drawing.Size(1352, 824);
            this.tabPageEtiquetteCommande.Text = "Etiquette commande";
            this.tabPageEtiquetteCommande.UseVisualStyleBackColor = true;
            // 
            // textBoxUrl
            // 
            this.textBoxUrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxUrl.Location = new System.Drawing.Point(40, 40);
            this.textBoxUrl.Name = "textBoxUrl";
            this.textBoxUrl.Size = new System.Drawing.Size(700, 26);
            this.textBoxUrl.TabIndex = 0;
            // 
            // buttonPrint
            // 
            this.buttonPrint.Location = new System.Drawing.Point(760, 38);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(300, 30);
            this.buttonPrint.TabIndex = 1;
            this.buttonPrint.Text = "Imprimer (codes séparés par ;)";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(40, 90);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(500, 300);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // tabPageRecepSupplier
            // 
            this.tabPageRecepSupplier.Controls.Add(this.textBoxEAN);
            this.tabPageRecepSupplier.Controls.Add(this.labelDate);
            this.tabPageRecepSupplier.Controls.Add(this.labelCount);
            this.tabPageRecepSupplier.Controls.Add(this.label11);
            this.tabPageRecepSupplier.Controls.Add(this.textBoxSearchRef4RecepSupplier);
            this.tabPageRecepSupplier.Controls.Add(this.label12);
            this.tabPageRecepSupplier.Controls.Add(this.textBoxSearchCodeRecepSupplier);
            this.tabPageRecepSupplier.Controls.Add(this.dataGridViewRecep);
            this.tabPageRecepSupplier.Controls.Add(this.buttonPoliplast);
            this.tabPageRecepSupplier.Controls.Add(this.buttonPRASCO);
            this.tabPageRecepSupplier.Controls.Add(this.buttonRicam);
            this.tabPageRecepSupplier.Controls.Add(this.buttonDra);
            this.tabPageRecepSupplier.Controls.Add(this.buttonEurostamp);
            this.tabPageRecepSupplier.Controls.Add(this.buttonISAM);
            this.tabPageRecepSupplier.Controls.Add(this.buttonImportMelchioniRecepSupplier);
            this.tabPageRecepSupplier.Controls.Add(this.buttonRecepSupplierManual);
            this.tabPageRecepSupplier.Controls.Add(this.buttonRefreshDGVRecepSupplier);
            this.tabPageRecepSupplier.Controls.Add(this.dateTimePickerRecepArchive);
            this.tabPageRecepSupplier.Controls.Add(this.buttonSeeRecepArchive);
            this.tabPageRecepSupplier.Controls.Add(this.groupBox9);
            this.tabPageRecepSupplier.Controls.Add(this.groupBox5);
            this.tabPageRecepSupplier.Controls.Add(this.groupBox6);
            this.tabPageRecepSupplier.Controls.Add(this.groupBox7);
            this.tabPageRecepSupplier.Location = new System.Drawing.Point(4, 22);
            this.tabPageRecepSupplier.Name = "tabPageRecepSupplier";
            this.tabPageRecepSupplier.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRecepSupplier.Size = new System.Drawing.Size(1352, 824);
            this.tabPageRecepSupplier.Text = "Réception fournisseur";
            this.tabPageRecepSupplier.UseVisualStyleBackColor = true;
            // 
            // textBoxEAN
            // 
            this.textBoxEAN.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEAN.Location = new System.Drawing.Point(8, 8);
            this.textBoxEAN.Name = "textBoxEAN";
            this.textBoxEAN.Size = new System.Drawing.Size(300, 38);
            this.textBoxEAN.TabIndex = 0;
            this.textBoxEAN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxEAN_KeyPress);
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDate.Location = new System.Drawing.Point(320, 17);
            this.labelDate.Name = "labelDate";
            this.labelDate.TabIndex = 1;
            this.labelDate.Text = "";
            // 
            // labelCount
            // 
            this.labelCount.AutoSize = true;
            this.labelCount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCount.ForeColor = System.Drawing.Color.DarkRed;
            this.labelCount.Location = new System.Drawing.Point(460, 17);
            this.labelCount.Name = "labelCount";
            this.labelCount.TabIndex = 2;
            this.labelCount.Text = "";
            this.labelCount.Click += new System.EventHandler(this.labelCount_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(570, 19);
            this.label11.Name = "label11";
            this.label11.TabIndex = 3;
            this.label11.Text = "Réf. Oxatis :";
            // 
            // textBoxSearchRef4RecepSupplier
            // 
            this.textBoxSearchRef4RecepSupplier.Location = new System.Drawing.Point(661, 16);
            this.textBoxSearchRef4RecepSupplier.Name = "textBoxSearchRef4RecepSupplier";
            this.textBoxSearchRef4RecepSupplier.Size = new System.Drawing.Size(120, 20);
            this.textBoxSearchRef4RecepSupplier.TabIndex = 4;
            this.textBoxSearchRef4RecepSupplier.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxSearchRef4RecepSupplier_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(795, 19);
            this.label12.Name = "label12";
            this.label12.TabIndex = 5;
            this.label12.Text = "Code fournisseur :";
            // 
            // textBoxSearchCodeRecepSupplier
            // 
            this.textBoxSearchCodeRecepSupplier.Location = new System.Drawing.Point(920, 16);
            this.textBoxSearchCodeRecepSupplier.Name = "textBoxSearchCodeRecepSupplier";
            this.textBoxSearchCodeRecepSupplier.Size = new System.Drawing.Size(120, 20);
            this.textBoxSearchCodeRecepSupplier.TabIndex = 6;
            this.textBoxSearchCodeRecepSupplier.TextChanged += new System.EventHandler(this.textBoxSearchCodeRecepSupplier_TextChanged);
            // 
            // dataGridViewRecep
            // 
            this.dataGridViewRecep.AllowUserToAddRows = false;
            this.dataGridViewRecep.AllowUserToDeleteRows = false;
            this.dataGridViewRecep.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewRecep.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRecep.Location = new System.Drawing.Point(8, 54);
            this.dataGridViewRecep.Name = "dataGridViewRecep";
            this.dataGridViewRecep.ReadOnly = true;
            this.dataGridViewRecep.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewRecep.Size = new System.Drawing.Size(1040, 762);
            this.dataGridViewRecep.TabIndex = 7;
            // 
            // buttonPoliplast
            // 
            this.buttonPoliplast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPoliplast.Location = new System.Drawing.Point(1056, 54);
            this.buttonPoliplast.Name = "buttonPoliplast";
            this.buttonPoliplast.Size = new System.Drawing.Size(140, 30);
            this.buttonPoliplast.TabIndex = 8;
            this.buttonPoliplast.Text = "Import POLIPLAST";
            this.buttonPoliplast.UseVisualStyleBackColor = true;
            this.buttonPoliplast.Click += new System.EventHandler(this.buttonPoliplast_Click);
            // 
            // buttonPRASCO
            // 
            this.buttonPRASCO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPRASCO.Location = new System.Drawing.Point(1204, 54);
            this.buttonPRASCO.Name = "buttonPRASCO";
            this.buttonPRASCO.Size = new System.Drawing.Size(140, 30);
            this.buttonPRASCO.TabIndex = 9;
            this.buttonPRASCO.Text = "Import PRASCO";
            this.buttonPRASCO.UseVisualStyleBackColor = true;
            this.buttonPRASCO.Click += new System.EventHandler(this.buttonPRASCO_Click);
            // 
            // buttonRicam
            // 
            this.buttonRicam.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRicam.Location = new System.Drawing.Point(1056, 88);
            this.buttonRicam.Name = "buttonRicam";
            this.buttonRicam.Size = new System.Drawing.Size(140, 30);
            this.buttonRicam.TabIndex = 10;
            this.buttonRicam.Text = "Import RICAM";
            this.buttonRicam.UseVisualStyleBackColor = true;
            this.buttonRicam.Click += new System.EventHandler(this.buttonRicam_Click);
            // 
            // buttonDra
            // 
            this.buttonDra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDra.Location = new System.Drawing.Point(1204, 88);
            this.buttonDra.Name = "buttonDra";
            this.buttonDra.Size = new System.Drawing.Size(140, 30);
            this.buttonDra.TabIndex = 11;
            this.buttonDra.Text = "Import DRA";
            this.buttonDra.UseVisualStyleBackColor = true;
            this.buttonDra.Click += new System.EventHandler(this.buttonDra_Click);
            // 
            // buttonEurostamp
            // 
            this.buttonEurostamp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEurostamp.Location = new System.Drawing.Point(1056, 122);
            this.buttonEurostamp.Name = "buttonEurostamp";
            this.buttonEurostamp.Size = new System.Drawing.Size(140, 30);
            this.buttonEurostamp.TabIndex = 12;
            this.buttonEurostamp.Text = "Import EUROSTAMP";
            this.buttonEurostamp.UseVisualStyleBackColor = true;
            this.buttonEurostamp.Click += new System.EventHandler(this.buttonEurostamp_Click);
            // 
            // buttonISAM
            // 
            this.buttonISAM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonISAM.Location = new System.Drawing.Point(1204, 122);
            this.buttonISAM.Name = "buttonISAM";
            this.buttonISAM.Size = new System.Drawing.Size(140, 30);
            this.buttonISAM.TabIndex = 13;
            this.buttonISAM.Text = "Import ISAM";
            this.buttonISAM.UseVisualStyleBackColor = true;
            this.buttonISAM.Click += new System.EventHandler(this.buttonISAM_Click);
            // 
            // buttonImportMelchioniRecepSupplier
            // 
            this.buttonImportMelchioniRecepSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonImportMelchioniRecepSupplier.Location = new System.Drawing.Point(1056, 156);
            this.buttonImportMelchioniRecepSupplier.Name = "buttonImportMelchioniRecepSupplier";
            this.buttonImportMelchioniRecepSupplier.Size = new System.Drawing.Size(140, 30);
            this.buttonImportMelchioniRecepSupplier.TabIndex = 14;
            this.buttonImportMelchioniRecepSupplier.Text = "Import MELCHIONI";
            this.buttonImportMelchioniRecepSupplier.UseVisualStyleBackColor = true;
            this.buttonImportMelchioniRecepSupplier.Click += new System.EventHandler(this.buttonImportMelchioniRecepSupplier_Click);
            // 
            // buttonRecepSupplierManual
            // 
            this.buttonRecepSupplierManual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRecepSupplierManual.Location = new System.Drawing.Point(1056, 196);
            this.buttonRecepSupplierManual.Name = "buttonRecepSupplierManual";
            this.buttonRecepSupplierManual.Size = new System.Drawing.Size(288, 30);
            this.buttonRecepSupplierManual.TabIndex = 15;
            this.buttonRecepSupplierManual.Text = "Réception manuelle de la ligne";
            this.buttonRecepSupplierManual.UseVisualStyleBackColor = true;
            this.buttonRecepSupplierManual.Click += new System.EventHandler(this.buttonRecepSupplierManual_Click);
            // 
            // buttonRefreshDGVRecepSupplier
            // 
            this.buttonRefreshDGVRecepSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRefreshDGVRecepSupplier.Location = new System.Drawing.Point(1056, 230);
            this.buttonRefreshDGVRecepSupplier.Name = "buttonRefreshDGVRecepSupplier";
            this.buttonRefreshDGVRecepSupplier.Size = new System.Drawing.Size(288, 30);
            this.buttonRefreshDGVRecepSupplier.TabIndex = 16;
            this.buttonRefreshDGVRecepSupplier.Text = "Rafraîchir";
            this.buttonRefreshDGVRecepSupplier.UseVisualStyleBackColor = true;
            this.buttonRefreshDGVRecepSupplier.Click += new System.EventHandler(this.buttonRefreshDGVRecepSupplier_Click);
            // 
            // dateTimePickerRecepArchive
            // 
            this.dateTimePickerRecepArchive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerRecepArchive.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerRecepArchive.Location = new System.Drawing.Point(1056, 269);
            this.dateTimePickerRecepArchive.Name = "dateTimePickerRecepArchive";
            this.dateTimePickerRecepArchive.Size = new System.Drawing.Size(140, 20);
            this.dateTimePickerRecepArchive.TabIndex = 17;
            // 
            // buttonSeeRecepArchive
            // 
            this.buttonSeeRecepArchive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSeeRecepArchive.Location = new System.Drawing.Point(1204, 264);
            this.buttonSeeRecepArchive.Name = "buttonSeeRecepArchive";
            this.buttonSeeRecepArchive.Size = new System.Drawing.Size(140, 30);
            this.buttonSeeRecepArchive.TabIndex = 18;
            this.buttonSeeRecepArchive.Text = "Voir les réceptions";
            this.buttonSeeRecepArchive.UseVisualStyleBackColor = true;
            this.buttonSeeRecepArchive.Click += new System.EventHandler(this.buttonSeeRecepArchive_Click);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label20);
            this.groupBox9.Controls.Add(this.dateTimePickerNewDateTomorrow);
            this.groupBox9.Controls.Add(this.buttonReportTomorow);
            this.groupBox9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox9.Location = new System.Drawing.Point(1056, 302);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(288, 86);
            this.groupBox9.TabIndex = 19;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Reporter les lignes sélectionnées";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 23);
            this.label20.Name = "label20";
            this.label20.TabIndex = 0;
            this.label20.Text = "Nouvelle date :";
            // 
            // dateTimePickerNewDateTomorrow
            // 
            this.dateTimePickerNewDateTomorrow.Location = new System.Drawing.Point(112, 20);
            this.dateTimePickerNewDateTomorrow.Name = "dateTimePickerNewDateTomorrow";
            this.dateTimePickerNewDateTomorrow.Size = new System.Drawing.Size(168, 20);
            this.dateTimePickerNewDateTomorrow.TabIndex = 1;
            // 
            // buttonReportTomorow
            // 
            this.buttonReportTomorow.Location = new System.Drawing.Point(8, 48);
            this.buttonReportTomorow.Name = "buttonReportTomorow";
            this.buttonReportTomorow.Size = new System.Drawing.Size(272, 30);
            this.buttonReportTomorow.TabIndex = 2;
            this.buttonReportTomorow.Text = "Reporter";
            this.buttonReportTomorow.UseVisualStyleBackColor = true;
            this.buttonReportTomorow.Click += new System.EventHandler(this.buttonReportTomorow_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.buttonNbrOfScan);
            this.groupBox5.Controls.Add(this.button2);
            this.groupBox5.Controls.Add(this.labelNbrOfScan);
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Location = new System.Drawing.Point(1056, 394);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(288, 86);
            this.groupBox5.TabIndex = 20;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Compteur de scans";
            // 
            // buttonNbrOfScan
            // 
            this.buttonNbrOfScan.Location = new System.Drawing.Point(8, 20);
            this.buttonNbrOfScan.Name = "buttonNbrOfScan";
            this.buttonNbrOfScan.Size = new System.Drawing.Size(132, 30);
            this.buttonNbrOfScan.TabIndex = 0;
            this.buttonNbrOfScan.Text = "Afficher";
            this.buttonNbrOfScan.UseVisualStyleBackColor = true;
            this.buttonNbrOfScan.Click += new System.EventHandler(this.buttonNbrOfScan_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(148, 20);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(132, 30);
            this.button2.TabIndex = 1;
            this.button2.Text = "Remettre à zéro";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // labelNbrOfScan
            // 
            this.labelNbrOfScan.AutoSize = true;
            this.labelNbrOfScan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNbrOfScan.Location = new System.Drawing.Point(8, 60);
            this.labelNbrOfScan.Name = "labelNbrOfScan";
            this.labelNbrOfScan.TabIndex = 2;
            this.labelNbrOfScan.Text = "";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.checkBoxNoFileRecepSupplier);
            this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox6.Location = new System.Drawing.Point(1056, 486);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(288, 48);
            this.groupBox6.TabIndex = 21;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Option";
            // 
            // checkBoxNoFileRecepSupplier
            // 
            this.checkBoxNoFileRecepSupplier.AutoSize = true;
            this.checkBoxNoFileRecepSupplier.Location = new System.Drawing.Point(10, 21);
            this.checkBoxNoFileRecepSupplier.Name = "checkBoxNoFileRecepSupplier";
            this.checkBoxNoFileRecepSupplier.TabIndex = 0;
            this.checkBoxNoFileRecepSupplier.Text = "Réception sans fichier fournisseur";
            this.checkBoxNoFileRecepSupplier.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.textBoxScanRefPrintLabel);
            this.groupBox7.Controls.Add(this.pictureBox2);
            this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox7.Location = new System.Drawing.Point(1056, 540);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(288, 276);
            this.groupBox7.TabIndex = 22;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Scan + étiquette stock";
            // 
            // textBoxScanRefPrintLabel
            // 
            this.textBoxScanRefPrintLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxScanRefPrintLabel.Location = new System.Drawing.Point(8, 22);
            this.textBoxScanRefPrintLabel.Name = "textBoxScanRefPrintLabel";
            this.textBoxScanRefPrintLabel.Size = new System.Drawing.Size(272, 26);
            this.textBoxScanRefPrintLabel.TabIndex = 0;
            this.textBoxScanRefPrintLabel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxScanRefPrintLabel_KeyPress);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Location = new System.Drawing.Point(8, 58);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(272, 208);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // tabPageEDT
            // 
            this.tabPageEDT.Controls.Add(this.label13);
            this.tabPageEDT.Controls.Add(this.listBoxSalarie);
            this.tabPageEDT.Controls.Add(this.textBoxSalarie);
            this.tabPageEDT.Controls.Add(this.buttonAddSalarie);
            this.tabPageEDT.Controls.Add(this.label14);
            this.tabPageEDT.Controls.Add(this.comboBoxDemande);
            this.tabPageEDT.Controls.Add(this.buttonDisplay);
            this.tabPageEDT.Controls.Add(this.buttonValidDemande);
            this.tabPageEDT.Controls.Add(this.buttonAddDemande);
            this.tabPageEDT.Controls.Add(this.label15);
            this.tabPageEDT.Controls.Add(this.comboBoxYear);
            this.tabPageEDT.Controls.Add(this.dataGridViewEDT);
            this.tabPageEDT.Controls.Add(this.dataGridViewDemande);
            this.tabPageEDT.Location = new System.Drawing.Point(4, 22);
            this.tabPageEDT.Name = "tabPageEDT";
            this.tabPageEDT.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEDT.Size = new System.Drawing.Size(1352, 824);
            this.tabPageEDT.Text = "Emploi du temps";
            this.tabPageEDT.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(8, 8);
            this.label13.Name = "label13";
            this.label13.TabIndex = 0;
            this.label13.Text = "Salariés";
            // 
            // listBoxSalarie
            // 
            this.listBoxSalarie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.listBoxSalarie.FormattingEnabled = true;
            this.listBoxSalarie.IntegralHeight = false;
            this.listBoxSalarie.Location = new System.Drawing.Point(8, 36);
            this.listBoxSalarie.Name = "listBoxSalarie";
            this.listBoxSalarie.Size = new System.Drawing.Size(180, 700);
            this.listBoxSalarie.TabIndex = 1;
            // 
            // textBoxSalarie
            // 
            this.textBoxSalarie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxSalarie.Location = new System.Drawing.Point(8, 744);
            this.textBoxSalarie.Name = "textBoxSalarie";
            this.textBoxSalarie.Size = new System.Drawing.Size(180, 20);
            this.textBoxSalarie.TabIndex = 2;
            // 
            // buttonAddSalarie
            // 
            this.buttonAddSalarie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonAddSalarie.Location = new System.Drawing.Point(8, 772);
            this.buttonAddSalarie.Name = "buttonAddSalarie";
            this.buttonAddSalarie.Size = new System.Drawing.Size(180, 30);
            this.buttonAddSalarie.TabIndex = 3;
            this.buttonAddSalarie.Text = "Ajouter le salarié";
            this.buttonAddSalarie.UseVisualStyleBackColor = true;
            this.buttonAddSalarie.Click += new System.EventHandler(this.buttonAddSalarie_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(200, 8);
            this.label14.Name = "label14";
            this.label14.TabIndex = 4;
            this.label14.Text = "Demandes";
            // 
            // comboBoxDemande
            // 
            this.comboBoxDemande.FormattingEnabled = true;
            this.comboBoxDemande.Location = new System.Drawing.Point(200, 38);
            this.comboBoxDemande.Name = "comboBoxDemande";
            this.comboBoxDemande.Size = new System.Drawing.Size(300, 21);
            this.comboBoxDemande.TabIndex = 5;
            // 
            // buttonDisplay
            // 
            this.buttonDisplay.Location = new System.Drawing.Point(510, 34);
            this.buttonDisplay.Name = "buttonDisplay";
            this.buttonDisplay.Size = new System.Drawing.Size(120, 30);
            this.buttonDisplay.TabIndex = 6;
            this.buttonDisplay.Text = "Afficher";
            this.buttonDisplay.UseVisualStyleBackColor = true;
            this.buttonDisplay.Click += new System.EventHandler(this.buttonDisplay_Click);
            // 
            // buttonValidDemande
            // 
            this.buttonValidDemande.BackColor = System.Drawing.Color.LimeGreen;
            this.buttonValidDemande.Location = new System.Drawing.Point(640, 34);
            this.buttonValidDemande.Name = "buttonValidDemande";
            this.buttonValidDemande.Size = new System.Drawing.Size(120, 30);
            this.buttonValidDemande.TabIndex = 7;
            this.buttonValidDemande.Text = "Valider";
            this.buttonValidDemande.UseVisualStyleBackColor = false;
            this.buttonValidDemande.Click += new System.EventHandler(this.buttonValidDemande_Click);
            // 
            // buttonAddDemande
            // 
            this.buttonAddDemande.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddDemande.Location = new System.Drawing.Point(1144, 8);
            this.buttonAddDemande.Name = "buttonAddDemande";
            this.buttonAddDemande.Size = new System.Drawing.Size(200, 46);
            this.buttonAddDemande.TabIndex = 8;
            this.buttonAddDemande.Text = "Faire une demande";
            this.buttonAddDemande.UseVisualStyleBackColor = true;
            this.buttonAddDemande.Click += new System.EventHandler(this.buttonAddDemande_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(200, 72);
            this.label15.Name = "label15";
            this.label15.TabIndex = 9;
            this.label15.Text = "Année";
            // 
            // comboBoxYear
            // 
            this.comboBoxYear.FormattingEnabled = true;
            this.comboBoxYear.Location = new System.Drawing.Point(200, 98);
            this.comboBoxYear.Name = "comboBoxYear";
            this.comboBoxYear.Size = new System.Drawing.Size(100, 21);
            this.comboBoxYear.TabIndex = 10;
            this.comboBoxYear.SelectedIndexChanged += new System.EventHandler(this.comboBoxYear_SelectedIndexChanged);
            // 
            // dataGridViewEDT
            // 
            this.dataGridViewEDT.AllowUserToAddRows = false;
            this.dataGridViewEDT.AllowUserToDeleteRows = false;
            this.dataGridViewEDT.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewEDT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEDT.Location = new System.Drawing.Point(200, 128);
            this.dataGridViewEDT.Name = "dataGridViewEDT";
            this.dataGridViewEDT.ReadOnly = true;
            this.dataGridViewEDT.Size = new System.Drawing.Size(1144, 480);
            this.dataGridViewEDT.TabIndex = 11;
            // 
            // dataGridViewDemande
            // 
            this.dataGridViewDemande.AllowUserToAddRows = false;
            this.dataGridViewDemande.AllowUserToDeleteRows = false;
            this.dataGridViewDemande.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewDemande.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDemande.Location = new System.Drawing.Point(200, 616);
            this.dataGridViewDemande.Name = "dataGridViewDemande";
            this.dataGridViewDemande.ReadOnly = true;
            this.dataGridViewDemande.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDemande.Size = new System.Drawing.Size(1144, 200);
            this.dataGridViewDemande.TabIndex = 12;
            this.dataGridViewDemande.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDemande_CellClick);
            // 
            // tabPageAvisSuiviCmd
            // 
            this.tabPageAvisSuiviCmd.Controls.Add(this.groupBox1);
            this.tabPageAvisSuiviCmd.Controls.Add(this.groupBox2);
            this.tabPageAvisSuiviCmd.Location = new System.Drawing.Point(4, 22);
            this.tabPageAvisSuiviCmd.Name = "tabPageAvisSuiviCmd";
            this.tabPageAvisSuiviCmd.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAvisSuiviCmd.Size = new System.Drawing.Size(1352, 824);
            this.tabPageAvisSuiviCmd.Text = "Avis / SAV";
            this.tabPageAvisSuiviCmd.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonRefreshAvis);
            this.groupBox1.Controls.Add(this.buttonAvisPositif);
            this.groupBox1.Controls.Add(this.buttonAvisNegatif);
            this.groupBox1.Controls.Add(this.buttonDeleteAvis);
            this.groupBox1.Controls.Add(this.labelCountAvisPositif);
            this.groupBox1.Controls.Add(this.labelCountAvisNegatif);
            this.groupBox1.Controls.Add(this.dataGridViewSuiviCmd);
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(620, 808);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Avis clients";
            // 
            // buttonRefreshAvis
            // 
            this.buttonRefreshAvis.Location = new System.Drawing.Point(10, 22);
            this.buttonRefreshAvis.Name = "buttonRefreshAvis";
            this.buttonRefreshAvis.Size = new System.Drawing.Size(110, 30);
            this.buttonRefreshAvis.TabIndex = 0;
            this.buttonRefreshAvis.Text = "Rafraîchir";
            this.buttonRefreshAvis.UseVisualStyleBackColor = true;
            this.buttonRefreshAvis.Click += new System.EventHandler(this.buttonRefreshAvis_Click);
            // 
            // buttonAvisPositif
            // 
            this.buttonAvisPositif.Location = new System.Drawing.Point(128, 22);
            this.buttonAvisPositif.Name = "buttonAvisPositif";
            this.buttonAvisPositif.Size = new System.Drawing.Size(110, 30);
            this.buttonAvisPositif.TabIndex = 1;
            this.buttonAvisPositif.Text = "Avis positifs";
            this.buttonAvisPositif.UseVisualStyleBackColor = true;
            this.buttonAvisPositif.Click += new System.EventHandler(this.buttonAvisPositif_Click);
            // 
            // buttonAvisNegatif
            // 
            this.buttonAvisNegatif.Location = new System.Drawing.Point(246, 22);
            this.buttonAvisNegatif.Name = "buttonAvisNegatif";
            this.buttonAvisNegatif.Size = new System.Drawing.Size(110, 30);
            this.buttonAvisNegatif.TabIndex = 2;
            this.buttonAvisNegatif.Text = "Avis négatifs";
            this.buttonAvisNegatif.UseVisualStyleBackColor = true;
            this.buttonAvisNegatif.Click += new System.EventHandler(this.buttonAvisNegatif_Click);
            // 
            // buttonDeleteAvis
            // 
            this.buttonDeleteAvis.Location = new System.Drawing.Point(364, 22);
            this.buttonDeleteAvis.Name = "buttonDeleteAvis";
            this.buttonDeleteAvis.Size = new System.Drawing.Size(110, 30);
            this.buttonDeleteAvis.TabIndex = 3;
            this.buttonDeleteAvis.Text = "Supprimer l'avis";
            this.buttonDeleteAvis.UseVisualStyleBackColor = true;
            this.buttonDeleteAvis.Click += new System.EventHandler(this.buttonDeleteAvis_Click);
            // 
            // labelCountAvisPositif
            // 
            this.labelCountAvisPositif.AutoSize = true;
            this.labelCountAvisPositif.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCountAvisPositif.ForeColor = System.Drawing.Color.Green;
            this.labelCountAvisPositif.Location = new System.Drawing.Point(10, 62);
            this.labelCountAvisPositif.Name = "labelCountAvisPositif";
            this.labelCountAvisPositif.TabIndex = 4;
            this.labelCountAvisPositif.Text = "";
            // 
            // labelCountAvisNegatif
            // 
            this.labelCountAvisNegatif.AutoSize = true;
            this.labelCountAvisNegatif.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCountAvisNegatif.ForeColor = System.Drawing.Color.Red;
            this.labelCountAvisNegatif.Location = new System.Drawing.Point(246, 62);
            this.labelCountAvisNegatif.Name = "labelCountAvisNegatif";
            this.labelCountAvisNegatif.TabIndex = 5;
            this.labelCountAvisNegatif.Text = "";
            // 
            // dataGridViewSuiviCmd
            // 
            this.dataGridViewSuiviCmd.AllowUserToAddRows = false;
            this.dataGridViewSuiviCmd.AllowUserToDeleteRows = false;
            this.dataGridViewSuiviCmd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewSuiviCmd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSuiviCmd.Location = new System.Drawing.Point(10, 84);
            this.dataGridViewSuiviCmd.Name = "dataGridViewSuiviCmd";
            this.dataGridViewSuiviCmd.ReadOnly = true;
            this.dataGridViewSuiviCmd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSuiviCmd.Size = new System.Drawing.Size(600, 714);
            this.dataGridViewSuiviCmd.TabIndex = 6;
            this.dataGridViewSuiviCmd.DoubleClick += new System.EventHandler(this.dataGridViewSuiviCmd_DoubleClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panelSAV);
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Location = new System.Drawing.Point(636, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(708, 808);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "SAV";
            // 
            // panelSAV
            // 
            this.panelSAV.Controls.Add(this.label17);
            this.panelSAV.Controls.Add(this.textBoxRefCmdSav);
            this.panelSAV.Controls.Add(this.buttonResetCmdSAV);
            this.panelSAV.Controls.Add(this.buttonRefreshNbAppelToday);
            this.panelSAV.Controls.Add(this.labelNbAppelToday);
            this.panelSAV.Controls.Add(this.dataGridViewSAV);
            this.panelSAV.Controls.Add(this.dataGridViewSavStatut);
            this.panelSAV.Controls.Add(this.comboBoxSAV);
            this.panelSAV.Controls.Add(this.panelRbSAV);
            this.panelSAV.Controls.Add(this.label18);
            this.panelSAV.Controls.Add(this.comboBoxInterlocuteurSAV);
            this.panelSAV.Controls.Add(this.textBoxNoteSAV);
            this.panelSAV.Controls.Add(this.buttonAddSAV);
            this.panelSAV.Controls.Add(this.buttonEndSAV);
            this.panelSAV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSAV.Location = new System.Drawing.Point(3, 16);
            this.panelSAV.Name = "panelSAV";
            this.panelSAV.Size = new System.Drawing.Size(702, 789);
            this.panelSAV.TabIndex = 0;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 11);
            this.label17.Name = "label17";
            this.label17.TabIndex = 0;
            this.label17.Text = "N° commande :";
            // 
            // textBoxRefCmdSav
            // 
            this.textBoxRefCmdSav.Location = new System.Drawing.Point(99, 8);
            this.textBoxRefCmdSav.Name = "textBoxRefCmdSav";
            this.textBoxRefCmdSav.Size = new System.Drawing.Size(180, 20);
            this.textBoxRefCmdSav.TabIndex = 1;
            this.textBoxRefCmdSav.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxRefCmdSav_KeyPress);
            // 
            // buttonResetCmdSAV
            // 
            this.buttonResetCmdSAV.Location = new System.Drawing.Point(289, 5);
            this.buttonResetCmdSAV.Name = "buttonResetCmdSAV";
            this.buttonResetCmdSAV.Size = new System.Drawing.Size(120, 26);
            this.buttonResetCmdSAV.TabIndex = 2;
            this.buttonResetCmdSAV.Text = "Réinitialiser";
            this.buttonResetCmdSAV.UseVisualStyleBackColor = true;
            this.buttonResetCmdSAV.Click += new System.EventHandler(this.buttonResetCmdSAV_Click);
            // 
            // buttonRefreshNbAppelToday
            // 
            this.buttonRefreshNbAppelToday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRefreshNbAppelToday.Location = new System.Drawing.Point(478, 5);
            this.buttonRefreshNbAppelToday.Name = "buttonRefreshNbAppelToday";
            this.buttonRefreshNbAppelToday.Size = new System.Drawing.Size(210, 26);
            this.buttonRefreshNbAppelToday.TabIndex = 3;
            this.buttonRefreshNbAppelToday.Text = "Actualiser le nombre d'appels";
            this.buttonRefreshNbAppelToday.UseVisualStyleBackColor = true;
            this.buttonRefreshNbAppelToday.Click += new System.EventHandler(this.buttonRefreshNbAppelToday_Click);
            // 
            // labelNbAppelToday
            // 
            this.labelNbAppelToday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelNbAppelToday.AutoSize = true;
            this.labelNbAppelToday.Location = new System.Drawing.Point(478, 38);
            this.labelNbAppelToday.Name = "labelNbAppelToday";
            this.labelNbAppelToday.TabIndex = 4;
            this.labelNbAppelToday.Text = "Nombre d'appel aujourd'hui :";
            // 
            // dataGridViewSAV
            // 
            this.dataGridViewSAV.AllowUserToAddRows = false;
            this.dataGridViewSAV.AllowUserToDeleteRows = false;
            this.dataGridViewSAV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewSAV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSAV.Location = new System.Drawing.Point(8, 60);
            this.dataGridViewSAV.Name = "dataGridViewSAV";
            this.dataGridViewSAV.ReadOnly = true;
            this.dataGridViewSAV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSAV.Size = new System.Drawing.Size(680, 200);
            this.dataGridViewSAV.TabIndex = 5;
            // 
            // dataGridViewSavStatut
            // 
            this.dataGridViewSavStatut.AllowUserToAddRows = false;
            this.dataGridViewSavStatut.AllowUserToDeleteRows = false;
            this.dataGridViewSavStatut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewSavStatut.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSavStatut.Location = new System.Drawing.Point(8, 268);
            this.dataGridViewSavStatut.Name = "dataGridViewSavStatut";
            this.dataGridViewSavStatut.ReadOnly = true;
            this.dataGridViewSavStatut.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSavStatut.Size = new System.Drawing.Size(680, 150);
            this.dataGridViewSavStatut.TabIndex = 6;
            // 
            // comboBoxSAV
            // 
            this.comboBoxSAV.FormattingEnabled = true;
            this.comboBoxSAV.Location = new System.Drawing.Point(8, 428);
            this.comboBoxSAV.Name = "comboBoxSAV";
            this.comboBoxSAV.Size = new System.Drawing.Size(400, 21);
            this.comboBoxSAV.TabIndex = 7;
            this.comboBoxSAV.SelectedIndexChanged += new System.EventHandler(this.comboBoxSAV_SelectedIndexChanged);
            // 
            // panelRbSAV
            // 
            this.panelRbSAV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelRbSAV.AutoScroll = true;
            this.panelRbSAV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelRbSAV.Location = new System.Drawing.Point(8, 456);
            this.panelRbSAV.Name = "panelRbSAV";
            this.panelRbSAV.Size = new System.Drawing.Size(680, 176);
            this.panelRbSAV.TabIndex = 8;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(8, 644);
            this.label18.Name = "label18";
            this.label18.TabIndex = 9;
            this.label18.Text = "Interlocuteur :";
            // 
            // comboBoxInterlocuteurSAV
            // 
            this.comboBoxInterlocuteurSAV.FormattingEnabled = true;
            this.comboBoxInterlocuteurSAV.Location = new System.Drawing.Point(113, 640);
            this.comboBoxInterlocuteurSAV.Name = "comboBoxInterlocuteurSAV";
            this.comboBoxInterlocuteurSAV.Size = new System.Drawing.Size(220, 21);
            this.comboBoxInterlocuteurSAV.TabIndex = 10;
            // 
            // textBoxNoteSAV
            // 
            this.textBoxNoteSAV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNoteSAV.Location = new System.Drawing.Point(8, 668);
            this.textBoxNoteSAV.Multiline = true;
            this.textBoxNoteSAV.Name = "textBoxNoteSAV";
            this.textBoxNoteSAV.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxNoteSAV.Size = new System.Drawing.Size(680, 64);
            this.textBoxNoteSAV.TabIndex = 11;
            // 
            // buttonAddSAV
            // 
            this.buttonAddSAV.Location = new System.Drawing.Point(8, 740);
            this.buttonAddSAV.Name = "buttonAddSAV";
            this.buttonAddSAV.Size = new System.Drawing.Size(200, 34);
            this.buttonAddSAV.TabIndex = 12;
            this.buttonAddSAV.Text = "Enregistrer l'appel";
            this.buttonAddSAV.UseVisualStyleBackColor = true;
            this.buttonAddSAV.Click += new System.EventHandler(this.buttonAddSAV_Click);
            // 
            // buttonEndSAV
            // 
            this.buttonEndSAV.Location = new System.Drawing.Point(216, 740);
            this.buttonEndSAV.Name = "buttonEndSAV";
            this.buttonEndSAV.Size = new System.Drawing.Size(200, 34);
            this.buttonEndSAV.TabIndex = 13;
            this.buttonEndSAV.Text = "Clôturer le SAV";
            this.buttonEndSAV.UseVisualStyleBackColor = true;
            this.buttonEndSAV.Click += new System.EventHandler(this.buttonEndSAV_Click);
            // 
            // tabPageTools
            // 
            this.tabPageTools.Controls.Add(this.tabControl2);
            this.tabPageTools.Location = new System.Drawing.Point(4, 22);
            this.tabPageTools.Name = "tabPageTools";
            this.tabPageTools.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTools.Size = new System.Drawing.Size(1352, 824);
            this.tabPageTools.Text = "Outils";
            this.tabPageTools.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPageOutils);
            this.tabControl2.Controls.Add(this.tabPageToolsSav);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(3, 3);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(1346, 818);
            this.tabControl2.TabIndex = 0;
            // 
            // tabPageOutils
            // 
            this.tabPageOutils.Controls.Add(this.buttonLaunchGSM);
            this.tabPageOutils.Controls.Add(this.buttonStatistiques);
            this.tabPageOutils.Controls.Add(this.buttonUpdateISAM);
            this.tabPageOutils.Controls.Add(this.buttonUpdatePrasco);
            this.tabPageOutils.Controls.Add(this.buttonUpdatePrascoRome);
            this.tabPageOutils.Controls.Add(this.buttonTestApiVanWezel);
            this.tabPageOutils.Controls.Add(this.buttonNbrVisiteSuiviCmd);
            this.tabPageOutils.Controls.Add(this.buttonOpenScan);
            this.tabPageOutils.Controls.Add(this.buttonOpenEDT);
            this.tabPageOutils.Controls.Add(this.buttonOpenRecepSupplier);
            this.tabPageOutils.Controls.Add(this.buttonDeleteSendOrder1Month);
            this.tabPageOutils.Controls.Add(this.buttonPurgeHistorique);
            this.tabPageOutils.Controls.Add(this.dateTimePickerReset);
            this.tabPageOutils.Controls.Add(this.buttonResetData);
            this.tabPageOutils.Controls.Add(this.groupBox8);
            this.tabPageOutils.Location = new System.Drawing.Point(4, 22);
            this.tabPageOutils.Name = "tabPageOutils";
            this.tabPageOutils.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOutils.Size = new System.Drawing.Size(1338, 792);
            this.tabPageOutils.Text = "Outils";
            this.tabPageOutils.UseVisualStyleBackColor = true;
            // 
            // buttonLaunchGSM
            // 
            this.buttonLaunchGSM.Location = new System.Drawing.Point(16, 16);
            this.buttonLaunchGSM.Name = "buttonLaunchGSM";
            this.buttonLaunchGSM.Size = new System.Drawing.Size(260, 34);
            this.buttonLaunchGSM.TabIndex = 0;
            this.buttonLaunchGSM.Text = "Lancer GSM";
            this.buttonLaunchGSM.UseVisualStyleBackColor = true;
            this.buttonLaunchGSM.Click += new System.EventHandler(this.buttonLaunchGSM_Click_1);
            // 
            // buttonStatistiques
            // 
            this.buttonStatistiques.Location = new System.Drawing.Point(16, 58);
            this.buttonStatistiques.Name = "buttonStatistiques";
            this.buttonStatistiques.Size = new System.Drawing.Size(260, 34);
            this.buttonStatistiques.TabIndex = 1;
            this.buttonStatistiques.Text = "Statistiques";
            this.buttonStatistiques.UseVisualStyleBackColor = true;
            this.buttonStatistiques.Click += new System.EventHandler(this.buttonStatistiques_Click_1);
            // 
            // buttonUpdateISAM
            // 
            this.buttonUpdateISAM.Location = new System.Drawing.Point(16, 100);
            this.buttonUpdateISAM.Name = "buttonUpdateISAM";
            this.buttonUpdateISAM.Size = new System.Drawing.Size(260, 34);
            this.buttonUpdateISAM.TabIndex = 2;
            this.buttonUpdateISAM.Text = "Mise à jour ISAM";
            this.buttonUpdateISAM.UseVisualStyleBackColor = true;
            this.buttonUpdateISAM.Click += new System.EventHandler(this.buttonUpdateISAM_Click);
            // 
            // buttonUpdatePrasco
            // 
            this.buttonUpdatePrasco.Location = new System.Drawing.Point(16, 142);
            this.buttonUpdatePrasco.Name = "buttonUpdatePrasco";
            this.buttonUpdatePrasco.Size = new System.Drawing.Size(260, 34);
            this.buttonUpdatePrasco.TabIndex = 3;
            this.buttonUpdatePrasco.Text = "Mise à jour PRASCO";
            this.buttonUpdatePrasco.UseVisualStyleBackColor = true;
            this.buttonUpdatePrasco.Click += new System.EventHandler(this.buttonUpdatePrasco_Click);
            // 
            // buttonUpdatePrascoRome
            // 
            this.buttonUpdatePrascoRome.Location = new System.Drawing.Point(16, 184);
            this.buttonUpdatePrascoRome.Name = "buttonUpdatePrascoRome";
            this.buttonUpdatePrascoRome.Size = new System.Drawing.Size(260, 34);
            this.buttonUpdatePrascoRome.TabIndex = 4;
            this.buttonUpdatePrascoRome.Text = "Mise à jour PRASCO Rome";
            this.buttonUpdatePrascoRome.UseVisualStyleBackColor = true;
            this.buttonUpdatePrascoRome.Click += new System.EventHandler(this.buttonUpdatePrascoRome_Click);
            // 
            // buttonTestApiVanWezel
            // 
            this.buttonTestApiVanWezel.Location = new System.Drawing.Point(16, 226);
            this.buttonTestApiVanWezel.Name = "buttonTestApiVanWezel";
            this.buttonTestApiVanWezel.Size = new System.Drawing.Size(260, 34);
            this.buttonTestApiVanWezel.TabIndex = 5;
            this.buttonTestApiVanWezel.Text = "Fichier Van Wezel";
            this.buttonTestApiVanWezel.UseVisualStyleBackColor = true;
            this.buttonTestApiVanWezel.Click += new System.EventHandler(this.buttonTestApiVanWezel_Click);
            // 
            // buttonNbrVisiteSuiviCmd
            // 
            this.buttonNbrVisiteSuiviCmd.Location = new System.Drawing.Point(16, 268);
            this.buttonNbrVisiteSuiviCmd.Name = "buttonNbrVisiteSuiviCmd";
            this.buttonNbrVisiteSuiviCmd.Size = new System.Drawing.Size(260, 34);
            this.buttonNbrVisiteSuiviCmd.TabIndex = 6;
            this.buttonNbrVisiteSuiviCmd.Text = "Visites du suivi commande";
            this.buttonNbrVisiteSuiviCmd.UseVisualStyleBackColor = true;
            this.buttonNbrVisiteSuiviCmd.Click += new System.EventHandler(this.buttonNbrVisiteSuiviCmd_Click);
            // 
            // buttonOpenScan
            // 
            this.buttonOpenScan.Location = new System.Drawing.Point(300, 16);
            this.buttonOpenScan.Name = "buttonOpenScan";
            this.buttonOpenScan.Size = new System.Drawing.Size(260, 34);
            this.buttonOpenScan.TabIndex = 7;
            this.buttonOpenScan.Text = "Fenêtre scan (plein écran)";
            this.buttonOpenScan.UseVisualStyleBackColor = true;
            this.buttonOpenScan.Click += new System.EventHandler(this.buttonOpenScan_Click);
            // 
            // buttonOpenEDT
            // 
            this.buttonOpenEDT.Location = new System.Drawing.Point(300, 58);
            this.buttonOpenEDT.Name = "buttonOpenEDT";
            this.buttonOpenEDT.Size = new System.Drawing.Size(260, 34);
            this.buttonOpenEDT.TabIndex = 8;
            this.buttonOpenEDT.Text = "Fenêtre emploi du temps";
            this.buttonOpenEDT.UseVisualStyleBackColor = true;
            this.buttonOpenEDT.Click += new System.EventHandler(this.buttonOpenEDT_Click);
            // 
            // buttonOpenRecepSupplier
            // 
            this.buttonOpenRecepSupplier.Location = new System.Drawing.Point(300, 100);
            this.buttonOpenRecepSupplier.Name = "buttonOpenRecepSupplier";
            this.buttonOpenRecepSupplier.Size = new System.Drawing.Size(260, 34);
            this.buttonOpenRecepSupplier.TabIndex = 9;
            this.buttonOpenRecepSupplier.Text = "Fenêtre réception fournisseur";
            this.buttonOpenRecepSupplier.UseVisualStyleBackColor = true;
            this.buttonOpenRecepSupplier.Click += new System.EventHandler(this.buttonOpenRecepSupplier_Click);
            // 
            // buttonDeleteSendOrder1Month
            // 
            this.buttonDeleteSendOrder1Month.Location = new System.Drawing.Point(584, 16);
            this.buttonDeleteSendOrder1Month.Name = "buttonDeleteSendOrder1Month";
            this.buttonDeleteSendOrder1Month.Size = new System.Drawing.Size(260, 34);
            this.buttonDeleteSendOrder1Month.TabIndex = 10;
            this.buttonDeleteSendOrder1Month.Text = "Supprimer les envoyées > 1 mois";
            this.buttonDeleteSendOrder1Month.UseVisualStyleBackColor = true;
            this.buttonDeleteSendOrder1Month.Click += new System.EventHandler(this.buttonDeleteSendOrder1Month_Click);
            // 
            // buttonPurgeHistorique
            // 
            this.buttonPurgeHistorique.Location = new System.Drawing.Point(584, 58);
            this.buttonPurgeHistorique.Name = "buttonPurgeHistorique";
            this.buttonPurgeHistorique.Size = new System.Drawing.Size(260, 34);
            this.buttonPurgeHistorique.TabIndex = 11;
            this.buttonPurgeHistorique.Text = "Purger l'historique";
            this.buttonPurgeHistorique.UseVisualStyleBackColor = true;
            this.buttonPurgeHistorique.Click += new System.EventHandler(this.buttonPurgeHistorique_Click);
            // 
            // dateTimePickerReset
            // 
            this.dateTimePickerReset.Location = new System.Drawing.Point(584, 106);
            this.dateTimePickerReset.Name = "dateTimePickerReset";
            this.dateTimePickerReset.Size = new System.Drawing.Size(260, 20);
            this.dateTimePickerReset.TabIndex = 12;
            // 
            // buttonResetData
            // 
            this.buttonResetData.Location = new System.Drawing.Point(584, 132);
            this.buttonResetData.Name = "buttonResetData";
            this.buttonResetData.Size = new System.Drawing.Size(260, 34);
            this.buttonResetData.TabIndex = 13;
            this.buttonResetData.Text = "Supprimer les commandes jusqu'au…";
            this.buttonResetData.UseVisualStyleBackColor = true;
            this.buttonResetData.Click += new System.EventHandler(this.buttonResetData_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label16);
            this.groupBox8.Controls.Add(this.dateTimePickerOxatisStart);
            this.groupBox8.Controls.Add(this.dateTimePickerOxatisTimeStart);
            this.groupBox8.Controls.Add(this.label19);
            this.groupBox8.Controls.Add(this.dateTimePickerOxatisEnd);
            this.groupBox8.Controls.Add(this.dateTimePickerOxatisTimeEnd);
            this.groupBox8.Controls.Add(this.buttontestImportOxatis);
            this.groupBox8.Location = new System.Drawing.Point(16, 320);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(560, 110);
            this.groupBox8.TabIndex = 14;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Import Oxatis par période";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 31);
            this.label16.Name = "label16";
            this.label16.TabIndex = 0;
            this.label16.Text = "Du :";
            // 
            // dateTimePickerOxatisStart
            // 
            this.dateTimePickerOxatisStart.Location = new System.Drawing.Point(48, 28);
            this.dateTimePickerOxatisStart.Name = "dateTimePickerOxatisStart";
            this.dateTimePickerOxatisStart.Size = new System.Drawing.Size(200, 20);
            this.dateTimePickerOxatisStart.TabIndex = 1;
            // 
            // dateTimePickerOxatisTimeStart
            // 
            this.dateTimePickerOxatisTimeStart.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerOxatisTimeStart.Location = new System.Drawing.Point(256, 28);
            this.dateTimePickerOxatisTimeStart.Name = "dateTimePickerOxatisTimeStart";
            this.dateTimePickerOxatisTimeStart.ShowUpDown = true;
            this.dateTimePickerOxatisTimeStart.Size = new System.Drawing.Size(100, 20);
            this.dateTimePickerOxatisTimeStart.TabIndex = 2;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(12, 67);
            this.label19.Name = "label19";
            this.label19.TabIndex = 3;
            this.label19.Text = "Au :";
            // 
            // dateTimePickerOxatisEnd
            // 
            this.dateTimePickerOxatisEnd.Location = new System.Drawing.Point(48, 64);
            this.dateTimePickerOxatisEnd.Name = "dateTimePickerOxatisEnd";
            this.dateTimePickerOxatisEnd.Size = new System.Drawing.Size(200, 20);
            this.dateTimePickerOxatisEnd.TabIndex = 4;
            // 
            // dateTimePickerOxatisTimeEnd
            // 
            this.dateTimePickerOxatisTimeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerOxatisTimeEnd.Location = new System.Drawing.Point(256, 64);
            this.dateTimePickerOxatisTimeEnd.Name = "dateTimePickerOxatisTimeEnd";
            this.dateTimePickerOxatisTimeEnd.ShowUpDown = true;
            this.dateTimePickerOxatisTimeEnd.Size = new System.Drawing.Size(100, 20);
            this.dateTimePickerOxatisTimeEnd.TabIndex = 5;
            // 
            // buttontestImportOxatis
            // 
            this.buttontestImportOxatis.Location = new System.Drawing.Point(376, 26);
            this.buttontestImportOxatis.Name = "buttontestImportOxatis";
            this.buttontestImportOxatis.Size = new System.Drawing.Size(168, 60);
            this.buttontestImportOxatis.TabIndex = 6;
            this.buttontestImportOxatis.Text = "Importer depuis Oxatis";
            this.buttontestImportOxatis.UseVisualStyleBackColor = true;
            this.buttontestImportOxatis.Click += new System.EventHandler(this.buttontestImportOxatis_Click);
            // 
            // tabPageToolsSav
            // 
            this.tabPageToolsSav.Controls.Add(this.groupBox3);
            this.tabPageToolsSav.Controls.Add(this.groupBox4);
            this.tabPageToolsSav.Location = new System.Drawing.Point(4, 22);
            this.tabPageToolsSav.Name = "tabPageToolsSav";
            this.tabPageToolsSav.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageToolsSav.Size = new System.Drawing.Size(1338, 792);
            this.tabPageToolsSav.Text = "SAV";
            this.tabPageToolsSav.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.comboBoxChoiceSav);
            this.groupBox3.Controls.Add(this.textBoxChoiceSav);
            this.groupBox3.Controls.Add(this.buttonAddSavToBDD);
            this.groupBox3.Location = new System.Drawing.Point(16, 16);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(560, 130);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Ajouter un choix SAV (question, puis réponse)";
            // 
            // comboBoxChoiceSav
            // 
            this.comboBoxChoiceSav.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboBoxChoiceSav.FormattingEnabled = true;
            this.comboBoxChoiceSav.Location = new System.Drawing.Point(12, 24);
            this.comboBoxChoiceSav.Name = "comboBoxChoiceSav";
            this.comboBoxChoiceSav.Size = new System.Drawing.Size(536, 21);
            this.comboBoxChoiceSav.TabIndex = 0;
            // 
            // textBoxChoiceSav
            // 
            this.textBoxChoiceSav.Location = new System.Drawing.Point(12, 56);
            this.textBoxChoiceSav.Name = "textBoxChoiceSav";
            this.textBoxChoiceSav.Size = new System.Drawing.Size(536, 20);
            this.textBoxChoiceSav.TabIndex = 1;
            // 
            // buttonAddSavToBDD
            // 
            this.buttonAddSavToBDD.Location = new System.Drawing.Point(12, 86);
            this.buttonAddSavToBDD.Name = "buttonAddSavToBDD";
            this.buttonAddSavToBDD.Size = new System.Drawing.Size(200, 30);
            this.buttonAddSavToBDD.TabIndex = 2;
            this.buttonAddSavToBDD.Text = "Ajouter le choix";
            this.buttonAddSavToBDD.UseVisualStyleBackColor = true;
            this.buttonAddSavToBDD.Click += new System.EventHandler(this.buttonAddSavToBDD_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.textBoxInterlocuteurSAV);
            this.groupBox4.Controls.Add(this.buttonAddInterlocuteurSAV);
            this.groupBox4.Location = new System.Drawing.Point(600, 16);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(400, 130);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Ajouter un interlocuteur SAV";
            // 
            // textBoxInterlocuteurSAV
            // 
            this.textBoxInterlocuteurSAV.Location = new System.Drawing.Point(12, 24);
            this.textBoxInterlocuteurSAV.Name = "textBoxInterlocuteurSAV";
            this.textBoxInterlocuteurSAV.Size = new System.Drawing.Size(376, 20);
            this.textBoxInterlocuteurSAV.TabIndex = 0;
            // 
            // buttonAddInterlocuteurSAV
            // 
            this.buttonAddInterlocuteurSAV.Location = new System.Drawing.Point(12, 56);
            this.buttonAddInterlocuteurSAV.Name = "buttonAddInterlocuteurSAV";
            this.buttonAddInterlocuteurSAV.Size = new System.Drawing.Size(200, 30);
            this.buttonAddInterlocuteurSAV.TabIndex = 1;
            this.buttonAddInterlocuteurSAV.Text = "Ajouter l'interlocuteur";
            this.buttonAddInterlocuteurSAV.UseVisualStyleBackColor = true;
            this.buttonAddInterlocuteurSAV.Click += new System.EventHandler(this.buttonAddInterlocuteurSAV_Click);
            // 
            // tabPageTMS
            // 
            this.tabPageTMS.Controls.Add(this.label29);
            this.tabPageTMS.Controls.Add(this.textBoxSearchRefCmdTransporteur);
            this.tabPageTMS.Controls.Add(this.DGV_Transporteur);
            this.tabPageTMS.Controls.Add(this.buttonRefreshTransporteur);
            this.tabPageTMS.Controls.Add(this.buttonDeleteTrackingNumber);
            this.tabPageTMS.Controls.Add(this.dateTimePickerTransporteur);
            this.tabPageTMS.Controls.Add(this.buttonNbColisExpedieTransporteur);
            this.tabPageTMS.Controls.Add(this.buttonBordereauDPD);
            this.tabPageTMS.Controls.Add(this.buttonBordereauColissimo);
            this.tabPageTMS.Location = new System.Drawing.Point(4, 22);
            this.tabPageTMS.Name = "tabPageTMS";
            this.tabPageTMS.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTMS.Size = new System.Drawing.Size(1352, 824);
            this.tabPageTMS.Text = "Transporteurs";
            this.tabPageTMS.UseVisualStyleBackColor = true;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(8, 13);
            this.label29.Name = "label29";
            this.label29.TabIndex = 0;
            this.label29.Text = "N° commande :";
            // 
            // textBoxSearchRefCmdTransporteur
            // 
            this.textBoxSearchRefCmdTransporteur.Location = new System.Drawing.Point(99, 10);
            this.textBoxSearchRefCmdTransporteur.Name = "textBoxSearchRefCmdTransporteur";
            this.textBoxSearchRefCmdTransporteur.Size = new System.Drawing.Size(180, 20);
            this.textBoxSearchRefCmdTransporteur.TabIndex = 1;
            this.textBoxSearchRefCmdTransporteur.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxSearchRefCmdTransporteur_KeyPress);
            // 
            // DGV_Transporteur
            // 
            this.DGV_Transporteur.AllowUserToAddRows = false;
            this.DGV_Transporteur.AllowUserToDeleteRows = false;
            this.DGV_Transporteur.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.DGV_Transporteur.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV_Transporteur.Location = new System.Drawing.Point(8, 40);
            this.DGV_Transporteur.Name = "DGV_Transporteur";
            this.DGV_Transporteur.ReadOnly = true;
            this.DGV_Transporteur.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV_Transporteur.Size = new System.Drawing.Size(1114, 776);
            this.DGV_Transporteur.TabIndex = 2;
            // 
            // buttonRefreshTransporteur
            // 
            this.buttonRefreshTransporteur.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRefreshTransporteur.Location = new System.Drawing.Point(1130, 40);
            this.buttonRefreshTransporteur.Name = "buttonRefreshTransporteur";
            this.buttonRefreshTransporteur.Size = new System.Drawing.Size(214, 34);
            this.buttonRefreshTransporteur.TabIndex = 3;
            this.buttonRefreshTransporteur.Text = "Rafraîchir";
            this.buttonRefreshTransporteur.UseVisualStyleBackColor = true;
            this.buttonRefreshTransporteur.Click += new System.EventHandler(this.buttonRefreshTransporteur_Click);
            // 
            // buttonDeleteTrackingNumber
            // 
            this.buttonDeleteTrackingNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDeleteTrackingNumber.Location = new System.Drawing.Point(1130, 82);
            this.buttonDeleteTrackingNumber.Name = "buttonDeleteTrackingNumber";
            this.buttonDeleteTrackingNumber.Size = new System.Drawing.Size(214, 34);
            this.buttonDeleteTrackingNumber.TabIndex = 4;
            this.buttonDeleteTrackingNumber.Text = "Supprimer le n° de suivi";
            this.buttonDeleteTrackingNumber.UseVisualStyleBackColor = true;
            this.buttonDeleteTrackingNumber.Click += new System.EventHandler(this.buttonDeleteTrackingNumber_Click);
            // 
            // dateTimePickerTransporteur
            // 
            this.dateTimePickerTransporteur.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerTransporteur.Location = new System.Drawing.Point(1130, 134);
            this.dateTimePickerTransporteur.Name = "dateTimePickerTransporteur";
            this.dateTimePickerTransporteur.Size = new System.Drawing.Size(214, 20);
            this.dateTimePickerTransporteur.TabIndex = 5;
            // 
            // buttonNbColisExpedieTransporteur
            // 
            this.buttonNbColisExpedieTransporteur.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNbColisExpedieTransporteur.Location = new System.Drawing.Point(1130, 162);
            this.buttonNbColisExpedieTransporteur.Name = "buttonNbColisExpedieTransporteur";
            this.buttonNbColisExpedieTransporteur.Size = new System.Drawing.Size(214, 34);
            this.buttonNbColisExpedieTransporteur.TabIndex = 6;
            this.buttonNbColisExpedieTransporteur.Text = "Nb colis expédiés ce jour";
            this.buttonNbColisExpedieTransporteur.UseVisualStyleBackColor = true;
            this.buttonNbColisExpedieTransporteur.Click += new System.EventHandler(this.buttonNbColisExpedieTransporteur_Click);
            // 
            // buttonBordereauDPD
            // 
            this.buttonBordereauDPD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBordereauDPD.Location = new System.Drawing.Point(1130, 204);
            this.buttonBordereauDPD.Name = "buttonBordereauDPD";
            this.buttonBordereauDPD.Size = new System.Drawing.Size(214, 34);
            this.buttonBordereauDPD.TabIndex = 7;
            this.buttonBordereauDPD.Text = "Bordereau DPD";
            this.buttonBordereauDPD.UseVisualStyleBackColor = true;
            this.buttonBordereauDPD.Click += new System.EventHandler(this.buttonBordereauDPD_Click);
            // 
            // buttonBordereauColissimo
            // 
            this.buttonBordereauColissimo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBordereauColissimo.Location = new System.Drawing.Point(1130, 246);
            this.buttonBordereauColissimo.Name = "buttonBordereauColissimo";
            this.buttonBordereauColissimo.Size = new System.Drawing.Size(214, 34);
            this.buttonBordereauColissimo.TabIndex = 8;
            this.buttonBordereauColissimo.Text = "Bordereau Colissimo";
            this.buttonBordereauColissimo.UseVisualStyleBackColor = true;
            this.buttonBordereauColissimo.Click += new System.EventHandler(this.buttonBordereauColissimo_Click);
            // 
            // tabPageDashboard
            // 
            this.tabPageDashboard.Controls.Add(this.label30);
            this.tabPageDashboard.Controls.Add(this.textBox1);
            this.tabPageDashboard.Controls.Add(this.label31);
            this.tabPageDashboard.Controls.Add(this.button4);
            this.tabPageDashboard.Controls.Add(this.button5);
            this.tabPageDashboard.Controls.Add(this.button6);
            this.tabPageDashboard.Controls.Add(this.button7);
            this.tabPageDashboard.Controls.Add(this.label32);
            this.tabPageDashboard.Controls.Add(this.button8);
            this.tabPageDashboard.Controls.Add(this.button9);
            this.tabPageDashboard.Controls.Add(this.button10);
            this.tabPageDashboard.Controls.Add(this.button11);
            this.tabPageDashboard.Controls.Add(this.label33);
            this.tabPageDashboard.Controls.Add(this.button12);
            this.tabPageDashboard.Controls.Add(this.button13);
            this.tabPageDashboard.Controls.Add(this.button14);
            this.tabPageDashboard.Controls.Add(this.button15);
            this.tabPageDashboard.Location = new System.Drawing.Point(4, 22);
            this.tabPageDashboard.Name = "tabPageDashboard";
            this.tabPageDashboard.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDashboard.Size = new System.Drawing.Size(1352, 824);
            this.tabPageDashboard.Text = "Tableau de bord";
            this.tabPageDashboard.UseVisualStyleBackColor = true;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(16, 16);
            this.label30.Name = "label30";
            this.label30.TabIndex = 0;
            this.label30.Text = "Tableau de bord";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(16, 52);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(300, 20);
            this.textBox1.TabIndex = 1;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(16, 96);
            this.label31.Name = "label31";
            this.label31.TabIndex = 2;
            this.label31.Text = "Commandes";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(16, 120);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(180, 40);
            this.button4.TabIndex = 3;
            this.button4.Text = "Bouton 4";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(206, 120);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(180, 40);
            this.button5.TabIndex = 4;
            this.button5.Text = "Bouton 5";
            this.button5.UseVisualStyleBackColor = true;
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(396, 120);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(180, 40);
            this.button6.TabIndex = 5;
            this.button6.Text = "Bouton 6";
            this.button6.UseVisualStyleBackColor = true;
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(586, 120);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(180, 40);
            this.button7.TabIndex = 6;
            this.button7.Text = "Bouton 7";
            this.button7.UseVisualStyleBackColor = true;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(16, 176);
            this.label32.Name = "label32";
            this.label32.TabIndex = 7;
            this.label32.Text = "Réceptions";
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(16, 200);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(180, 40);
            this.button8.TabIndex = 8;
            this.button8.Text = "Bouton 8";
            this.button8.UseVisualStyleBackColor = true;
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(206, 200);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(180, 40);
            this.button9.TabIndex = 9;
            this.button9.Text = "Bouton 9";
            this.button9.UseVisualStyleBackColor = true;
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(396, 200);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(180, 40);
            this.button10.TabIndex = 10;
            this.button10.Text = "Bouton 10";
            this.button10.UseVisualStyleBackColor = true;
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(586, 200);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(180, 40);
            this.button11.TabIndex = 11;
            this.button11.Text = "Bouton 11";
            this.button11.UseVisualStyleBackColor = true;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.Location = new System.Drawing.Point(16, 256);
            this.label33.Name = "label33";
            this.label33.TabIndex = 12;
            this.label33.Text = "Expéditions";
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(16, 280);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(180, 40);
            this.button12.TabIndex = 13;
            this.button12.Text = "Bouton 12";
            this.button12.UseVisualStyleBackColor = true;
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(206, 280);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(180, 40);
            this.button13.TabIndex = 14;
            this.button13.Text = "Bouton 13";
            this.button13.UseVisualStyleBackColor = true;
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(396, 280);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(180, 40);
            this.button14.TabIndex = 15;
            this.button14.Text = "Bouton 14";
            this.button14.UseVisualStyleBackColor = true;
            // 
            // button15
            // 
            this.button15.Location = new System.Drawing.Point(586, 280);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(180, 40);
            this.button15.TabIndex = 16;
            this.button15.Text = "Bouton 15";
            this.button15.UseVisualStyleBackColor = true;
            // 
            // tabPageArchive
            // 
            this.tabPageArchive.Controls.Add(this.label34);
            this.tabPageArchive.Controls.Add(this.textBoxSearchRefCmdArchive);
            this.tabPageArchive.Controls.Add(this.label35);
            this.tabPageArchive.Controls.Add(this.textBoxSearchProduitArchive);
            this.tabPageArchive.Controls.Add(this.DGV_Archive);
            this.tabPageArchive.Controls.Add(this.buttonRefreshArchive);
            this.tabPageArchive.Controls.Add(this.buttonCancelArchive);
            this.tabPageArchive.Controls.Add(this.button2ExpeArchive);
            this.tabPageArchive.Location = new System.Drawing.Point(4, 22);
            this.tabPageArchive.Name = "tabPageArchive";
            this.tabPageArchive.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageArchive.Size = new System.Drawing.Size(1352, 824);
            this.tabPageArchive.Text = "Archives";
            this.tabPageArchive.UseVisualStyleBackColor = true;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(8, 13);
            this.label34.Name = "label34";
            this.label34.TabIndex = 0;
            this.label34.Text = "N° commande :";
            // 
            // textBoxSearchRefCmdArchive
            // 
            this.textBoxSearchRefCmdArchive.Location = new System.Drawing.Point(99, 10);
            this.textBoxSearchRefCmdArchive.Name = "textBoxSearchRefCmdArchive";
            this.textBoxSearchRefCmdArchive.Size = new System.Drawing.Size(180, 20);
            this.textBoxSearchRefCmdArchive.TabIndex = 1;
            this.textBoxSearchRefCmdArchive.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxSearchRefCmdArchive_KeyPress);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(293, 13);
            this.label35.Name = "label35";
            this.label35.TabIndex = 2;
            this.label35.Text = "Produit :";
            // 
            // textBoxSearchProduitArchive
            // 
            this.textBoxSearchProduitArchive.Location = new System.Drawing.Point(357, 10);
            this.textBoxSearchProduitArchive.Name = "textBoxSearchProduitArchive";
            this.textBoxSearchProduitArchive.Size = new System.Drawing.Size(180, 20);
            this.textBoxSearchProduitArchive.TabIndex = 3;
            this.textBoxSearchProduitArchive.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxSearchProduitArchive_KeyPress);
            // 
            // DGV_Archive
            // 
            this.DGV_Archive.AllowUserToAddRows = false;
            this.DGV_Archive.AllowUserToDeleteRows = false;
            this.DGV_Archive.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.DGV_Archive.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV_Archive.Location = new System.Drawing.Point(8, 40);
            this.DGV_Archive.Name = "DGV_Archive";
            this.DGV_Archive.ReadOnly = true;
            this.DGV_Archive.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV_Archive.Size = new System.Drawing.Size(1114, 776);
            this.DGV_Archive.TabIndex = 4;
            this.DGV_Archive.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_Archive_CellClick);
            // 
            // buttonRefreshArchive
            // 
            this.buttonRefreshArchive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRefreshArchive.Location = new System.Drawing.Point(1130, 40);
            this.buttonRefreshArchive.Name = "buttonRefreshArchive";
            this.buttonRefreshArchive.Size = new System.Drawing.Size(214, 34);
            this.buttonRefreshArchive.TabIndex = 5;
            this.buttonRefreshArchive.Text = "Rafraîchir";
            this.buttonRefreshArchive.UseVisualStyleBackColor = true;
            this.buttonRefreshArchive.Click += new System.EventHandler(this.buttonRefreshArchive_Click);
            // 
            // buttonCancelArchive
            // 
            this.buttonCancelArchive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancelArchive.Location = new System.Drawing.Point(1130, 82);
            this.buttonCancelArchive.Name = "buttonCancelArchive";
            this.buttonCancelArchive.Size = new System.Drawing.Size(214, 34);
            this.buttonCancelArchive.TabIndex = 6;
            this.buttonCancelArchive.Text = "Sortir des archives";
            this.buttonCancelArchive.UseVisualStyleBackColor = true;
            this.buttonCancelArchive.Click += new System.EventHandler(this.buttonCancelArchive_Click);
            // 
            // button2ExpeArchive
            // 
            this.button2ExpeArchive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2ExpeArchive.Location = new System.Drawing.Point(1130, 124);
            this.button2ExpeArchive.Name = "button2ExpeArchive";
            this.button2ExpeArchive.Size = new System.Drawing.Size(214, 34);
            this.button2ExpeArchive.TabIndex = 7;
            this.button2ExpeArchive.Text = "Réexpédier (nouvelle réf.)";
            this.button2ExpeArchive.UseVisualStyleBackColor = true;
            this.button2ExpeArchive.Click += new System.EventHandler(this.button2ExpeArchive_Click);
            // 
            // _MAIN_FORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1360, 850);
            this.Controls.Add(this.tabControl1);
            this.MinimumSize = new System.Drawing.Size(1024, 700);
            this.Name = "_MAIN_FORM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QUAROVIA";
            this.Load += new System.EventHandler(this.OrderAurelia_Load);
            this.Resize += new System.EventHandler(this.OrderAurelia_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRecep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEDT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDemande)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSuiviCmd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSAV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSavStatut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Transporteur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Archive)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPageCmd.ResumeLayout(false);
            this.tabPageCmd.PerformLayout();
            this.tabPagePrepare.ResumeLayout(false);
            this.tabPagePrepare.PerformLayout();
            this.tabPageScan.ResumeLayout(false);
            this.tabPageScan.PerformLayout();
            this.tabPageEtiquettage.ResumeLayout(false);
            this.tabPageEtiquettage.PerformLayout();
            this.tabPageEtiquetteCommande.ResumeLayout(false);
            this.tabPageEtiquetteCommande.PerformLayout();
            this.tabPageRecepSupplier.ResumeLayout(false);
            this.tabPageRecepSupplier.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tabPageEDT.ResumeLayout(false);
            this.tabPageEDT.PerformLayout();
            this.tabPageAvisSuiviCmd.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.panelSAV.ResumeLayout(false);
            this.panelSAV.PerformLayout();
            this.panelRbSAV.ResumeLayout(false);
            this.tabPageTools.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPageOutils.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.tabPageToolsSav.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPageTMS.ResumeLayout(false);
            this.tabPageTMS.PerformLayout();
            this.tabPageDashboard.ResumeLayout(false);
            this.tabPageDashboard.PerformLayout();
            this.tabPageArchive.ResumeLayout(false);
            this.tabPageArchive.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonImportFile;
        private System.Windows.Forms.Button buttonExpedition;
        private System.Windows.Forms.Button buttonOpenScan;
        private System.Windows.Forms.Button buttonOpenEDT;
        private System.Windows.Forms.Button buttonOpenRecepSupplier;
        private System.Windows.Forms.Button buttonDeleteSendOrder1Month;
        private System.Windows.Forms.Button buttonPurgeHistorique;
        private System.Windows.Forms.DateTimePicker dateTimePickerReset;
        private System.Windows.Forms.Button buttonResetData;
        private System.Windows.Forms.Button buttonBordereauDPD;
        private System.Windows.Forms.Button buttonBordereauColissimo;
    }
}
