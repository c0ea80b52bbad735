/*
 * Runs the main window of an order-handling tool that works against a database through one shared
 * LibGSM instance. At load it reads the connection string from GSM.ini, makes sure the order and
 * article tables exist, downloads two inventory CSV files over SFTP and fills each tab's grid
 * through static helper classes such as Commande, RecepSupplier, AvisSuiviCmd and EDT. Order
 * searches build SQL from the search boxes through SqlEscape, bind the result to dataGridView1 and
 * colour its status column. The shipping import turns carrier spreadsheets into '£'-separated CSV,
 * marks each listed order as sent with its tracking number, writes history, moves finished orders
 * to the archive and logs one count row per run. InitCommande must run before any Commande call,
 * because it hands that class the connection and the grid.
 */
using GsmLib;
using SoltiLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace QUAROVIA
{
	public partial class _MAIN_FORM : Form
	{
		/// <summary>
		/// Field separator passed to CExcelDoc.ConvertExcelToCSV and then used to split the
		/// converted lines, so both sides always agree on the same character.
		/// </summary>
		public const char SEP = '£';
		private TextBox textBoxSearchReference;
		private Label label1;
		private Button buttonRefresh;
		private Label label2;
		private TextBox textBoxSearchRefCommande;
		private Button buttonCmdLine;
		private Button buttonPrintMyCmd;
		private Button buttonSpecifiCmd;
		private Button buttonInput;
		private Button buttonOutput;
		private Label label3;
		private TextBox textBoxSearchNotes;
		private Button buttonImportExpediteur;
		private DateTimePicker dateTimePickerNbrColisExpediteur;
		private Button buttonNbrColisExpediteur;
		private Button buttonBusinessDays;
		private Label labelCmdRetard;
		private Label labelCmdPasEnvoye;
		private Label label4;
		private TextBox textBoxScanEAN;
		private Button buttonCancelCmd;
		private Button buttonManual;
		private Button buttonInProgress;
		private Button buttonMoyenne;
		private Button buttonPartiellementDispo;
		private TabControl tabControl1;
		private TabPage tabPageCmd;
		private TabPage tabPagePrepare;
		private Label labelResult;
		private Label label5;
		private TextBox textBoxPrepare;
		private TabPage tabPageScan;
		private Label labelSupplier;
		private Label labelCodeAurelia;
		private TextBox textBoxScan;
		private TabPage tabPageEtiquettage;
		private Label label10;
		private TextBox textBoxScanEtiquettage;
		private Label labelResultEtiquettage;
		private TabPage tabPageEtiquetteCommande;
		private PictureBox pictureBox1;
		private Button buttonPrint;
		private TextBox textBoxUrl;
		private TabPage tabPageRecepSupplier;
		private Label labelDate;
		private Button buttonPoliplast;
		private Button buttonPRASCO;
		private Button buttonRicam;
		private Button buttonDra;
		private DataGridView dataGridViewRecep;
		private Button buttonSeeRecepArchive;
		private DateTimePicker dateTimePickerRecepArchive;
		private Button buttonEurostamp;
		private Button buttonRecepSupplierManual;
		private Button buttonRefreshDGVRecepSupplier;
		private Button buttonISAM;
		private Label label11;
		private TextBox textBoxSearchRef4RecepSupplier;
		private Label label12;
		private TextBox textBoxSearchCodeRecepSupplier;
		private TabPage tabPageEDT;
		private Button buttonAddSalarie;
		private TextBox textBoxSalarie;
		private Label label13;
		private ListBox listBoxSalarie;
		private Button buttonDisplay;
		private Button buttonValidDemande;
		private ComboBox comboBoxDemande;
		private Label label14;
		private Label label15;
		private ComboBox comboBoxYear;
		private DataGridView dataGridViewDemande;
		private DataGridView dataGridViewEDT;
		private Button buttonAddDemande;
		private DataGridView dataGridView1;
		private TabPage tabPageAvisSuiviCmd;
		private DataGridView dataGridViewSuiviCmd;
		private Label labelCountAvisNegatif;
		private Label labelCountAvisPositif;
		private Button buttonAvisNegatif;
		private Button buttonAvisPositif;
		private Button buttonRefreshAvis;
		private TextBox textBoxEAN;
		private Button buttonReportTomorow;
		private Button buttonDeleteAvis;
		private Label label17;
		private Panel panelSAV;
		private DataGridView dataGridViewSAV;
		private TextBox textBoxRefCmdSav;
		private TabPage tabPageTools;
		private TabControl tabControl2;
		private TabPage tabPageOutils;
		private Button buttonLaunchGSM;
		private Button buttonUpdateISAM;
		private Button buttonUpdatePrasco;
		private Button buttonNbrVisiteSuiviCmd;
		private Button buttonResetCmdSAV;
		private ComboBox comboBoxSAV;
		private Button buttonAddSAV;
		private Panel panelRbSAV;
		private DataGridView dataGridViewSavStatut;
		private Label label18;
		private ComboBox comboBoxInterlocuteurSAV;
		private Button buttonRefreshNbAppelToday;
		private Label labelNbAppelToday;
		private GroupBox groupBox2;
		private GroupBox groupBox1;
		private Label labelCount;
		private TextBox textBoxNoteSAV;
		private TabPage tabPageTMS;
		private TabPage tabPageToolsSav;
		private GroupBox groupBox3;
		private ComboBox comboBoxChoiceSav;
		private Button buttonAddSavToBDD;
		private TextBox textBoxChoiceSav;
		private GroupBox groupBox4;
		private Button buttonAddInterlocuteurSAV;
		private TextBox textBoxInterlocuteurSAV;
		private Button buttonEndSAV;
		private Button buttonTestApiVanWezel;
		private GroupBox groupBox5;
		private Button button2;
		private Button buttonNbrOfScan;
		private Label labelNbrOfScan;
		private Button buttonUpdateOrderQty;
		private GroupBox groupBox6;
		private CheckBox checkBoxNoFileRecepSupplier;
		private Button buttonPrintComplete;
		private Button buttonStatistiques;
		private Button buttonImportMelchioniRecepSupplier;
		private GroupBox groupBox7;
		private TextBox textBoxScanRefPrintLabel;
		private PictureBox pictureBox2;
		private GroupBox groupBox8;
		private Button buttontestImportOxatis;
		private Label label19;
		private DateTimePicker dateTimePickerOxatisEnd;
		private Label label16;
		private DateTimePicker dateTimePickerOxatisStart;
		private DateTimePicker dateTimePickerOxatisTimeEnd;
		private DateTimePicker dateTimePickerOxatisTimeStart;
		private GroupBox groupBox9;
		private Label label20;
		private DateTimePicker dateTimePickerNewDateTomorrow;
		private Button buttonCancelQtyReserved;
		private Button buttonPrintOrderImport;
		private Button buttonLoadFromAPI;
		private Label label29;
		private TextBox textBoxSearchRefCmdTransporteur;
		private DataGridView DGV_Transporteur;
		private Button buttonDeleteTrackingNumber;
		private Button buttonRefreshTransporteur;
		private Button buttonNbColisExpedieTransporteur;
		private DateTimePicker dateTimePickerTransporteur;
		private Button buttonAutoOrder;
		private TabPage tabPageDashboard;
		private Label label30;
		private TextBox textBox1;
		private Button button5;
		private Button button4;
		private Button button8;
		private Button button7;
		private Button button6;
		private Label label31;
		private Label label32;
		private Button button9;
		private Label label33;
		private Button button11;
		private Button button10;
		private Button button13;
		private Button button12;
		private Button button14;
		private Button button15;
		private TabPage tabPageArchive;
		private Label label34;
		private TextBox textBoxSearchRefCmdArchive;
		private DataGridView DGV_Archive;
		private Button buttonRefreshArchive;
		private Button buttonUpdatePrascoRome;
		private Button buttonCancelArchive;
		private Label label35;
		private TextBox textBoxSearchProduitArchive;
		private Button buttonSendToArchive;
		private Button buttoSplitCmd;
		private Button button2ExpeArchive;
		private Button buttonGather;
		private Button buttonBlocked;
		private Button buttonArticles;
		private Button buttonOrderStatutPret;
		private Button buttonLoadPicking;
		/// <summary>
		/// Single database handle shared with the dialogs and the static helpers; most methods here
		/// wrap each use in Open/Close or OpenB/CloseB pairs rather than keeping it open.
		/// </summary>
		public LibGSM m_GSM = new LibGSM();
		public int m_LastIdClient;
		public string m_RefCommande = "";
		public bool m_BoolFilAlreadyImport = false;
		List<string> listCmdRetard = new List<string>();
		/// <summary>
		/// Holds only the date part of today's SQL-formatted timestamp once load has run, and is
		/// reused for the SAV call count.
		/// </summary>
		public string sqlDateOfDay = "";
		private System.ComponentModel.IContainer components = null;

		public _MAIN_FORM()
		{
			InitializeComponent();
			// OrderAurelia_Load appends the database name and the API mode to this title, so it
			// must be set first.
			Text = "Aurelia v 08/01/2024 08:00";
		}

		private void OrderAurelia_Load(object sender, EventArgs e)
		{
			// The ini file is opened before reading CONNECTION; an empty or missing value falls
			// back to the library's default connection.
			SoltiLib.CConfig.Open("GSM.ini");
			string connection = SoltiLib.CConfig.GetValue("DIVERS", "CONNECTION");

			if (connection == "" || connection == null)
				m_GSM.SetDefaultConnection();
			else
			{
				m_GSM.SetConnexionString(connection);

				// Splits the connection string into key=value pairs to show the database name in
				// the title, e.g. "SERVER=h;DATABASE=shop" appends " ==> shop"; Contains is
				// case-sensitive, so only an upper-case DATABASE key matches.
				string[] tab = connection.Split(';');
				foreach (string s in tab)
				{
					if (s.Contains("DATABASE"))
					{
						string[] tab2 = s.Split('=');
						this.Text += " ==> " + tab2[1];
					}
				}
			}

			// The title shows "API PROD" only when m_AppId equals this exact literal, and "API
			// TEST" for any other value.
			if (API_Oxatis.m_AppId == "YOUR_OXATIS_APP_ID")
				this.Text += " API PROD";
			else
				this.Text += " API TEST";

			m_GSM.ActiveConnection = 'A';

			// Table checks run before any grid load, so the SELECT queries below find their
			// tables.
			CheckIfTableExist();
			CheckIfTableArticleExist();

			SoltiLib.CConfig.Open("GSM.ini");
			// Restores saved column widths for the order grid before InitCommande binds the first
			// data.
			SoltiLib.SoltiGrid.LoadColWidth3(dataGridView1, "aurelia_col");
			InitCommande();
			GetLastApiPrascoFile();
			GetLastApiPrascoFileRome();

			// Columns 9 and 11 are widened only when the grid has at least 12 columns, so index 11
			// exists; this runs once at startup, and later LoadData calls do not reapply it.
			if (dataGridView1.Columns.Count > 11)
			{
				dataGridView1.Columns[9].Width = 200;
				dataGridView1.Columns[11].Width = 400;
			}

			Commande.m_ExcluSupplier = SoltiLib.CConfig.GetValue("SEMIAUTO", "FOURNISSEUR");
			labelCmdRetard.Text = "";
			labelCmdPasEnvoye.Text = "";

			// recep supplier
			sqlDateOfDay = Tools.DateTimeSharpToSQLMy(DateTime.Now);
			// Keeps everything before the first space, dropping the time; the query then appends a
			// closing quote and the label strips quotes, so the date part is expected to start
			// with an opening quote.
			string[] splits = sqlDateOfDay.Split(' ');
			sqlDateOfDay = splits[0];
			RecepSupplier.LoadDataRecep(m_GSM, dataGridViewRecep, "SELECT * FROM t_recep_supplier WHERE quantite > 0 AND Dates = " + sqlDateOfDay + "'");
			labelDate.Text = sqlDateOfDay.Replace("'", "");

			// suivi cmd
			AvisSuiviCmd.LoadDataSuiviCmd(m_GSM, dataGridViewSuiviCmd, "SELECT ID, type, remarque, ref_commande, dates FROM t_avis_site WHERE statut = 0 ORDER BY ID DESC");

			// EDT
			EDT.LoadSalarie(m_GSM, listBoxSalarie);
			// Loads the leave requests, then fills the request combo, the year combo and the two
			// grids from them, ending with the validated requests.
			EDT.LoadDemande(m_GSM);
			EDT.LoadDemandeInCombo(comboBoxDemande);
			EDT.FillComboYear(comboBoxYear);
			EDT.LoadDemandeIntoDGV(m_GSM);
			EDT.InitDGV2(dataGridViewDemande);
			EDT.LoadDemandeValidInDGV2(dataGridViewDemande, EDT.GetDemandeValid(m_GSM));
			// Sorts the validated-request grid by its third column in ascending order.
			dataGridViewDemande.Sort(dataGridViewDemande.Columns[2], System.ComponentModel.ListSortDirection.Ascending);

			// SAV
			AvisSuiviCmd.LoadComboSAV(m_GSM, comboBoxSAV);
			AvisSuiviCmd.ActiveControl(comboBoxSAV, panelRbSAV, buttonAddSAV, false, buttonEndSAV);
			AvisSuiviCmd.LoadComboInterlocuteurSAV(m_GSM, comboBoxInterlocuteurSAV);
			// Depends on sqlDateOfDay, so it must stay after the date is computed above.
			AvisSuiviCmd.LoadNbAppelToday(m_GSM, sqlDateOfDay, labelNbAppelToday);

			ShippingBo.LoadQuestionInCombo(m_GSM, comboBoxChoiceSav);

			// EtiquettePrinter.
			if (SoltiLib.CConfig.GetValue("AURELIA", "PRINT_COMPLET", "") != "")
				buttonPrintComplete.Enabled = true;
			else
				buttonPrintComplete.Enabled = false;

			//TMS
			Tranporteur.LoadTransporteur(m_GSM, DGV_Transporteur, "SELECT * FROM t_bordereau");
			// Removes the dashboard tab from the tab control at every start, so that page is never
			// reachable from the UI.
			tabControl1.TabPages.Remove(tabPageDashboard);
		}

		/// <summary>
		/// Probes the table with a SELECT and creates it through the library when the probe returns
		/// a non-zero code; the caller must already have opened the connection, as the
		/// parameterless overload does.
		/// </summary>
		public void CheckIfTableExist(string table)
		{
			string sql = "SELECT * FROM " + table;
			int err = m_GSM.NonQuery(sql);
			if (err != 0)
			{
				err = m_GSM.CreateTable(table);
				if (err == 0)
					MessageBox.Show("La table " + table + " a été crée");
			}
		}

		/// <summary>
		/// Same probe as CheckIfTableExist, but creation goes through CreateTableArticle, which
		/// opens and closes the connection itself; the success message appears only when creation
		/// returns 0.
		/// </summary>
		public void CheckIfTableArticleExist()
		{
			//Reference	Quantite
			m_GSM.Open();
			string sql = "SELECT * FROM t_article_aurelia";
			int err = m_GSM.NonQuery(sql);
			if (err != 0)
			{
				err = CreateTableArticle();
				if (err == 0)
					MessageBox.Show("La table article a été crée");
			}
			m_GSM.Close();
		}

		public void CheckIfTableExist()
		{
			m_GSM.Open();
			CheckIfTableExist("t_commandes_aurelia");
			CheckIfTableExist("t_commandes_aurelia_raw");
			m_GSM.Close();
		}

		/// <summary>
		/// Fills a fresh DataTable through the B connection, closes it, then binds the archive
		/// grid; the grid works from the in-memory table, so the connection need not stay open.
		/// </summary>
		private int LoadDGVArchive(string req)
		{
			DataTable tb = new DataTable();
			m_GSM.OpenB();
			int ret = m_GSM.LoadTable2(req, tb);
			m_GSM.CloseB();
			DGV_Archive.DataSource = tb;
			return ret;
		}

		/// <summary>
		/// Same pattern as LoadDGVArchive for the main order grid; the return code from LoadTable2
		/// is passed back to the caller unchanged.
		/// </summary>
		private int LoadDGV(string Req)
		{
			
			DataTable tb = new DataTable();
			m_GSM.OpenB();
			int ret = m_GSM.LoadTable2(Req, tb);
			m_GSM.CloseB();
			dataGridView1.DataSource = tb;
			return ret;
		}

		/// <summary>
		/// Reapplies the saved widths, reloads the grid from the given query, then recolours the
		/// status cells of the new rows.
		/// </summary>
		public void LoadData(string req)
		{
			SoltiGrid.LoadColWidth3(dataGridView1, "aurelia_col");
			LoadDGV(req);
			ColorStatut(dataGridView1);
		}

		/// <summary>
		/// Doubles backslashes and single quotes so text can sit inside a quoted SQL literal, e.g.
		/// O'Ne\il becomes O''Ne\\il; null becomes an empty string.
		/// </summary>
		private static string SqlEscape(string value)
		{
			if (value == null)
				return "";
			return value.Replace("\\", "\\\\").Replace("'", "''");
		}

		/// <summary>
		/// Colours column 8, the status text, by the first phrase it contains in this order, so the
		/// order of the checks decides the colour when several phrases appear. "Réservée" and
		/// "Annulé le" both give orange, but only the latter also sets white text; the other
		/// branches leave the fore colour as it was.
		/// </summary>
		public void ColorStatut(DataGridView DGV)
		{
			foreach (DataGridViewRow row in DGV.Rows)
			{
				if (row != null)
				{
					string cell = row.Cells[8].Value.ToString();
					if (cell != null)
					{
						if (cell.Contains("Traitée"))
						{
							row.Cells[8].Style.BackColor = Color.DodgerBlue;
						}
						else if (cell.Contains("Prêt le"))
						{
							row.Cells[8].Style.BackColor = Color.LimeGreen;
						}
						else if (cell.Contains("Réservée"))
						{
							row.Cells[8].Style.BackColor = Color.Orange;
						}
						else if (cell.Contains("Commandée le"))
						{
							row.Cells[8].Style.BackColor = Color.Yellow;
						}
						else if (cell.Contains("Cloturée le"))
						{
							row.Cells[8].Style.BackColor = Color.Red;
						}
						else if (cell.Contains("Envoyé le"))
						{
							row.Cells[8].Style.BackColor = Color.Blue;
						}
						else if (cell.Contains("Annulé le"))
						{
							row.Cells[8].Style.BackColor = Color.Orange;
							row.Cells[8].Style.ForeColor = Color.White;
						}
						else if (cell.Contains("Colis embalé"))
						{
							row.Cells[8].Style.BackColor = Color.LightCoral;
							row.Cells[8].Style.ForeColor = Color.White;
						}
						else if (cell.Contains("Confirmé manuellement le"))
						{
							row.Cells[8].Style.BackColor = Color.DarkTurquoise;
							row.Cells[8].Style.ForeColor = Color.White;
						}
						else if (cell.Contains("Colis en préparation"))
						{
							row.Cells[8].Style.BackColor = Color.DimGray;
							row.Cells[8].Style.ForeColor = Color.White;
						}
						else if (cell.Contains("Etiqueté le"))
						{
							row.Cells[8].Style.BackColor = Color.Chocolate;
							row.Cells[8].Style.ForeColor = Color.White;
						}
						else if (cell.Contains("Partiellement dispo"))
						{
							row.Cells[8].Style.BackColor = Color.Fuchsia;
							row.Cells[8].Style.ForeColor = Color.White;
						}
					}
				}
			}
		}

		/// <summary>
		/// Hands the shared connection, the order grid and the order-reference box to the static
		/// Commande class; IMPORT, ORDER_ITEMS and PRINT_ORDER rely on these being set first.
		/// </summary>
		public void InitCommande()
		{
			Commande.m_GSM = m_GSM;
			Commande.DGV = dataGridView1;
			Commande.textBoxSearchRefCommande = textBoxSearchRefCommande;
			LoadData("SELECT * FROM t_commandes_aurelia");
			Commande.ColorStatut();
		}

		/// <summary>
		/// Downloads Inventory.csv over SFTP into ARTICLE_PRASCO.csv in the working folder, taking
		/// host, port, user and password from the SFTP_PRASCO section with built-in defaults. Any
		/// failure is only shown in a message box, so form load continues.
		/// </summary>
		public void GetLastApiPrascoFile()
		{
			using (var client = new Renci.SshNet.SftpClient(CConfig.GetValue("SFTP_PRASCO", "HOST", "sftp.prasco.net"), Tools.ConvToInt(CConfig.GetValue("SFTP_PRASCO", "PORT", "2222")), CConfig.GetValue("SFTP_PRASCO", "USER", "YOUR_SFTP_USER"), CConfig.GetValue("SFTP_PRASCO", "PASSWORD", "YOUR_SFTP_PASSWORD")))
			{
				try
				{
					client.Connect();

					// File.Create runs only after Connect succeeds, so a failed connection leaves
					// the previous local copy untouched, while a failed download leaves a
					// truncated file.
					using (var file = File.Create(@"ARTICLE_PRASCO.csv"))
					{
						client.DownloadFile("Inventory.csv", file);
					}
					client.Disconnect();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// Same flow as GetLastApiPrascoFile, with the same credentials, fetching
		/// Inventory_ROMA.csv into ARTICLE_PRASCO_ROME.csv.
		/// </summary>
		public void GetLastApiPrascoFileRome()
		{
			using (var client = new Renci.SshNet.SftpClient(CConfig.GetValue("SFTP_PRASCO", "HOST", "sftp.prasco.net"), Tools.ConvToInt(CConfig.GetValue("SFTP_PRASCO", "PORT", "2222")), CConfig.GetValue("SFTP_PRASCO", "USER", "YOUR_SFTP_USER"), CConfig.GetValue("SFTP_PRASCO", "PASSWORD", "YOUR_SFTP_PASSWORD")))
			{
				try
				{
					client.Connect();

					using (var file = File.Create(@"ARTICLE_PRASCO_ROME.csv"))
					{
						client.DownloadFile("Inventory_ROMA.csv", file);
					}
					client.Disconnect();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		private void buttonImportFile_Click(object sender, EventArgs e)
		{
			Commande.IMPORT(this);
		}

		private void textBoxSearchReference_TextChanged(object sender, EventArgs e)
		{
			// Runs on every keystroke; an empty box gives LIKE '%%', which lists every order line.
			LoadData("SELECT * FROM t_commandes_aurelia WHERE commande_items LIKE '%" + SqlEscape(textBoxSearchReference.Text) + "%'");
		}

		private void buttonRefresh_Click(object sender, EventArgs e)
		{
			CountCmdExpedier();
			LoadData("SELECT * FROM t_commandes_aurelia");
			Commande.ColorStatut();
		}

		private void textBoxSearchRefCommande_TextChanged(object sender, EventArgs e)
		{
			// Filters only once the text is longer than 6 characters, e.g. the 7th character
			// triggers a query; shorter input leaves the grid as it is.
			if (textBoxSearchRefCommande.Text.Length > 6)
			{
				LoadData("SELECT * FROM t_commandes_aurelia WHERE ref_commande LIKE '%" + SqlEscape(textBoxSearchRefCommande.Text) + "%' ORDER BY ID");
			}
		}

		private void buttonCmdLine_Click(object sender, EventArgs e)
		{
			// The error list is cleared first, so ShowError reports only failures from this
			// ordering run.
			Commande.lstErrorOrderAuto.Clear();
			Commande.ORDER_ITEMS(dataGridView1, this);
			// Reloads with the reference box text even when it is 6 characters or shorter; an
			// empty box lists all rows.
			LoadData("SELECT * FROM t_commandes_aurelia WHERE ref_commande LIKE '%" + SqlEscape(textBoxSearchRefCommande.Text) + "%'");
		}

		/// <summary>
		/// Collects the distinct values of column 1 from every grid row and calls PRINT_ORDER once
		/// per value, asking for confirmation when there is more than one.
		/// </summary>
		private void buttonPrintMyCmd_Click(object sender, EventArgs e)
		{
			List<string> cmdList = new List<string>();
			foreach (DataGridViewRow row in dataGridView1.Rows)
			{
				string cmd = row.Cells[1].Value.ToString();
				if (!cmdList.Contains(cmd))
					cmdList.Add(cmd);
			}

			if (cmdList.Count > 1)
				if (!Local.MyQuestion(this, "Impression de plusieurs commande, continuer ?"))
					return;

			foreach (string cmd in cmdList)
				Commande.PRINT_ORDER(this, cmd);
		}

		private void buttonSpecifiCmd_Click(object sender, EventArgs e)
		{
			// With exactly one selected row, reads the values from CurrentRow: cell 4 as order
			// reference, cell 1 as product reference, cell 5 as quantity and cell 0 as row id.
			if (dataGridView1.SelectedRows.Count == 1)
			{
				string ref_commande = dataGridView1.CurrentRow.Cells[4].Value.ToString();
				string ref_prod = dataGridView1.CurrentRow.Cells[1].Value.ToString();
				decimal qty = Tools.ConvToDecimal3(dataGridView1.CurrentRow.Cells[5].Value);
				int id = Tools.ConvToInt(dataGridView1.CurrentRow.Cells[0].Value);
				F_CMdSpecific f = new F_CMdSpecific();
				f.SetCmdSpe(ref_commande);
				CProduct prod = f.m_Prod;
				// ManageOrder runs only when the dialog yields a product, inside its own
				// Open/Close pair, and its errors are shown before the completion message.
				if (prod != null)
				{
					m_GSM.Open();
					Commande.ManageOrder(prod.Id, prod.Ref[2], qty, ref_prod, id);
					m_GSM.Close();
					Commande.ShowError();
					MessageBox.Show("Commandes terminées");
				}
			}
			else
			{
				// With no selected row or several, the dialog opens modally with nothing preset.
				F_CMdSpecific f = new F_CMdSpecific();
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Counts distinct order references whose status is not sent, cancelled or manually
		/// confirmed, e.g. two open orders of three lines each show "2 pas envoyé".
		/// </summary>
		public void CountCmdExpedier()
		{
			string Req = "SELECT DISTINCT(ref_commande) FROM t_commandes_aurelia WHERE statut NOT LIKE '%Envoyé le%' AND statut NOT LIKE '%Annulé le%' AND statut NOT LIKE '%Confirmé manuellement le%'";
			m_GSM.Open();
			List<object> lst = m_GSM.ExecuteReader(Req);
			m_GSM.Close();
			labelCmdPasEnvoye.Text = lst.Count + " pas envoyé";
		}

		private int CreateTableArticle()
		{
			m_GSM.Open();
			int err = 0;
			//Reference	Quantite
			string sql = @"CREATE TABLE t_article_aurelia ( ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY, Dates DATE, Reference VARCHAR(100), Quantite INT, price DECIMAL(12,2)) DEFAULT CHARSET=utf8mb4;";
			err = m_GSM.NonQuery(sql);
			// Only a positive code shows the SQL and the library error; the code is returned
			// either way, and the caller treats 0 as created.
			if (err > 0)
			{
				MessageBox.Show(sql + "\n" + m_GSM.ErrorMsg);
			}
			m_GSM.Close();

			return err;
		}

		/// <summary>
		/// Lets the user pick several carrier export files and processes each in turn on one open
		/// connection.
		/// </summary>
		private void ImportExpediteurFile()
		{
			// Lecture fichier
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.Multiselect = true;

			if (openFileDialog1.ShowDialog() != DialogResult.OK)
				return;
			string[] PathTab = openFileDialog1.FileNames;

			int err = 0;

			m_GSM.Open();
			// Starts at -1 and grows by one per non-empty line over all selected files, so 3 lines
			// in total give 2 in the t_expediteur row.
			int index = -1;
			string transporteur = "";
			foreach (string path in PathTab)
			{
				// Later checks overwrite earlier ones, so the last matching pattern wins for this
				// path; the value carries over to files that match none.
				if (path.Contains("FRANCEEXPRESSEXPORT"))
					transporteur = "FRANCE_EXPRESS";
				if (path.Contains("EXPE"))
					transporteur = "DPD";
				if (path.Contains("EXPORTGEODIS"))
					transporteur = "GEODIS";
				if (path.Contains("EXPORT-") || path.Contains("Export-"))
					transporteur = "COLISSIMO";

				err = CExcelDoc.ConvertExcelToCSV(path, SEP);
				// A failed conversion closes the connection and returns at once; updates from
				// files already read stay applied and no t_expediteur row is written.
				if (err != 0)
				{
					m_GSM.Close();
					return;
				}
				string csv = CExcelDoc.m_CSV_FILE;
				using (StreamReader reader = new StreamReader(csv, Encoding.UTF8))
				while (!reader.EndOfStream)
				{
					string line = reader.ReadLine();
					// A blank line ends reading of the current file, not just that line.
					if (line == "")
					{
						break;
					}
					index++;
					// Field 0 is the order reference and field 1 the tracking number stored in
					// suivi.
					string[] tab = line.Split(SEP);
					string refCmd = tab[0];
					string numero = tab[1];

					// Every line of the order gets the sent status with today's short date before
					// the history and archive steps read the order back.
					string Req = "UPDATE t_commandes_aurelia SET statut = 'Envoyé le " + DateTime.Now.ToShortDateString() + "', suivi = '" + SqlEscape(numero) + "' WHERE ref_commande = '" + SqlEscape(refCmd) + "'";
					err = m_GSM.NonQuery(Req);

					Req = "SELECT id FROM t_commandes_aurelia WHERE ref_commande = '" + SqlEscape(refCmd) + "'";
					List<object> lst = m_GSM.ExecuteReader(Req);
					if (lst.Count > 0)
					{
						string sqlDate = Tools.DateTimeSharpToSQLMy(DateTime.Now);
						// The library's timestamp is inserted unquoted into the INSERT below, so
						// it is used as a complete SQL literal, with midnight replaced by noon.
						sqlDate = sqlDate.Replace("00:00:00", "12:00:00");
						foreach (object id in lst)
						{
							// One history row per order line id; the content carries the full
							// current date and time, while statut only has the short date.
							string request = "INSERT INTO t_historique (ref_commande, content, id_cmd, dates) " +
								"VALUES ('" + SqlEscape(refCmd) + "', 'Envoyé le " + DateTime.Now.ToString() + "', " + id + ", " + sqlDate + ")";

							m_GSM.NonQuery(request);

							// Rereads the order line after the update, so its status normally
							// contains "Envoyé le" and it qualifies for archiving.
							CAureliaOrder tmp = m_GSM.GetAureliaOrder(Tools.ConvToInt(id), false);
							if (tmp != null)
							{
								if (tmp.statut.Contains("Envoyé le") || tmp.statut.Contains("Confirmé manuellement le")
									|| tmp.statut.Contains("Annulé le"))
								{
									err = m_GSM.InsertOrderDordaLio(tmp, true);
									if (err != 0)
										m_GSM.Error();

									// The row is deleted only when the archive insert returned 0,
									// so a line is never removed here without its archived copy.
									string ReqDel = "DELETE FROM t_commandes_aurelia WHERE ID = " + tmp.id;
									if (err == 0)
										m_GSM.NonQuery(ReqDel);
								}
							}
						}
					}
				}
			}

			// Writes one row per import run with today's date, the line count from index and the
			// last detected carrier, which stays empty when no file name matched.
			string reqExp = "INSERT INTO t_expediteur (dates, nbr, transporteur) VALUES ('" + DateTime.Now.ToString("yyyy-MM-dd") +
				"', " + index + ", '" + transporteur + "')";
			m_GSM.NonQuery(reqExp);

			m_GSM.Close();
			MessageBox.Show("Import des fichiers terminés");
		}

		private void buttonInput_Click(object sender, EventArgs e)
		{
			// Both dialogs receive the shared connection and open modally.
			F_Input frm = new F_Input();
			frm.Set(m_GSM);
			frm.ShowDialog();
		}

		private void buttonOutput_Click(object sender, EventArgs e)
		{
			F_Output frm = new F_Output();
			frm.Set(m_GSM);
			frm.ShowDialog();
		}

		private void textBoxSearchNotes_TextChanged(object sender, EventArgs e)
		{
			LoadData("SELECT * FROM t_commandes_aurelia WHERE notes LIKE '%" + SqlEscape(textBoxSearchNotes.Text) + "%'");
		}

		private void buttonImportExpediteur_Click(object sender, EventArgs e)
		{
			ImportExpediteurFile();
			// Reloads the full order list so lines moved to the archive disappear from the grid.
			LoadData("SELECT * FROM t_commandes_aurelia");
		}
	}
}
