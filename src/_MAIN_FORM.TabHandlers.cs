/*
 * Connects the main form's controls to order, goods-in, after-sales, carrier and label operations.
 * Most handlers hand m_GSM and the controls to fill to a helper class. The rest build SQL text
 * themselves, run it between m_GSM.Open() and m_GSM.Close(), and refresh dataGridView1 through
 * LoadData. Handlers read the order grid by column position: 0 is the row ID, 1 the order
 * reference, 2 a date, 4 a product reference, 5 a quantity, 7 the reserved quantity and 8 the
 * status. Moving those columns changes what every handler reads. Status changes are stored as text
 * stamped with the current time and copied into t_historique.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using SoltiLib;
using WinSCP;

namespace QUAROVIA
{
  public partial class _MAIN_FORM : Form
  {
        /// <summary>
        /// Shows the sum of the nbr column of t_expediteur for the day chosen in the date picker.
        /// The result appears in a message box. A null sum, for a day with no rows, prints as an
        /// empty line.
        /// </summary>
        private void buttonNbrColisExpediteur_Click(object sender, EventArgs e)
        {
            string s = Tools.DateTimeSharpToSQLMy(dateTimePickerNbrColisExpediteur.Value);
            // Keeping only the text before the first space, then adding a closing quote, gives a
            // closed SQL literal only if the converter returns an opening-quoted value with a
            // space before the time. The WHERE clause then compares dates against the day part
            // alone.
            string[] words = s.Split(' ');
            s = words[0] + "'";

            string q = "SELECT SUM(nbr) FROM t_expediteur WHERE dates = " + s;
            // The connection is held open only for the single GetValue call and is closed before
            // the message box appears.
            m_GSM.Open();
            object o = m_GSM.GetValue(q);
            m_GSM.Close();

            MessageBox.Show("Nombre de colis expédié le " + dateTimePickerNbrColisExpediteur.Value.ToShortDateString() + "\r\n\r\n        " + o);
        }

        private void buttonBusinessDays_Click(object sender, EventArgs e)
        {
            LateCommand();
        }

        /// <summary>
        /// Flags overdue open orders in the grid currently shown. Rows whose status text contains a
        /// sent, cancelled or confirmed marker are skipped. Contains also matches the longer
        /// "Confirmé manuellement le …" status. For each remaining row, the column 2 date goes to
        /// SoltiDate.PassedBusinessDays with 2. When that returns true, the row's order reference
        /// is recorded and its date cell is coloured.
        /// </summary>
        private void LateCommand()
        {
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                string statut = r.Cells[8].Value.ToString();
                if (statut.Contains("Envoyé le")) continue;
                if (statut.Contains("Annulé le")) continue;
                if (statut.Contains("Confirmé")) continue;
                DateTime date = Tools.ConvToDate(r.Cells[2].Value.ToString());
                if (SoltiDate.PassedBusinessDays(date, 2))
                {
                    // listCmdRetard is not cleared here. The Contains test keeps one entry per
                    // reference, but entries from earlier runs and earlier grid contents remain.
                    // The label therefore counts every reference flagged so far, not just the rows
                    // now visible.
                    if (!listCmdRetard.Contains(r.Cells[1].Value.ToString())) listCmdRetard.Add(r.Cells[1].Value.ToString());
                    r.Cells[2].Style.BackColor = Color.Aquamarine;
                }
            }
            labelCmdRetard.Text = listCmdRetard.Count.ToString() + " en retard";
        }

        /// <summary>
        /// Handles a scanned code when Enter is pressed. The scan is looked up as a product
        /// reference. If a product is found, its third reference value is used to list the orders
        /// whose commande_items equals it.
        /// </summary>
        private void textBoxScanEAN_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)ConsoleKey.Enter)
            {
                m_GSM.Open();
                // ActiveConnection is set after Open and before the product lookup, so the lookup
                // runs with that setting.
                m_GSM.ActiveConnection = 'A';
                string ean_promo = textBoxScanEAN.Text;
                GsmLib.CProduct product = m_GSM.GetProductByReference(ean_promo);
                m_GSM.Close();

                if (product != null)
                {
                    // Ref[2] is the third entry of the product's reference array. It, not the
                    // scanned text, is what gets matched against commande_items.
                    string ean = product.Ref[2];
                    string query = "SELECT * FROM t_commandes_aurelia WHERE commande_items = '" + EscapeSql(ean) + "'";
                    LoadData(query);
                }
                else
                {
                    MessageBox.Show("Le produit n'existe pas dans la base de données");
                }
            
                // The box is emptied and refocused whether or not the product was found, so the
                // next scan starts clean.
                textBoxScanEAN.Text = "";
                textBoxScanEAN.Focus();
            }
        }

        /// <summary>
        /// Cancels every selected order. Each row gets four statements, then it is archived. The
        /// status is set to "Annulé le" with the full current time, and the comment gets the same
        /// words with the short date. A history row is added, and the reserved quantity is reset to
        /// 0. The grid is not reloaded afterwards.
        /// </summary>
        private void buttonCancelCmd_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0)
            {
                MessageBox.Show("Vous devez sélectionner au moins une ligne");
                return;
            }

            m_GSM.Open();

            // The history timestamp is computed once before the loop, so every row cancelled in
            // one click shares the same dates value.
            string dates = Tools.DateTimeSharpToSQLMy(DateTime.Now);
            // Only a midnight time in the converted text is turned into noon; any other time
            // passes through unchanged.
            dates = dates.Replace("00:00:00", "12:00:00");
            foreach (DataGridViewRow r in dataGridView1.SelectedRows)
            {
                int id = Tools.ConvToInt(r.Cells[0].Value);
                string ref_cmd = r.Cells[1].Value.ToString();
                string statut = "Annulé le " + DateTime.Now.ToString();
                string comment = "Annulé le " + DateTime.Now.ToShortDateString();

                string query0 = "UPDATE t_commandes_aurelia SET statut = '" + statut + "' WHERE ID = " + id;
                string query1 = "UPDATE t_commandes_aurelia SET commentaire = '" + comment + "' WHERE ID = " + id;
                string query2 = "INSERT INTO t_historique (ref_commande, content, id_cmd, dates) VALUES ('" + EscapeSql(ref_cmd) + "', '" + statut + "', " + id + ", " + dates + ")";
                string query3 = "UPDATE t_commandes_aurelia SET quantite_reservee = 0 WHERE ID = " + id;

                m_GSM.NonQuery(query0);
                m_GSM.NonQuery(query1);
                m_GSM.NonQuery(query2);
                m_GSM.NonQuery(query3);

                // Archiving runs after the four statements on the same open connection, so the
                // archived copy already carries the cancelled status and the zeroed reservation.
                Expedition.sendToArchive(m_GSM, id);
            }
            
            m_GSM.Close();
        }

        /// <summary>
        /// Marks the selected orders as confirmed by hand and writes a history row for each. When a
        /// row still holds a reservation, the ordered quantity is taken from stock first.
        /// Afterwards the grid is reloaded using the text in the reference search box.
        /// </summary>
        private void buttonManual_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0)
            {
                MessageBox.Show("Vous devez sélectionner au moins une ligne");
                return;
            }

            m_GSM.Open();

            string dates = Tools.DateTimeSharpToSQLMy(DateTime.Now);
            dates = dates.Replace("00:00:00", "12:00:00");
            foreach (DataGridViewRow r in dataGridView1.SelectedRows)
            {
                int id = Tools.ConvToInt(r.Cells[0].Value);
                string ref_cmd = r.Cells[1].Value.ToString();
                string statut = "Confirmé manuellement le " + DateTime.Now.ToString();

                string query0 = "UPDATE t_commandes_aurelia SET statut = '" + statut + "' WHERE ID = " + id;
                string query1 = "INSERT INTO t_historique (ref_commande, content, id_cmd, dates) VALUES ('" + EscapeSql(ref_cmd) + "', '" + statut + "', " + id + ", " + dates + ")";

                // Column 4 supplies the Ref4 used for the stock lookup. Column 7 is compared as
                // text, so only the exact string "0" counts as no reservation.
                string ref4 = r.Cells[4].Value.ToString();
                string reservedQty = r.Cells[7].Value.ToString();
                if(reservedQty != "0")
                {
                    // The reservation is cleared before the stock check. It stays at 0 even when
                    // no product with enough stock is found and nothing is deducted.
                    m_GSM.NonQuery("UPDATE t_commandes_aurelia SET quantite_reservee = 0 WHERE ID = " + id);

                    decimal nbr = Tools.ConvToDecimal3(r.Cells[5].Value);

                    // Only a product whose Quantite is at least the ordered amount qualifies.
                    // Example: for an order of 3, a product with Ref4 matching and 2 in stock
                    // gives no row. GetValue then returns null, the stock is left untouched, and
                    // the status is still set to confirmed below.
                    string query = "SELECT ID FROM t_produits WHERE Ref4 = '" + EscapeSql(ref4) + "' AND Quantite >= " + nbr;
                    object value = m_GSM.GetValue(query);

                    if (value != null)
                    {
                        GsmLib.CProduct product = m_GSM.GetProductById(Tools.ConvToInt(value));
                        if (product != null)
                        {
                            // The ordered quantity is passed negated, e.g. -3 for an order of 3,
                            // with an empty third argument.
                            m_GSM.Operation(product, -nbr, "");
                        }
                    }
                }
                // Status and history are written after the stock step, for every selected row,
                // whether or not stock was moved.
                m_GSM.NonQuery(query0);
                m_GSM.NonQuery(query1);

                Expedition.sendToArchive(m_GSM, id);
            }

            m_GSM.Close();

            LoadData("SELECT * FROM t_commandes_aurelia WHERE ref_commande LIKE '%" + EscapeSql(textBoxSearchRefCommande.Text) + "%'");
        }

        /// <summary>
        /// Downloads one fixed remote file over FTP with implicit TLS into VAN_WEZEL.txt in the
        /// current working directory. Host, user, password and port come from the configuration
        /// with built-in fallbacks. The port text goes through ConvToInt.
        /// </summary>
        public void GetLastFileApiVanWezel()
        {
            SessionOptions options = new SessionOptions();
            options.Protocol = Protocol.Ftp;
            options.HostName = CConfig.GetValue("FTPS_VANWEZEL", "HOST", "ftp.autopartscat.com");
            options.UserName = CConfig.GetValue("FTPS_VANWEZEL", "USER", "ftp.autopartscat.com|YOUR_USERNAME");
            options.Password = CConfig.GetValue("FTPS_VANWEZEL", "PASSWORD", "YOUR_PASSWORD");
            options.FtpSecure = FtpSecure.Implicit;
            options.PortNumber = Tools.ConvToInt(CConfig.GetValue("FTPS_VANWEZEL", "PORT", "990"));

            using (WinSCP.Session session = new WinSCP.Session())
            {
                session.Open(options);
                TransferOptions o = new TransferOptions();
                o.TransferMode = TransferMode.Binary;
                // Binary mode keeps the bytes unchanged. The false argument tells GetFiles not to
                // delete the remote file after download.
                TransferOperationResult transferResult = session.GetFiles("w6s10abc.txt", Environment.CurrentDirectory + "\\VAN_WEZEL.txt", false, o);

                // Check throws when any transfer in the result failed. The exception leaves this
                // method after the using block has disposed the session.
                transferResult.Check();
            }
        }

        private void buttonInProgress_Click(object sender, EventArgs e)
        {
            // Lists orders whose status contains any of the four in-progress words, matched
            // anywhere in the text.
            string query = "SELECT * FROM t_commandes_aurelia WHERE statut LIKE '%Cloturée%' OR statut LIKE '%Prêt%' OR statut LIKE '%Commandée%' OR statut LIKE '%Colis%'";
            LoadData(query);
        }

        /// <summary>
        /// The average form receives the grid and is shown without blocking, so the main form stays
        /// usable while it is open.
        /// </summary>
        private void buttonMoyenne_Click(object sender, EventArgs e)
        {
            F_Moyenne frm = new F_Moyenne();
            frm.Set(dataGridView1);
            frm.Show();
           
        }

        private void textBoxSearchRefCommande_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)ConsoleKey.Enter)
            {
                // The search text is wrapped in % on both sides. An empty box therefore lists
                // every order with a non-null reference, ordered by ID.
                string query = "SELECT * FROM t_commandes_aurelia WHERE ref_commande LIKE '%" + EscapeSql(textBoxSearchRefCommande.Text) + "%' ORDER BY ID";
                LoadData(query);
            }
        }

        /// <summary>
        /// Sets each selected order's status to "Partiellement dispo le" with today's short date
        /// and logs the same text to t_historique. It then reloads the grid using the current
        /// search box text.
        /// </summary>
        private void buttonPartiellementDispo_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0)
            {
                MessageBox.Show("Vous devez sélectionner au moins une ligne");
                return;
            }

            m_GSM.Open();

            // As in the other status handlers, one noon-adjusted timestamp serves every row of
            // this click.
            string dates = Tools.DateTimeSharpToSQLMy(DateTime.Now);
            dates = dates.Replace("00:00:00", "12:00:00");
            foreach (DataGridViewRow r in dataGridView1.SelectedRows)
            {
                int id = Tools.ConvToInt(r.Cells[0].Value);
                string ref_cmd = r.Cells[1].Value.ToString();
                string statut = "UPDATE t_commandes_aurelia SET statut = 'Partiellement dispo le " + DateTime.Now.ToShortDateString() + "' WHERE ID = " + id;
                m_GSM.NonQuery(statut);

                string historique = "INSERT INTO t_historique (ref_commande, content, id_cmd, dates) VALUES ('" + EscapeSql(ref_cmd) + "', 'Partiellement dispo le " + DateTime.Now.ToShortDateString() + "', " + id + ", " + dates + ")";
                m_GSM.NonQuery(historique);
            }

            m_GSM.Close();

            string query = "SELECT * FROM t_commandes_aurelia WHERE ref_commande LIKE '%" + EscapeSql(textBoxSearchRefCommande.Text) + "%' ORDER BY ID";
            LoadData(query);

        }

        /// <summary>
        /// The preparation, scan and labelling boxes act only on Enter, then hand the box and its
        /// result labels to their helper classes.
        /// </summary>
        private void textBoxPrepare_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)ConsoleKey.Enter)
                Preparation.PrepareKeyPress(m_GSM, textBoxPrepare, labelResult);
        }

        private void textBoxScan_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)ConsoleKey.Enter)
                Scan.ScanKeyPress(m_GSM, textBoxScan, labelCodeAurelia, labelSupplier);
        }

        private void textBoxScanEtiquettage_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)ConsoleKey.Enter)
                Etiquettage.SetStatutEtiquettage(m_GSM, textBoxScanEtiquettage, labelResultEtiquettage);
        }

        /// <summary>
        /// Prints the order label from the URL in the text box, showing it in pictureBox1.
        /// </summary>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            EtiquetteCmd.PrintLabelCmd(textBoxUrl, pictureBox1);
        }

        private void buttonPoliplast_Click(object sender, EventArgs e)
        {
            // The supplier import buttons differ only in the arguments they pass to the shared
            // RecepSupplier.ImportFile: a header text, three column indexes and a supplier tag.
            // All of them target the same reception grid, EAN box, count label and sqlDateOfDay.
            RecepSupplier.ImportFile(m_GSM, dataGridViewRecep, textBoxEAN, "Codice", 0, 1, 2, "POLIPLAST", labelCount, sqlDateOfDay);
        }

        private void buttonPRASCO_Click(object sender, EventArgs e)
        {
            RecepSupplier.ImportFile(m_GSM, dataGridViewRecep, textBoxEAN, "Nome", 4, 5, 8, "PRASCO", labelCount, sqlDateOfDay);
        }

        private void buttonRicam_Click(object sender, EventArgs e)
        {
            RecepSupplier.ImportFile(m_GSM, dataGridViewRecep, textBoxEAN, "QUANTITA", 7, 6, 1, "RICAM", labelCount, sqlDateOfDay);
        }

        private void buttonDra_Click(object sender, EventArgs e)
        {
            RecepSupplier.ImportFile(m_GSM, dataGridViewRecep, textBoxEAN, "TXTNURIGA", 3, 4, 5, "DRA", labelCount, sqlDateOfDay);
        }

        private void buttonSeeRecepArchive_Click(object sender, EventArgs e)
        {
            RecepSupplier.SeeRecepArchive(m_GSM, dateTimePickerRecepArchive, dataGridViewRecep, sqlDateOfDay, labelCount);
        }

        private void buttonEurostamp_Click(object sender, EventArgs e)
        {
            RecepSupplier.ImportFile(m_GSM, dataGridViewRecep, textBoxEAN, "Codice", 1, 2, 3, "EUROSTAMP", labelCount, sqlDateOfDay);
        }

        private void buttonRecepSupplierManual_Click(object sender, EventArgs e)
        {
            RecepSupplier.RecepSupplierManual(m_GSM, dataGridViewRecep, this, sqlDateOfDay);
        }

        private void buttonRefreshDGVRecepSupplier_Click(object sender, EventArgs e)
        {
            RecepSupplier.RefreshDGVRecepSupplier(m_GSM, dataGridViewRecep, sqlDateOfDay, labelDate);
        }

        private void buttonISAM_Click(object sender, EventArgs e)
        {
            RecepSupplier.ImportFile(m_GSM, dataGridViewRecep, textBoxEAN, "????", 8, 10, 12, "ISAM", labelCount, sqlDateOfDay);
        }

        private void textBoxSearchRef4RecepSupplier_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)ConsoleKey.Enter)
                RecepSupplier.SearchRefOxatis(m_GSM, dataGridViewRecep, textBoxSearchRef4RecepSupplier.Text);
        }

        /// <summary>
        /// Runs a code search on every text change, not only on Enter, so each keystroke queries
        /// again.
        /// </summary>
        private void textBoxSearchCodeRecepSupplier_TextChanged(object sender, EventArgs e)
        {
            RecepSupplier.SearchCode(m_GSM, dataGridViewRecep, textBoxSearchCodeRecepSupplier.Text);
        }

        private void buttonReportTomorow_Click(object sender, EventArgs e)
        {
            // Passes the reception grid and the date chosen in the picker to the helper that moves
            // reception entries to that day.
            RecepSupplier.ReportToTomorrow(dataGridViewRecep, m_GSM, sqlDateOfDay, dateTimePickerNewDateTomorrow.Value);
        }

        /// <summary>
        /// The request and staff handlers forward the request combo, grids or staff list to EDT,
        /// which does all the database work.
        /// </summary>
        private void buttonAddDemande_Click(object sender, EventArgs e)
        {
            EDT.AddDemandeClick(m_GSM, comboBoxDemande);
        }

        private void buttonValidDemande_Click(object sender, EventArgs e)
        {
            EDT.ValidDemandeClick(m_GSM, comboBoxDemande, dataGridViewDemande);
        }

        private void buttonDisplay_Click(object sender, EventArgs e)
        {
            EDT.Display(m_GSM, comboBoxDemande);
        }

        private void buttonAddSalarie_Click(object sender, EventArgs e)
        {
            EDT.AddSalarieClick(m_GSM, textBoxSalarie, listBoxSalarie);
        }

        private void comboBoxYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            EDT.ComboYearIndexChanged(comboBoxYear, dataGridViewEDT);
        }

        private void dataGridViewDemande_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            EDT.DgvDemandeCellClick(dataGridViewEDT, dataGridViewDemande, e);
        }

        /// <summary>
        /// Left empty, so resizing the form triggers no action here.
        /// </summary>
        private void OrderAurelia_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clicks on the header row (RowIndex -1) are ignored. Column 11 opens the notes editor,
        /// and column 0 shows the order's history.
        /// </summary>
        private void dataGridView1_CellClick_1(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;

            if (e.ColumnIndex == 11)
            {
                int id = Tools.ConvToInt(dataGridView1.Rows[e.RowIndex].Cells[0].Value);
                string ref_cmd = dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString();
                string ref4 = dataGridView1.Rows[e.RowIndex].Cells[4].Value.ToString();

                string query = "SELECT notes FROM t_commandes_aurelia WHERE id = " + id.ToString();
                m_GSM.Open();
                // A missing notes value comes back as null and is turned into an empty string.
                // That way SetInfo always receives text.
                object o = m_GSM.GetValue(query);
                m_GSM.Close();
                if (o == null) o = "";

                F_Notes frm = new F_Notes();
                frm.SetInfo(m_GSM, id, ref_cmd, ref4, o.ToString());
                // ShowDialog blocks until the notes form closes. The two column widths are set
                // again only after that, restoring the layout of the notes and column 9.
                frm.ShowDialog();

                dataGridView1.Columns[9].Width = 200;
                dataGridView1.Columns[11].Width = 400;
            }

            if (e.ColumnIndex == 0)
            {
                string id = dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString();
                string ref_cmd = dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString();

                // DISTINCT removes repeated history lines, so an event written twice with the same
                // text appears once.
                string query = "SELECT DISTINCT content FROM t_historique WHERE ref_commande = '" + EscapeSql(ref_cmd) + "' ORDER BY id";

                m_GSM.Open();
                List<object> list = m_GSM.ExecuteReader(query);
                m_GSM.Close();

                string str = "";
                // Each history line is followed by a blank line. For an order with no history, the
                // message box is empty.
                foreach (object o in list)
                {
                    str += o.ToString() + "\r\n\r\n";
                }
                MessageBox.Show(str);
            }

        }

        /// <summary>
        /// Clicking a column header re-sorts the grid, which drops the row colours. ColorStatut
        /// applies them again.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseClick_1(object sender, DataGridViewCellMouseEventArgs e)
        {
            ColorStatut(dataGridView1);
        }

        private void buttonRefreshAvis_Click(object sender, EventArgs e)
        {
            AvisSuiviCmd.LoadDataSuiviCmd(m_GSM, dataGridViewSuiviCmd, "SELECT * FROM t_avis_site ORDER BY ID DESC");
            AvisSuiviCmd.ResetAllLabel(labelCountAvisPositif, labelCountAvisNegatif);
        }

        private void buttonAvisPositif_Click(object sender, EventArgs e)
        {
            AvisSuiviCmd.LoadDataSuiviCmd(m_GSM, dataGridViewSuiviCmd, "SELECT ID, type, remarque, ref_commande, dates FROM t_avis_site WHERE type = 'Positif' AND statut = 0 ORDER BY ID DESC");
            // The positive and negative buttons call CountAvis with the two labels in swapped
            // order and the opposite flag.
            AvisSuiviCmd.CountAvis(m_GSM, labelCountAvisPositif, labelCountAvisNegatif, true);
        }

        private void buttonAvisNegatif_Click(object sender, EventArgs e)
        {
            AvisSuiviCmd.LoadDataSuiviCmd(m_GSM, dataGridViewSuiviCmd, "SELECT ID, type, remarque, ref_commande, dates FROM t_avis_site WHERE type = 'Négatif' AND statut = 0 ORDER BY ID DESC");
            AvisSuiviCmd.CountAvis(m_GSM, labelCountAvisNegatif, labelCountAvisPositif, false);
        }

        /// <summary>
        /// Shows the customer contact for the order in the selected review row. Exactly one
        /// selected row is required. The reference is then read from column 3 of the current row,
        /// which is ref_commande in the column lists of the positive and negative queries.
        /// </summary>
        private void dataGridViewSuiviCmd_DoubleClick(object sender, EventArgs e)
        {
            if (dataGridViewSuiviCmd.SelectedRows.Count > 1)
            {
                MessageBox.Show("Une seule ligne");
                return;
            }
            else if (dataGridViewSuiviCmd.SelectedRows.Count < 1)
            {
                MessageBox.Show("Au moins une ligne");
                return;
            }

            string ref_cmd = dataGridViewSuiviCmd.CurrentRow.Cells[3].Value.ToString();

            string query = "SELECT id_client FROM t_commandes_aurelia WHERE ref_commande = '" + EscapeSql(ref_cmd) + "'";
            m_GSM.Open();

            // The connection stays open across both lookups and is closed at the end. If the order
            // or the contact is not found, nothing is shown.
            object id_client = m_GSM.GetValue(query);
            if (id_client != null)
            {
                GsmLib.CContactGSM contact = m_GSM.GetContactByTableAndId("t_clients", Tools.ConvToInt(id_client));
                if (contact != null)
                {
                    string str = "Commande : " + ref_cmd;
                    str += "\r\n";
                    str += "Nom : " + contact.Nom;
                    str += "\r\n";
                    str += "Prenom : " + contact.Prenom;
                    str += "\r\n";
                    str += "Mail : " + contact.Mail;
                    str += "\r\n";
                    str += "Téléphone 1 : " + contact.Tel1;
                    str += "\r\n";
                    str += "Téléphone 2 : " + contact.Tel2;

                    MessageBox.Show(str);
                }

            }
            m_GSM.Close();
        }

        private void buttonDeleteAvis_Click(object sender, EventArgs e)
        {
            // After a delete, the review list is reloaded in full, so any positive or negative
            // filter is dropped.
            AvisSuiviCmd.DeleteAvis(m_GSM, dataGridViewSuiviCmd);
            AvisSuiviCmd.LoadDataSuiviCmd(m_GSM, dataGridViewSuiviCmd, "SELECT * FROM t_avis_site ORDER BY ID DESC");
        }

        private void buttonLaunchGSM_Click_1(object sender, EventArgs e)
        {
            Other.LaunchGSM();
        }

        private void buttonUpdateISAM_Click(object sender, EventArgs e)
        {
            Other.MajISAM();
        }

        private void buttonUpdatePrasco_Click(object sender, EventArgs e)
        {
            Other.MajPRASCO();
        }

        private void buttonNbrVisiteSuiviCmd_Click(object sender, EventArgs e)
        {
            Other.NbrVisiteSuiviCmd(m_GSM);
        }

        private void comboBoxSAV_SelectedIndexChanged(object sender, EventArgs e)
        {
            AvisSuiviCmd.IndexChangedComboSAV(m_GSM, comboBoxSAV.Text, panelRbSAV);
        }

        private void buttonAddSAV_Click(object sender, EventArgs e)
        {
            // AddSav takes the reference text, its box, the choice controls, both SAV grids, the
            // contact combo, the day, the call counter label and the note box. It updates all of
            // them itself.
            AvisSuiviCmd.AddSav(m_GSM, textBoxRefCmdSav.Text, comboBoxSAV, textBoxRefCmdSav, panelRbSAV, buttonAddSAV, dataGridViewSAV, dataGridViewSavStatut, comboBoxInterlocuteurSAV, sqlDateOfDay, labelNbAppelToday, textBoxNoteSAV);
        }

        private void buttonResetCmdSAV_Click(object sender, EventArgs e)
        {
            AvisSuiviCmd.ResetCmd(textBoxRefCmdSav, textBoxNoteSAV, comboBoxSAV, panelRbSAV, buttonAddSAV, dataGridViewSavStatut, dataGridViewSAV, buttonEndSAV);
        }

        private void textBoxRefCmdSav_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter validates the reference. Any other key returns at once and leaves the
            // typed character to the text box.
            if (e.KeyChar != (char)ConsoleKey.Enter) return;

            AvisSuiviCmd.ValidRefCmd(m_GSM, textBoxRefCmdSav, comboBoxSAV, panelRbSAV, buttonAddSAV, dataGridViewSAV, dataGridViewSavStatut, buttonEndSAV);
        }

        private void buttonRefreshNbAppelToday_Click(object sender, EventArgs e)
        {
            AvisSuiviCmd.LoadNbAppelToday(m_GSM, sqlDateOfDay, labelNbAppelToday);
        }

        private void textBoxEAN_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)ConsoleKey.Enter) return;

            RecepSupplier.TextBoxEANKeyPressed(m_GSM, textBoxEAN.Text, sqlDateOfDay, dataGridViewRecep, textBoxEAN, labelCount, checkBoxNoFileRecepSupplier);
        }

        /// <summary>
        /// Double-clicking column 1 filters the grid to that exact order reference. Column 3 opens
        /// the order's invoice page for the row's reference. Column 4 opens the image address
        /// stored for the product reference.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            if (e.ColumnIndex == 1)
            {
                string ref_cmd = dgv.CurrentCell.Value.ToString();

                string query = "SELECT * FROM t_commandes_aurelia WHERE ref_commande = '" + EscapeSql(ref_cmd) + "' ORDER BY ID";
                LoadData(query);
            }

            if (e.ColumnIndex == 3)
            {
                int i = dgv.CurrentCell.RowIndex;
                string ref_cmd = dgv.Rows[i].Cells[1].Value.ToString();
                Tools.Launcher("https://dordalio.oxatis.com/ADRenderInvoice.asp?ADLangID=0&OrderID=" + ref_cmd);
            }

            if(e.ColumnIndex == 4)
            {
                string ref4 = dgv.CurrentCell.Value.ToString();

                m_GSM.Open();
                // The reference is matched as a prefix. When several rows match, the single value
                // GetValue returns is the one opened. When none match, nothing happens.
                string query = "SELECT imgUrl FROM t_shippingbo WHERE refOxatis LIKE '" + EscapeSql(ref4) + "%'";
                object value = m_GSM.GetValue(query);
                if(value != null) Tools.Launcher(value.ToString());
                m_GSM.Close();
                
            }
        }

        private void buttonAddSavToBDD_Click(object sender, EventArgs e)
        {
            // The combo is reloaded right after the add, so the new entry can be picked at once.
            ShippingBo.AddSavToBdd(m_GSM, comboBoxChoiceSav, textBoxChoiceSav);
            ShippingBo.LoadQuestionInCombo(m_GSM, comboBoxChoiceSav);
        }

        private void buttonAddInterlocuteurSAV_Click(object sender, EventArgs e)
        {
            AvisSuiviCmd.AddInterlocuteur(m_GSM, textBoxInterlocuteurSAV.Text);
        }

        private void buttonEndSAV_Click(object sender, EventArgs e)
        {
            // Ends the SAV for the typed reference, clears the SAV inputs, then reloads the whole
            // review list.
            AvisSuiviCmd.EndSav(m_GSM, textBoxRefCmdSav.Text);
            AvisSuiviCmd.ResetCmd(textBoxRefCmdSav, textBoxNoteSAV, comboBoxSAV, panelRbSAV, buttonAddSAV, dataGridViewSAV, dataGridViewSavStatut, buttonEndSAV);
            AvisSuiviCmd.LoadDataSuiviCmd(m_GSM, dataGridViewSuiviCmd, "SELECT * FROM t_avis_site ORDER BY ID DESC");
        }

        private void labelCount_Click(object sender, EventArgs e)
        {
            RecepSupplier.GetCount(m_GSM, sqlDateOfDay, labelCount);
        }

        private void buttonTestApiVanWezel_Click(object sender, EventArgs e)
        {
            GetLastFileApiVanWezel();
        }

        private void buttonNbrOfScan_Click(object sender, EventArgs e)
        {
            RecepSupplier.DisplayNbrOfScan(labelNbrOfScan);
        }

        /// <summary>
        /// Resets the scan counter that the button above displays.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            RecepSupplier.ResetNbrOfScan();
        }

        private void buttonUpdateOrderQty_Click(object sender, EventArgs e)
        {
            Commande.UpdateOrderQty(dataGridView1);
        }

        private void buttonPrintComplete_Click(object sender, EventArgs e)
        {
            Commande.PrintOrderComplete();
        }

        private void buttonStatistiques_Click_1(object sender, EventArgs e)
        {
            F_Stats frm = new F_Stats();
            frm.Set(m_GSM);
            frm.ShowDialog();
        }

        /// <summary>
        /// Uses the same shared importer as the other supplier buttons, with its own header text,
        /// column indexes and tag.
        /// </summary>
        private void buttonImportMelchioniRecepSupplier_Click(object sender, EventArgs e)
        {
            RecepSupplier.ImportFile(m_GSM, dataGridViewRecep, textBoxEAN, "DDT", 3, 2, 4, "MELCHIONI", labelCount, sqlDateOfDay);
        }

        /// <summary>
        /// On Enter, the label picture box is handed to RecepSupplier first, because the next two
        /// calls use that static field. Then the product is loaded, the label printed, and the scan
        /// is recorded like a normal EAN entry using this text box.
        /// </summary>
        private void textBoxScanRefPrintLabel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)ConsoleKey.Enter) return;
            RecepSupplier.pictureBox1 = pictureBox2;
            RecepSupplier.GetProductForPrint(m_GSM, textBoxScanRefPrintLabel.Text);
            RecepSupplier.PrintLabel();
            RecepSupplier.TextBoxEANKeyPressed(m_GSM, textBoxScanRefPrintLabel.Text, sqlDateOfDay, dataGridViewRecep, textBoxScanRefPrintLabel, labelCount, checkBoxNoFileRecepSupplier);
        }

        private void buttontestImportOxatis_Click(object sender, EventArgs e)
        {
            DateTime date = dateTimePickerOxatisStart.Value;
            DateTime date2 = dateTimePickerOxatisEnd.Value;
            DateTime time = dateTimePickerOxatisTimeStart.Value;
            DateTime time2 = dateTimePickerOxatisTimeEnd.Value;

            // The day comes from one picker and the clock time from another. Example: a start day
            // picker and a 08:30:00 time picker give that day at 08:30:00; seconds are kept.
            DateTime start = new DateTime(date.Year, date.Month, date.Day, time.Hour, time.Minute, time.Second);
            DateTime end = new DateTime(date2.Year, date2.Month, date2.Day, time2.Hour, time2.Minute, time2.Second);

            // The connection is given to the import class before the import call, which receives
            // the resulting range and this form.
            API_Oxatis.Set(m_GSM);
            API_Oxatis.ImportOrderFromOxatis(start, end, this);
        }

        /// <summary>
        /// Clears the reserved quantity of one order. The check demands exactly one selected row,
        /// and the ID is then read from CurrentRow. The grid is not reloaded, so column 7 shows the
        /// old value until the next load.
        /// </summary>
        private void buttonCancelQtyReserved_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count != 1)
            {
                MessageBox.Show("Vous devez sélectionner une ligne");
                return;
            }

            int Id = Tools.ConvToInt(dataGridView1.CurrentRow.Cells[0].Value);
            string query = "UPDATE t_commandes_aurelia SET quantite_reservee = 0 WHERE ID = " + Id;

            m_GSM.Open();
            m_GSM.NonQuery(query);
            m_GSM.Close();
        }

        private void buttonPrintOrderImport_Click(object sender, EventArgs e)
        {
            m_GSM.Open();
            // Selects every distinct order reference whose status text contains "Importé le".
            // Nothing here changes that status, so clicking again prints the same orders again.
            string query = "SELECT DISTINCT(ref_commande) FROM t_commandes_aurelia WHERE statut LIKE '%Importé le%'";

            List<object> list = m_GSM.ExecuteReader(query);
            m_GSM.Close();

            if (list != null && list.Count > 0)
            {
                foreach(object o in list)
                {
                    // Each order is printed twice, first with false and then with true, before one
                    // trace line records it.
                    for(int i = 0; i < 2; i++)
                    {
                        if(i == 1) Commande.PrintFromAPI(o.ToString(), true);
                        else Commande.PrintFromAPI(o.ToString(), false);
                    }
                    
                    SoltiLib.CLog.Trace("Commande '" + o + "' imprimé à " + DateTime.Now.ToString());
                }
            }
        }

        private void buttonLoadFromAPI_Click(object sender, EventArgs e)
        {
            F_API_Oxatis frm = new F_API_Oxatis();
            frm.Set(m_GSM);
            frm.ShowDialog();
            // A closed dialog is only hidden: disposing it stops its import timer.
            frm.Dispose();
        }

        private void textBoxSearchRefCmdTransporteur_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)ConsoleKey.Enter) return;
            // Lists carrier slips whose order reference contains the typed text. An empty box
            // lists them all.
            Tranporteur.LoadTransporteur(m_GSM, DGV_Transporteur, "SELECT * FROM t_bordereau WHERE ref_commande LIKE '%" + EscapeSql(textBoxSearchRefCmdTransporteur.Text) + "%'");
        }

        private void buttonRefreshTransporteur_Click(object sender, EventArgs e)
        {
            Tranporteur.LoadTransporteur(m_GSM, DGV_Transporteur, "SELECT * FROM t_bordereau");
        }

        /// <summary>
        /// Deletes every selected slip after a yes/no question. IDs come from column 0, and the
        /// list is then reloaded without the search filter.
        /// </summary>
        private void buttonDeleteTrackingNumber_Click(object sender, EventArgs e)
        {
            if (DGV_Transporteur.SelectedRows.Count < 1)
            {
                MessageBox.Show("Sélectionner une ligne");
                return;
            }

            if (!Local.MyQuestion(this, "Voulez-vous supprimer ?")) return;
            m_GSM.Open();
            foreach(DataGridViewRow r in DGV_Transporteur.SelectedRows)
            {
                int ID = Tools.ConvToInt(r.Cells[0].Value);
                string query = "DELETE FROM t_bordereau WHERE ID = " + ID;
                m_GSM.NonQuery(query);
            }
            m_GSM.Close();

            Tranporteur.LoadTransporteur(m_GSM, DGV_Transporteur, "SELECT * FROM t_bordereau");
        }

        /// <summary>
        /// Returns "" for null. Otherwise it doubles each backslash and then each single quote, so
        /// the value can sit inside a quoted SQL literal. Example: O'Neil\A becomes O''Neil\\A.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
