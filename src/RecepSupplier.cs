/*
 * Handles goods reception against supplier delivery files. ImportFile loads each file into
 * t_recep_supplier with a remaining and an initial quantity per code. Each scan finds the product
 * and takes one unit off the day's matching row; with CConfig.AureliaAuto on, it also books the
 * stock movement and reserves one unit on a waiting order through UpdateCommandeSemiAuto.
 * ColorData colours the grid and GetCount sums what is still expected. Static fields keep the scan
 * counter, the surplus and unknown lists and the product to print across calls.
 */
using GsmLib;
using SoltiLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace QUAROVIA
{
    public class RecepSupplier
    {
        /// <summary>
        /// Passed to SoltiImage.PrepareGraphics when a label page is drawn.
        /// </summary>
        public static PictureBox pictureBox1;
        /// <summary>
        /// Set by GetProductForPrint and read by PrintLabel and pd_PrintList, so the product must
        /// be fetched before printing.
        /// </summary>
        public static CProduct m_Prod;

        /// <summary>
        /// Scanned references that match no product. Like lstRefSurplus, it grows across scans and
        /// nothing in this class clears it, so the report in CompareScannedDataToData repeats
        /// earlier entries.
        /// </summary>
        public static List<string> lstRefInexistante = new List<string>();
        /// <summary>
        /// Known products scanned when no row for the day still expects them.
        /// </summary>
        public static List<String> lstRefSurplus = new List<string>();

        public static Dictionary<string, int> m_Dict = new Dictionary<string, int>();

        /// <summary>
        /// Counts every non-empty scan made through TextBoxEANKeyPressed. ResetNbrOfScan sets it
        /// back to 0.
        /// </summary>
        public static int m_CptNbrOfScan = 0;

        public static Bitmap Image1 = new Bitmap(1000, 600);

        /// <summary>
        /// Fills a new DataTable with its own Open/Close and binds it to the grid. The first
        /// column, the row ID, is narrowed to 2 pixels, which keeps it readable through Cells[0]
        /// while nearly hiding it.
        /// </summary>
        public static void LoadDataRecep(LibGSM m_GSM, DataGridView DGV, string req)
        {
            DataTable dt = new DataTable();
            m_GSM.Open();
            m_GSM.LoadTable2(req, dt);
            m_GSM.Close();

            DGV.DataSource = dt;
            if (DGV.ColumnCount > 0) { DGV.Columns[0].MinimumWidth = 2; DGV.Columns[0].Width = 2; }
        }

        public static void RefreshDGVRecepSupplier(LibGSM m_GSM, DataGridView DGV, String sqlDateOfDay, Label label)
        {
            // sqlDateOfDay must already carry the opening quote and the date, because only the
            // closing quote is appended. Stripping the quotes gives the plain date for the label.
            LoadDataRecep(m_GSM, DGV, $"SELECT * FROM t_recep_supplier WHERE quantite > 0 AND Dates = " + sqlDateOfDay + "'");
            label.Text = sqlDateOfDay.Replace("'", "");
        }

        public static void RecepSupplierManual(LibGSM m_GSM, DataGridView DGV, Form form, String sqlDateOfDay)
        {
            // Exactly one selected row is required. With more or fewer, a message is shown and
            // nothing changes.
            if (DGV.SelectedRows.Count > 1)
            {
                MessageBox.Show("Une sule ligne");
                return;
            }

            if (DGV.SelectedRows.Count < 1)
            {
                MessageBox.Show("Au moins une ligne");
                return;
            }

            // Cells 0, 2 and 4 hold the row ID, the supplier code and the remaining quantity.
            var id = DGV.CurrentRow.Cells[0].Value.ToString();
            var code = DGV.CurrentRow.Cells[2].Value.ToString();
            var qte = DGV.CurrentRow.Cells[4].Value.ToString();

            // Rows already fully received are left alone.
            if (qte == "0") return;

            if (Local.MyQuestion(form, $"La quantita ({qte}) è corretta ?"))
            {
                m_GSM.Open();
                // Confirming sets the remaining quantity straight to 0. The supplier code is then
                // mapped from Ref2 to Ref4, and when a product matches, one unit is reserved on a
                // waiting order.
                String sql = $"UPDATE t_recep_supplier SET quantite = 0 WHERE ID = {id}";
                m_GSM.NonQuery(sql);

                String sql2 = $"SELECT Ref4 FROM t_produits WHERE Ref2 = '{Other.EscapeSql(code)}'";
                object res = m_GSM.GetValue(sql2);
                if (res != null) UpdateCommandeSemiAuto(m_GSM, res.ToString());
                m_GSM.Close();
            }
            // The grid is reloaded whether or not the question was confirmed.
            LoadDataRecep(m_GSM, DGV, $"SELECT * FROM t_recep_supplier WHERE quantite > 0 AND Dates = " + sqlDateOfDay + "'");
        }

        public static void SeeRecepArchive(LibGSM m_GSM, DateTimePicker dateTimePicker, DataGridView DGV, String sqlDateOfDay, Label l)
        {
            var dt = dateTimePicker.Value;
            // Only the text before the first space is kept, and it must include the opening quote
            // since only the closing one is added. The archive shows every row of that day,
            // finished ones included, highest remaining quantity first.
            var sqlDateOfDay2 = SoltiLib.Tools.DateTimeSharpToSQLMy(dt);
            var d = sqlDateOfDay2.Split(' ');
            sqlDateOfDay2 = d[0];

            LoadDataRecep(m_GSM, DGV, $"SELECT * FROM t_recep_supplier WHERE Dates = {sqlDateOfDay2}' ORDER BY quantite DESC");
            ColorData(DGV);
            GetCount(m_GSM, sqlDateOfDay2, l);

        }

        /// <summary>
        /// Colours each row by comparing remaining (cell 4) with initial (cell 6): untouched rows
        /// turn red, finished rows green, partly received rows orange. Example with initial 10:
        /// remaining 10 gives red, 4 gives orange, 0 gives green. The checks run in order, so a row
        /// with both values at 0 ends green.
        /// </summary>
        public static void ColorData(DataGridView DGV)
        {
            foreach (DataGridViewRow dgvr in DGV.Rows)
            {
                var vOrder = dgvr.Cells[4].Value.ConvToInt();//qte
                var vInitial = dgvr.Cells[6].Value.ConvToInt();//quantite initiale
                if (vOrder == vInitial) dgvr.DefaultCellStyle.BackColor = System.Drawing.Color.Red;
                if (vOrder == 0) dgvr.DefaultCellStyle.BackColor = System.Drawing.Color.LimeGreen;
                if (vOrder > 0 && vOrder < vInitial) dgvr.DefaultCellStyle.BackColor = System.Drawing.Color.Orange;
            }
        }

        public static void ImportFile(LibGSM m_GSM, DataGridView DGV, TextBox textBoxEAN, String enTete, int numCode, int numDesi, int numQte, String fournisseur, Label l, String sqlDateOfDay)
        {
            OpenFileDialog fichierCSV = new OpenFileDialog();
            DialogResult result = fichierCSV.ShowDialog();

            if (result != DialogResult.OK) return;

            string myFile = fichierCSV.FileName;
            // The name after the last \ or / is the key in t_import, so a file with the same name
            // is refused a second time even when it comes from another folder.
            var groups = myFile.Split('\\', '/');
            var num = groups.Length;//nbr éléments
            var fName = groups[num - 1];//DOC BL COD 200338859 DU 24-07-20.xls

            m_GSM.Open();
            string sql = $"SELECT ID FROM t_import WHERE file = '{Other.EscapeSql(fName)}'";
            var res = m_GSM.GetValue(sql);
            if (res != null)
            {
                m_GSM.Close();
                MessageBox.Show("Le fichier à déjà été importé");
                return;
            }

            // ConvertExcelToCSV writes a ';'-separated file whose path is read back from
            // CExcelDoc.m_CSV_FILE. A nonzero return ends the import with nothing inserted.
            int n = CExcelDoc.ConvertExcelToCSV(myFile, ';');
            if (n != 0) { m_GSM.Close(); return; }

            string fCSV = CExcelDoc.m_CSV_FILE;

            // Read the contents of the text file, remove EmptyEntries
            StreamReader reader = new StreamReader(fCSV, System.Text.Encoding.UTF8);
            try
            {
                while (!reader.EndOfStream)
                {
                    string line = reader.ReadLine();
                    // Skipped lines are those containing the header marker enTete, empty lines,
                    // and lines whose code column is empty or "'.". Any remaining apostrophes are
                    // removed from the code.
                    if (line.Contains(enTete)) continue;
                    if (line == "") continue;
                    var fields = line.Split(';');
                    var dt = System.DateTime.Now;
                    var code = fields[numCode];
                    if (code == "") continue;
                    if (code == "'.") continue;
                    if (code.Contains("'")) code = code.Replace("'", "");
                    var designation = Other.EscapeSql(fields[numDesi]);
                    // The same quantity goes into quantite, which scans decrease, and into
                    // quantiteInitiale, which ColorData compares against.
                    var qte = SoltiLib.Tools.ConvToDecimal3(fields[numQte]);
                    var sqlDateOfDay2 = SoltiLib.Tools.DateTimeSharpToSQLMy(dt);
                    // Rows are dated now, with a midnight time moved to noon, regardless of
                    // sqlDateOfDay.
                    sqlDateOfDay2 = sqlDateOfDay2.Replace("00:00:00", "12:00:00");
                    string sql2 = "INSERT INTO t_recep_supplier (Dates, code, designation, quantite, fournisseur, quantiteInitiale) VALUES (";
                    sql2 += sqlDateOfDay2;
                    sql2 += $", '{Other.EscapeSql(code)}', '{designation}', {qte}, '{Other.EscapeSql(fournisseur)}', {qte})";
                    m_GSM.NonQuery(sql2);
                }

                // The file name is recorded only after every line is inserted. If a line throws,
                // the rows already inserted stay and the name is not stored.
                sql = $"INSERT INTO t_import (file) VALUES ('{Other.EscapeSql(fName)}')";
                m_GSM.NonQuery(sql);
            }
            finally { reader.Close(); m_GSM.Close(); }

            MessageBox.Show("Import terminé");
            // After an import the grid shows every row still expecting stock, across all days.
            LoadDataRecep(m_GSM, DGV, $"SELECT * FROM t_recep_supplier WHERE quantite > 0");
            GetCount(m_GSM, sqlDateOfDay, l);

            textBoxEAN.Focus();
        }

        /// <summary>
        /// Collects every supplier code (Ref2) whose product has Ref4 equal to the search text and
        /// builds WHERE code = 'X' OR code = 'Y' for two matches. With no match, WHERE FALSE gives
        /// an empty grid instead of the whole table.
        /// </summary>
        public static void SearchRefOxatis(LibGSM m_GSM, DataGridView DGV, string search)
        {
            m_GSM.Open();

            string sql = $"SELECT Ref2 FROM t_produits WHERE Ref4 = '{Other.EscapeSql(search)}'";
            List<Object> lst = m_GSM.ExecuteReader(sql);
            string sql2 = "SELECT * FROM t_recep_supplier";
            for (int i = 0, j = 0; i < lst.Count; i++)
            {
                if (j != 0) sql2 += $" OR code = '{Other.EscapeSql(Convert.ToString(lst[i]))}'";
                else sql2 += $" WHERE code = '{Other.EscapeSql(Convert.ToString(lst[i]))}'";
                j++;

            }
            if (lst.Count == 0) sql2 += " WHERE FALSE";

            LoadDataRecep(m_GSM, DGV, sql2);
            ColorData(DGV);

            m_GSM.Close();
        }

        public static void SearchCode(LibGSM m_GSM, DataGridView DGV, string search)
        {
            m_GSM.Open();
            String sql = $"SELECT * FROM t_recep_supplier WHERE code LIKE '%{Other.EscapeSql(search)}%'";
            LoadDataRecep(m_GSM, DGV, sql);
            ColorData(DGV);
            m_GSM.Close();
        }

        /// <summary>
        /// Handles a block of scans pasted into the box, one per CRLF line, with empty lines
        /// dropped. Each known product takes one unit off the first open row for the day matching
        /// its Ref[0]. Known products with no such row go to lstRefSurplus and unknown codes to
        /// lstRefInexistante. The box then shows a report of both lists.
        /// </summary>
        public static void CompareScannedDataToData(LibGSM m_GSM, TextBox textBoxEAN, String sqlDateOfDay, DataGridView DGV)
        {
            m_GSM.ActiveConnection = 'A';
            string clipText = textBoxEAN.Text;

            if (clipText == "")
            {
                MessageBox.Show("Vous devez scanné au moins un code-barres");
                return;
            }

            var lst1 = clipText.Split(new string[] { "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries);

            m_GSM.Open();

            foreach (var s in lst1)
            {
                var p = m_GSM.GetProductByReference(s);

                if (p != null)
                {
                    string sql = $"SELECT ID FROM t_recep_supplier WHERE code = '{Other.EscapeSql(p.Ref[0])}' AND quantite > 0 AND Dates = " + sqlDateOfDay + "'";
                    var res = m_GSM.GetValue(sql);
                    if (res != null)
                    {
                        string sql2 = $"SELECT quantite FROM t_recep_supplier WHERE ID = {res}";
                        object qte = m_GSM.GetValue(sql2);
                        decimal remaining = qte.ConvToDecimal3();
                        if (remaining != 0)
                        {
                            string sql3 = $"UPDATE t_recep_supplier SET quantite = quantite - 1 WHERE ID = {res}";
                            m_GSM.NonQuery(sql3);
                        }
                    }
                    else
                    {
                        lstRefSurplus.Add(s);
                    }

                }
                else lstRefInexistante.Add(s);

            }
            m_GSM.Close();
            LoadDataRecep(m_GSM, DGV, "SELECT * FROM t_recep_supplier WHERE Dates = " + sqlDateOfDay + "'");
            ColorData(DGV);
            textBoxEAN.Text = "";

            String lstRef = "Référence en plus : ";
            lstRef += "\r\n";
            foreach (var s in lstRefSurplus)
            {
                lstRef += s;
                lstRef += "\r\n";
            }

            lstRef += "\r\n\r\n";
            lstRef += "Référence inexistantes : ";
            foreach (var s in lstRefInexistante)
            {
                lstRef += s;
                lstRef += "\r\n";
            }
            textBoxEAN.Text = lstRef;
        }

        /// <summary>
        /// Handles one scan, and any text after the first space is dropped. With cbNoFile checked,
        /// no reception row changes and, if AureliaAuto is on, the unit is booked and reserved
        /// directly. Otherwise the day's row is matched on Ref[0], or on Ref[1] for DEPO suppliers,
        /// and only a successful decrement triggers the AureliaAuto steps.
        /// </summary>
        public static void TextBoxEANKeyPressed(LibGSM m_GSM, string ean, String sqlDateOfDay, DataGridView DGV, TextBox tb, Label l, CheckBox cbNoFile)
        {
            m_GSM.ActiveConnection = 'A';
            if (ean == "")
            {
                return;
            }
            // The counter goes up before the lookup, so unknown and surplus scans are counted too.
            m_CptNbrOfScan++;


            m_GSM.Open();
            if (ean.Contains(" "))
            {
                var e = ean.Split(' ');
                ean = e[0];
            }
            CProduct p = m_GSM.GetProductByReference(ean);
            if (p != null)
            {
                if (cbNoFile.Checked)
                {
                    if (SoltiLib.CConfig.AureliaAuto) m_GSM.Operation(p, Decimal.One, "", null, null, null);
                    if (SoltiLib.CConfig.AureliaAuto) UpdateCommandeSemiAuto(m_GSM, p.Ref[2]);
                }
                else
                {
                    var code = p.Ref[0];
                    if (p.Fournisseur.Contains("DEPO")) code = p.Ref[1];
                    string sql = $"SELECT ID FROM t_recep_supplier WHERE code = '{Other.EscapeSql(code)}' AND quantite > 0 AND Dates = " + sqlDateOfDay + "'";
                    var res = m_GSM.GetValue(sql);
                    if (res != null)
                    {
                        string sql3 = $"UPDATE t_recep_supplier SET quantite = quantite - 1 WHERE ID = {res}";
                        m_GSM.NonQuery(sql3);


                        if (SoltiLib.CConfig.AureliaAuto) m_GSM.Operation(p, Decimal.One, "", null, null, null);
                        if (SoltiLib.CConfig.AureliaAuto) UpdateCommandeSemiAuto(m_GSM, p.Ref[2]);
                    }
                    else
                    {
                        lstRefSurplus.Add(ean);
                    }
                }

            }
            else lstRefInexistante.Add(ean);

            tb.Text = "";
            tb.Focus();
            // Here the grid hides finished rows, unlike CompareScannedDataToData, which shows the
            // whole day.
            LoadDataRecep(m_GSM, DGV, "SELECT * FROM t_recep_supplier WHERE dates = " + sqlDateOfDay + "' AND quantite > 0");
            GetCount(m_GSM, sqlDateOfDay, l);
            m_GSM.Close();
        }

        /// <summary>
        /// Finds one order line waiting for stock, with status starting 'Commandée le',
        /// quantite_commandee &gt; 0 and commande_items containing the code. It moves one unit from
        /// ordered to reserved, so 2/0 becomes 1/1, saves the line and lets CompletIncomplet
        /// re-evaluate the whole order. It uses the caller's open connection.
        /// </summary>
        public static void UpdateCommandeSemiAuto(LibGSM m_GSM, String commande_items)
        {
            String sql = $"SELECT ID FROM t_commandes_aurelia WHERE quantite_commandee > 0 AND statut LIKE 'Commandée le%' AND commande_items LIKE '%{Other.EscapeSql(commande_items)}%'";
            object obj = m_GSM.GetValue(sql);
            if (obj != null)
            {
                CAureliaOrder o = m_GSM.GetAureliaOrder(obj.ConvToInt(), false);
                o.quantite_commandee -= Decimal.One;
                o.quantite_reservee += Decimal.One;
                m_GSM.UpdateOrderAurelia(o);
                Other.CompletIncomplet(m_GSM, o.ref_commande, o.id);
            }
        }

        public static void GetCount(LibGSM m_GSM, String sqlDateOfDay, Label l)
        {
            // Sums the remaining quantities for the day. The label keeps its old text when the
            // query yields null.
            String sql = $"SELECT SUM(quantite) FROM t_recep_supplier WHERE dates = " + sqlDateOfDay + "' AND quantite > 0";//pour les archives data avec la date insert
            m_GSM.Open();
            object res = m_GSM.GetValue(sql);
            m_GSM.Close();
            if (res != null) l.Text = res.ToString();
        }

        /// <summary>
        /// Moves the selected rows that still expect stock to newDate's day, using the date part
        /// before the first space, which must carry the opening quote. Rows at 0 stay where they
        /// are. The grid then reloads the current day, so moved rows drop out of it.
        /// </summary>
        public static void ReportToTomorrow(DataGridView DGV, LibGSM m_GSM, String sqlDateOfDay, DateTime newDate)
        {
            if (DGV.SelectedRows.Count == 0)
            {
                MessageBox.Show("Vous devez choisir une ligne");
                return;
            }

            var sqlDateOfDay2 = SoltiLib.Tools.DateTimeSharpToSQLMy(newDate);
            var d = sqlDateOfDay2.Split(' ');
            sqlDateOfDay2 = d[0];

            m_GSM.Open();
            foreach (DataGridViewRow dr in DGV.SelectedRows)
            {
                var id = dr.Cells[0].Value.ToString();
                var qte = dr.Cells[4].Value.ToString();
                if (qte == "0") continue;
                String sql = $"UPDATE t_recep_supplier SET Dates = {sqlDateOfDay2}' WHERE ID = {id}";
                m_GSM.NonQuery(sql);
            }
            m_GSM.Close();
            LoadDataRecep(m_GSM, DGV, "SELECT * FROM t_recep_supplier WHERE quantite > 0 AND Dates = " + sqlDateOfDay + "'");
        }

        public static void DisplayNbrOfScan(Label l)
        {
            l.Text = m_CptNbrOfScan.ToString() + " scan effectués";
        }

        public static void ResetNbrOfScan()
        {
            m_CptNbrOfScan = 0;
        }

        /// <summary>
        /// Drops any text after the first space, as TextBoxEANKeyPressed does, and stores the
        /// product, or null, in m_Prod for PrintLabel.
        /// </summary>
        public static void GetProductForPrint(LibGSM m_GSM, string ean)
        {
            m_GSM.ActiveConnection = 'A';
            CProduct p;
            if (ean.Contains(" "))
            {
                var e = ean.Split(' ');
                ean = e[0];
            }
            m_GSM.Open();
            p = m_GSM.GetProductByReference(ean);
            if (p != null)
            {
                m_Prod = p;
            }
            else
            {
                m_Prod = null;
            }
            m_GSM.Close();
        }

        /// <summary>
        /// Prints nothing when m_Prod is null. Printing errors appear in a message box instead of
        /// propagating.
        /// </summary>
        public static void PrintLabel()
        {
            if (m_Prod != null)
            {
                PrintDocument pd = new PrintDocument();
                pd.PrintPage += new PrintPageEventHandler(pd_PrintList);
                try
                {
                    pd.Print();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Draws one label per page at the top-left point, built from m_Prod's Ref[2], Reference
        /// and Ref[0]. Height and width are assigned after CConfBC.Open, so these are the values in
        /// effect when DrawLabel runs.
        /// </summary>
        public static void pd_PrintList(object sender, PrintPageEventArgs ev)
        {
            SoltiLabel.CConfBC.Open("GSM.ini");

            if (Image1 == null)
            {
                MessageBox.Show("Label error: image missing");
            }
            else
            {
                Graphics g = SoltiLib.SoltiImage.PrepareGraphics(ev, Image1, pictureBox1, SoltiLabel.CConfBC.m_Rotation != 0);

                var i = 0;
                SoltiLabel.CConfBC.m_Code128 = 2;
                Point pt = new Point(0, 0);

                SoltiLabel.CConfBC.m_Hauteur = 20;
                SoltiLabel.CConfBC.m_Largeur = 100;

                SoltiLabel.CLabel4 stockLabel = new SoltiLabel.CLabel4("", m_Prod.Ref[2], m_Prod.Reference, m_Prod.Ref[0], "", "");

                SoltiLabel.LabelManager.DrawLabel(g, stockLabel, pt);

                pt.X += SoltiLabel.CConfBC.m_X_STEP;
                i++;
                if (i % SoltiLabel.CConfBC.m_NX == 0)
                {
                    pt.Y += SoltiLabel.CConfBC.m_Y_STEP;
                    pt.X = SoltiLabel.CConfBC.m_OffsetX;
                }
            }
        }
    }

}
