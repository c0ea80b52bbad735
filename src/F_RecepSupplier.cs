/*
 * Handles the receipt of supplier deliveries. A supplier spreadsheet is converted to CSV and each
 * of its rows is inserted into t_recep_supplier with a quantity. Barcodes are then scanned one by
 * one, and each counted scan lowers a row's quantity by one. Every scan is also sorted into a
 * received, unknown or surplus record. Finishing turns the rows still shown in the grid into a
 * missing list and writes all four lists to a text recap. Set must supply the LibGSM before the
 * form loads, because the Load handler configures its connection.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SoltiLib;
using GsmLib;

namespace QUAROVIA
{
  public class F_RecepSupplier : System.Windows.Forms.Form
  {
    private System.Windows.Forms.DataGridView dataGridView1;
    private System.Windows.Forms.Button buttonDra;
    private System.Windows.Forms.TextBox textBoxEAN;
    private System.Windows.Forms.Button buttonFinishRecep;
    private System.Windows.Forms.Button buttonRicam;
    private System.Windows.Forms.Button buttonPRASCO;
    private System.Windows.Forms.Button buttonPoliplast;
    private System.Windows.Forms.Label labelCount;
    private System.Windows.Forms.ComboBox comboBoxSupplier;
    private System.Windows.Forms.Button buttonSeeArchive;
    private System.Windows.Forms.Label labelDate;
    /// <summary>
    /// Shared database helper; each method opens and closes it around its own queries.
    /// </summary>
    private LibGSM m_GSM = null;
    /// <summary>
    /// Barcodes for which no product was found, one entry per scan, so a repeated scan appears
    /// again.
    /// </summary>
    List<string> lstRefInexistante = new List<string>();
    /// <summary>
    /// Filled only by the finish step: product code mapped to the total quantity still shown in the
    /// grid.
    /// </summary>
    Dictionary<string, int> lstRefManquante = new Dictionary<string, int>();
    /// <summary>
    /// Barcodes of known products for which no row with a quantity above zero was found, one entry
    /// per scan.
    /// </summary>
    List<string> lstRefSurplus = new List<string>();
    /// <summary>
    /// Product reference mapped to the number of scans counted against a row.
    /// </summary>
    Dictionary<string, int> dict = new Dictionary<string, int>();
    private System.ComponentModel.IContainer components = null;

    public F_RecepSupplier()
    {
      InitializeComponent();
    }
    public void Set(LibGSM GSM)
    {
      m_GSM = GSM;
    }

    /// <summary>
    /// Runs the query inside its own open/close and binds the result to the grid; column 0's
    /// minimum width is lowered first so the 2-pixel width is not held up by the minimum.
    /// </summary>
    public void LoadData(string req)
    {   
      DataTable dt = new DataTable();

      m_GSM.Open();
      m_GSM.LoadTable2(req, dt);
      m_GSM.Close();

      dataGridView1.DataSource = dt;
      dataGridView1.Columns[0].MinimumWidth = 2;
      dataGridView1.Columns[0].Width = 2;
    }

    /// <summary>
    /// Doubles backslashes and single quotes so the value can sit inside a quoted SQL literal, e.g.
    /// O'Neil becomes O''Neil; null is returned unchanged.
    /// </summary>
    private static string EscapeSql(string value)
    {
      if (value == null)
        return value;
      return value.Replace("\\", "\\\\").Replace("'", "''");
    }

    /// <summary>
    /// These names equal the fournisseur values written by the four import buttons, so the archive
    /// filter matches imported rows.
    /// </summary>
    public void FillComboSupoplier()
    {
      comboBoxSupplier.Items.Add("DRA");
      comboBoxSupplier.Items.Add("RICAM");
      comboBoxSupplier.Items.Add("PRASCO");
      comboBoxSupplier.Items.Add("POLIPLAST");
    }

    #region SCAN
    /// <summary>
    /// On Enter, looks up the product by the typed barcode, then finds a row whose code equals the
    /// product's first reference and whose quantity is above zero. A match loses one unit, is
    /// counted in dict, and the grid and total are refreshed. No match puts the barcode in
    /// lstRefSurplus, and an unknown barcode goes to lstRefInexistante. Example: a row with
    /// quantite 3 scanned twice ends at 1, and dict holds 2 for that reference.
    /// </summary>
    private void textBoxEAN_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if (e.KeyChar == (char)ConsoleKey.Enter)
      {
        string barcode = textBoxEAN.Text;

        if (barcode == "")
          return;

        m_GSM.Open();

        CProduct product = m_GSM.GetProductByReference(barcode);
        if (product != null)
        {
          string reqID = "SELECT ID FROM t_recep_supplier WHERE code = '" + EscapeSql(product.Ref[0]) + "' AND quantite > 0";
          // Because of the quantite > 0 filter, a used-up row is skipped, so a further scan of
          // that reference counts as surplus unless another row with the same code still has
          // stock.
          object id = m_GSM.GetValue(reqID, true);
          if (id != null)
          {
            string reqQte = "SELECT quantite FROM t_recep_supplier WHERE ID = " + id;
            object qte = m_GSM.GetValue(reqQte, true);

            decimal dQte = Tools.ConvToDecimal3(qte);

            // If the stored quantity reads as zero, nothing is updated and the barcode stays in
            // the box.
            if (dQte != 0)
            {
              // The decrement happens in the database, not the grid, so the reload below is what
              // brings the grid in line.
              string update = "UPDATE t_recep_supplier SET quantite = quantite - 1 WHERE ID = " + id;
              m_GSM.NonQuery(update);

              if (dict.ContainsKey(product.Ref[0]))
                dict[product.Ref[0]]++;
              else
                dict.Add(product.Ref[0], 1);

              // Only rows still above zero are shown, so at finish time the grid holds exactly
              // what is still outstanding.
              LoadData("SELECT * FROM t_recep_supplier WHERE quantite > 0");
              GetCount();
              textBoxEAN.Text = "";
              textBoxEAN.Focus();
            }
          }
          else
          {
            lstRefSurplus.Add(barcode);
            textBoxEAN.Text = "";
            textBoxEAN.Focus();
          }
        }
        else
        {
          lstRefInexistante.Add(barcode);
          textBoxEAN.Text = "";
          textBoxEAN.Focus();
        }

        m_GSM.Close();
      }
    }


    /// <summary>
    /// Builds the missing list from the rows the grid shows, writes the four sections to a text
    /// file in the current directory, opens it and closes the form. Column 4 is summed per code, so
    /// two rows of code X with 2 and 3 left give "X : 5".
    /// </summary>
    private void buttonFinishRecep_Click(object sender, System.EventArgs e)
    {
      if (dataGridView1.RowCount > 0)
      {
        // Listing de tout les reférence non scanner afin de créer la liste des manquant. 
				foreach (DataGridViewRow row in this.dataGridView1.Rows)
				{
          // Column 2 of the grid is taken as the code column; this depends on the SELECT * column
          // order of t_recep_supplier. Each remaining row adds its remaining quantity (column 4).
          if (lstRefManquante.ContainsKey(row.Cells[2].Value.ToString()))
            lstRefManquante[row.Cells[2].Value.ToString()] += Tools.ConvToInt(row.Cells[4].Value);
          else
            lstRefManquante.Add(row.Cells[2].Value.ToString(), Tools.ConvToInt(row.Cells[4].Value));
        }
      }
      // Affichage des recap
      
      DateTime dt = DateTime.Now;
      // The name carries year, month and day without zero padding, so there is one name per day; a
      // second finish on the same day replaces the earlier recap, since StreamWriter given a path
      // overwrites an existing file.
      string filename = Environment.CurrentDirectory + @"\" + "RECAP_RECEP" + "_" + (dt.Year).ToString() + "_" + (dt.Month).ToString() + "_" + (dt.Day).ToString() + ".txt";
			StreamWriter sw = new StreamWriter(filename);
			
      sw.WriteLine("Référence réceptionnées :");
			
			foreach (KeyValuePair<string, int> message in dict)
			{
				sw.WriteLine(message.Key + " : " + message.Value.ToString());
			}
      sw.WriteLine("============");
      sw.WriteLine("Référence Inexistante :");
			
			foreach (string message in lstRefInexistante)
			{
				sw.WriteLine(message);
			}
      sw.WriteLine("============");
      sw.WriteLine("Référence en plus :");
			
			foreach (string message in lstRefSurplus)
			{
				sw.WriteLine(message);
			}
      sw.WriteLine("============");
      sw.WriteLine("Référence manquante :");
			
			foreach (KeyValuePair<string, int> message in lstRefManquante)
			{
				sw.WriteLine(message.Key + " : " + message.Value.ToString());
			}

			sw.Close();
			
			// Handed to Tools.Launcher only after the writer is closed, so the whole content is on
			// disk.
			Tools.Launcher(filename, true);
      Close();
    }
    #endregion



    #region ARRIVAGE
    /// <summary>
    /// Reads GSM.ini from the current directory and applies its connection string to the helper
    /// given to Set; without Set, m_GSM is null here.
    /// </summary>
    private void F_RecepSupplier_Load(object sender, System.EventArgs e)
    {
      CConfig.Open(Environment.CurrentDirectory + "\\GSM.ini");
      m_GSM.SetConnexionString(CConfig.Connection);
      m_GSM.ActiveConnection = 'A';

      labelCount.Text = "";

      FillComboSupoplier();
    }
    
    /// <summary>
    /// Each supplier button passes a header marker, the zero-based CSV columns for code,
    /// designation and quantity, and the supplier name; DRA reads the code from column 3, the
    /// designation from 4 and the quantity from 5.
    /// </summary>
    private void buttonDra_Click(object sender, EventArgs e)
    {
      ImportFile("TXTNURIGA", 3, 4, 5, "DRA");
    }

    private void buttonRicam_Click(object sender, EventArgs e)
    {
      ImportFile("QUANTITA", 7, 6, 1, "RICAM");
    }
    private void buttonPRASCO_Click(object sender, EventArgs e)
    {
      ImportFile("Nome", 4, 5, 8, "PRASCO");
    }
    private void buttonPoliplast_Click(object sender, EventArgs e)
    {
      ImportFile("Codice", 0, 1, 2, "POLIPLAST");
    }

    /// <summary>
    /// Sums quantite over rows whose Dates equals the text before the first space of the formatted
    /// current time followed by a quote, and shows that sum in labelCount.
    /// </summary>
    public void GetCount()
    {
      m_GSM.Open();
      string date = Tools.DateTimeSharpToSQLMy(DateTime.Now);

      string[] split = date.Split(' ');
      
      string req = "SELECT SUM(quantite) FROM t_recep_supplier WHERE Dates = " + split[0] + "'";
      object sum = m_GSM.GetValue(req, true);

      m_GSM.Close();

      labelCount.Text = sum + "";
    }

    // Pour réceptionner un arrivage qu'il soit de : DRA, Ricam, Prasco ou Poliplast
    public void ImportFile(string enTete, int numCode, int numDesi, int numQte, string fournisseur)
    {
      // Inserts one row per data line and sets quantite and quantiteInitiale to the same value,
      // which ColorData later compares. A cancelled dialog or a non-zero conversion result returns
      // before anything is written.
      OpenFileDialog openFileDialog = new OpenFileDialog();
      DialogResult res = openFileDialog.ShowDialog();
      if (res != DialogResult.OK)
        return;

      string fichPath = openFileDialog.FileName;

      int res2 = CExcelDoc.ConvertExcelToCSV(fichPath, ';');
      if (res2 != 0)
        return;

      string fichCSV = CExcelDoc.m_CSV_FILE;

      // lecture du fichier CSV
      StreamReader sr = new StreamReader(fichCSV, System.Text.Encoding.UTF8);

      // ouverture connexion a la base
      m_GSM.Open();

      try
      {
        // lecture dans le fichier
        while (!sr.EndOfStream)
        {
          string ligne = sr.ReadLine();

          // Any line containing the header text is skipped, not only the first, so a data row
          // containing that text is skipped too.
          if (ligne.Contains(enTete))
            continue;

          string[] elements = ligne.Split(';');

          // INIT
          DateTime dt = DateTime.Now;
          string codeCommercialFinal = elements[numCode];
          // A line with fewer cells than the highest index throws and ends the import; rows
          // already inserted stay, and the finally block still closes the reader and connection.
          if (codeCommercialFinal == "")
            continue;
          string designation = elements[numDesi];
          decimal quantite = Tools.ConvToDecimal3(elements[numQte]);
        
          // Conversion format date SQL
          string DatesStr = Tools.DateTimeSharpToSQLMy(dt);
          // Only a midnight time is changed, to noon; any other time is kept.
          DatesStr = DatesStr.Replace("00:00:00", "12:00:00");

          // Requete SQL
          string req = "INSERT INTO t_recep_supplier (Dates, code, designation, quantite, fournisseur, quantiteInitiale) VALUES (";
          req = req + DatesStr + ", '" + EscapeSql(codeCommercialFinal) + "', '" + EscapeSql(designation) + "', " + quantite + ", '" + fournisseur + "', " + quantite + ")";

          // Execution requete
          m_GSM.NonQuery(req);
        } // fin while
      }
      finally
      {
        sr.Close();

        // fermer connexion
        m_GSM.Close();
      }

      // Reached only when the loop finishes without throwing.
      MessageBox.Show("Import terminé");

      LoadData("SELECT * FROM t_recep_supplier WHERE quantite > 0");

      GetCount();

      textBoxEAN.Focus();
    }
    #endregion

    /// <summary>
    /// Shows every row of the chosen supplier, including rows already brought to zero, and colours
    /// them; with no supplier chosen the grid is left as it is.
    /// </summary>
    private void buttonSeeArchive_Click(object sender, EventArgs e)
    {
      if (comboBoxSupplier.Text == "")
        MessageBox.Show("Vous devez sélectionner un fournisseur");
      else
      {
        LoadData("SELECT * FROM t_recep_supplier WHERE fournisseur = '" + EscapeSql(comboBoxSupplier.Text) + "'");
        ColorData();
      }
    }

    /// <summary>
    /// Compares column 4 (remaining) with column 6 (initial): red when untouched, green at zero,
    /// orange when partly received. The tests run in order, so a row imported with zero matches
    /// both of the first two tests and ends green; a remaining quantity above the initial one keeps
    /// the default colour.
    /// </summary>
    public void ColorData()
    {
      foreach (DataGridViewRow row in this.dataGridView1.Rows)
      {
        int qteBase = Tools.ConvToInt(row.Cells[4].Value);
        int originalQte = Tools.ConvToInt(row.Cells[6].Value);

        if (qteBase == originalQte)
          row.DefaultCellStyle.BackColor = System.Drawing.Color.Red;
        if (qteBase == 0)
          row.DefaultCellStyle.BackColor = System.Drawing.Color.LimeGreen;
        if (qteBase > 0 && qteBase < originalQte)
          row.DefaultCellStyle.BackColor = System.Drawing.Color.Orange;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.dataGridView1 = new System.Windows.Forms.DataGridView();
      this.buttonDra = new System.Windows.Forms.Button();
      this.textBoxEAN = new System.Windows.Forms.TextBox();
      this.buttonFinishRecep = new System.Windows.Forms.Button();
      this.buttonRicam = new System.Windows.Forms.Button();
      this.buttonPRASCO = new System.Windows.Forms.Button();
      this.buttonPoliplast = new System.Windows.Forms.Button();
      this.labelCount = new System.Windows.Forms.Label();
      this.comboBoxSupplier = new System.Windows.Forms.ComboBox();
      this.buttonSeeArchive = new System.Windows.Forms.Button();
      this.labelDate = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
      this.SuspendLayout();
      // 
      // dataGridView1
      // 
      this.dataGridView1.AllowUserToAddRows = false;
      this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridView1.Location = new System.Drawing.Point(12, 79);
      this.dataGridView1.Name = "dataGridView1";
      this.dataGridView1.RowHeadersWidth = 51;
      this.dataGridView1.RowTemplate.Height = 24;
      this.dataGridView1.Size = new System.Drawing.Size(1014, 500);
      this.dataGridView1.TabIndex = 0;
      // 
      // buttonDra
      // 
      this.buttonDra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonDra.Location = new System.Drawing.Point(1032, 79);
      this.buttonDra.Name = "buttonDra";
      this.buttonDra.Size = new System.Drawing.Size(140, 53);
      this.buttonDra.TabIndex = 1;
      this.buttonDra.Text = "DRA";
      this.buttonDra.UseVisualStyleBackColor = true;
      this.buttonDra.Click += new System.EventHandler(this.buttonDra_Click);
      // 
      // textBoxEAN
      // 
      this.textBoxEAN.Font = new System.Drawing.Font("Microsoft Sans Serif", 28.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBoxEAN.Location = new System.Drawing.Point(12, 12);
      this.textBoxEAN.Name = "textBoxEAN";
      this.textBoxEAN.Size = new System.Drawing.Size(337, 61);
      this.textBoxEAN.TabIndex = 2;
      this.textBoxEAN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxEAN_KeyPress);
      // 
      // buttonFinishRecep
      // 
      this.buttonFinishRecep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonFinishRecep.Location = new System.Drawing.Point(1032, 526);
      this.buttonFinishRecep.Name = "buttonFinishRecep";
      this.buttonFinishRecep.Size = new System.Drawing.Size(140, 53);
      this.buttonFinishRecep.TabIndex = 3;
      this.buttonFinishRecep.Text = "Terminer réception";
      this.buttonFinishRecep.UseVisualStyleBackColor = true;
      this.buttonFinishRecep.Click += new System.EventHandler(this.buttonFinishRecep_Click);
      // 
      // buttonRicam
      // 
      this.buttonRicam.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonRicam.Location = new System.Drawing.Point(1032, 138);
      this.buttonRicam.Name = "buttonRicam";
      this.buttonRicam.Size = new System.Drawing.Size(140, 53);
      this.buttonRicam.TabIndex = 4;
      this.buttonRicam.Text = "RICAM";
      this.buttonRicam.UseVisualStyleBackColor = true;
      this.buttonRicam.Click += new System.EventHandler(this.buttonRicam_Click);
      // 
      // buttonPRASCO
      // 
      this.buttonPRASCO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonPRASCO.Location = new System.Drawing.Point(1032, 197);
      this.buttonPRASCO.Name = "buttonPRASCO";
      this.buttonPRASCO.Size = new System.Drawing.Size(140, 53);
      this.buttonPRASCO.TabIndex = 5;
      this.buttonPRASCO.Text = "PRASCO";
      this.buttonPRASCO.UseVisualStyleBackColor = true;
      this.buttonPRASCO.Click += new System.EventHandler(this.buttonPRASCO_Click);
      // 
      // buttonPoliplast
      // 
      this.buttonPoliplast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonPoliplast.Location = new System.Drawing.Point(1032, 256);
      this.buttonPoliplast.Name = "buttonPoliplast";
      this.buttonPoliplast.Size = new System.Drawing.Size(140, 53);
      this.buttonPoliplast.TabIndex = 6;
      this.buttonPoliplast.Text = "POLIPLAST";
      this.buttonPoliplast.UseVisualStyleBackColor = true;
      this.buttonPoliplast.Click += new System.EventHandler(this.buttonPoliplast_Click);
      // 
      // labelCount
      // 
      this.labelCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.labelCount.AutoSize = true;
      this.labelCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 22.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelCount.Location = new System.Drawing.Point(1024, 17);
      this.labelCount.Name = "labelCount";
      this.labelCount.Size = new System.Drawing.Size(86, 44);
      this.labelCount.TabIndex = 7;
      this.labelCount.Text = "???";
      // 
      // comboBoxSupplier
      // 
      this.comboBoxSupplier.FormattingEnabled = true;
      this.comboBoxSupplier.Location = new System.Drawing.Point(355, 12);
      this.comboBoxSupplier.Name = "comboBoxSupplier";
      this.comboBoxSupplier.Size = new System.Drawing.Size(168, 24);
      this.comboBoxSupplier.TabIndex = 8;
      // 
      // buttonSeeArchive
      // 
      this.buttonSeeArchive.Location = new System.Drawing.Point(355, 42);
      this.buttonSeeArchive.Name = "buttonSeeArchive";
      this.buttonSeeArchive.Size = new System.Drawing.Size(168, 32);
      this.buttonSeeArchive.TabIndex = 9;
      this.buttonSeeArchive.Text = "Voir";
      this.buttonSeeArchive.UseVisualStyleBackColor = true;
      this.buttonSeeArchive.Click += new System.EventHandler(this.buttonSeeArchive_Click);
      // 
      // labelDate
      // 
      this.labelDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.labelDate.AutoSize = true;
      this.labelDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 22.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelDate.Location = new System.Drawing.Point(546, 17);
      this.labelDate.Name = "labelDate";
      this.labelDate.Size = new System.Drawing.Size(83, 44);
      this.labelDate.TabIndex = 10;
      this.labelDate.Text = "???";
      // 
      // F_RecepSupplier
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1184, 591);
      this.Controls.Add(this.labelDate);
      this.Controls.Add(this.buttonSeeArchive);
      this.Controls.Add(this.comboBoxSupplier);
      this.Controls.Add(this.labelCount);
      this.Controls.Add(this.buttonPoliplast);
      this.Controls.Add(this.buttonPRASCO);
      this.Controls.Add(this.buttonRicam);
      this.Controls.Add(this.buttonFinishRecep);
      this.Controls.Add(this.textBoxEAN);
      this.Controls.Add(this.buttonDra);
      this.Controls.Add(this.dataGridView1);
      this.Name = "F_RecepSupplier";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Réception fournisseur";
      this.Load += new System.EventHandler(this.F_RecepSupplier_Load);
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
