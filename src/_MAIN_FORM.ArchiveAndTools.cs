/*
 * Event handlers of the main form that archive and restore orders, split, group and block orders,
 * fill the picking list, and open the tool and carrier windows. Queries written here go through
 * the shared m_GSM, which each handler opens before a batch and closes after it, with SQL built by
 * concatenation and quoted row or user text passed through SqlText. Orders move between
 * t_commandes_aurelia and t_archive: archiving is handed to Expedition.sendToArchive, while
 * restoring reads the archived order, inserts it back with InsertOrderDordaLio and deletes the
 * archive row only when that insert returns 0. After changing data, most handlers reload the
 * orders grid through LoadData or the archive grid through LoadDGVArchive. Tool windows receive
 * m_GSM through Set before ShowDialog, except the supplier reception window, which gets its own
 * LibGSM.
 */
using GsmLib;
using SoltiLib;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QUAROVIA
{
    public partial class _MAIN_FORM : Form
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. l'ami
        /// becomes l''ami; null gives an empty string, so callers never concatenate null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        #region Fonction "externe"
        private void buttonNbColisExpedieTransporteur_Click(object sender, EventArgs e)
        {
            DateTime dateTemp = dateTimePickerTransporteur.Value;
            // Month and day are not zero-padded, so month 3 and day 5 give a string ending in
            // -3-5.
            string dates = dateTemp.Year.ToString() + "-" + dateTemp.Month.ToString() + "-" + dateTemp.Day.ToString();
            string sq = "SELECT COUNT(*) FROM t_bordereau WHERE dates = '" + dates + "'";
            m_GSM.Open();
            object temp = m_GSM.GetValue(sq);
            m_GSM.Close();
            // When the query returns null, nothing is shown after the colon.
            MessageBox.Show("Nombre de colis expédié le " + dates + " : " + (temp != null ? temp.ToString() : null));
        }
        private void buttonAutoOrder_Click(object sender, EventArgs e)
        {
            // Asks the user for suppliers first; the order form then gets that selection and the
            // shared m_GSM before it is shown modally.
            List<string> lstSupplier = SupplierChoiceBelnolia();
            F_OrderAuto f = new F_OrderAuto();
            f.SetLstSupplier(lstSupplier);
            f.Set(m_GSM);
            f.ShowDialog();
        }
        /// <summary>
        /// Builds the supplier list from the products table, lets the user pick from it, and
        /// returns the picked strings without checking how the dialog was closed.
        /// </summary>
        private List<string> SupplierChoiceBelnolia()
        {
            m_GSM.Open();
            List<object> lstTemp = m_GSM.ExecuteReader("SELECT DISTINCT Fournisseur FROM t_produits");
            List<string> lstSupplier = new List<string>();
            foreach (object o in lstTemp)
            {
                // Deduplicates again on the string form and drops empty supplier names, so the
                // picker never shows a blank entry.
                if (!lstSupplier.Contains(o.ToString()) && o.ToString() != "")
                    lstSupplier.Add(o.ToString());
            }
            m_GSM.Close();
            SoltiSelectForm ss = new SoltiSelectForm();
            ss.Set(lstSupplier);
            ss.ShowDialog();
            return ss.GetStrings();
        }
        #endregion
        #region Tab Archive
        private void buttonRefreshArchive_Click(object sender, EventArgs e)
        {
            LoadDGVArchive("SELECT * FROM t_archive");
            ColorStatut(DGV_Archive);
        }

        private void textBoxSearchRefCmdArchive_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Return)
                return;
            // Runs only on Enter; the typed text is matched anywhere in ref_commande, and
            // ColorStatut must run after the reload because the grid rows are replaced.
            LoadDGVArchive("SELECT * FROM t_archive WHERE ref_commande LIKE '%" + SqlText(textBoxSearchRefCmdArchive.Text) + "%'");
            ColorStatut(DGV_Archive);
        }

        private void buttonUpdatePrascoRome_Click(object sender, EventArgs e)
        {
            Other.MajPRASCO_ROME();
        }

        private void buttonCancelArchive_Click(object sender, EventArgs e)
        {
            if (DGV_Archive.SelectedRows.Count > 0)
            {
                if (!Local.MyQuestion(this, "Voulez-vous enlever ces commandes des archives ?", false))
                    return;
                m_GSM.Open();
                foreach (DataGridViewRow dr in DGV_Archive.SelectedRows)
                {
                    // The true flag reads the order from the archive, as in
                    // button2ExpeArchive_Click, where the same call reads the t_archive row just
                    // updated.
                    CAureliaOrder co = m_GSM.GetAureliaOrder(Tools.ConvToInt(dr.Cells[0].Value), true);
                    if (co != null)
                    {
                        int i = m_GSM.InsertOrderDordaLio(co, false);
                        // A non-zero result from the insert means it failed; the archive row is
                        // then kept so the order is not lost from both tables.
                        if (i != 0)
                            m_GSM.Error();
                        string sq = "DELETE FROM t_archive WHERE ID = " + co.id.ToString();
                        if (i == 0)
                            m_GSM.NonQuery(sq);
                    }
                }
                m_GSM.Close();
                LoadDGVArchive("SELECT * FROM t_archive");
            }
            else
                MessageBox.Show("Vous devez sélectionner une ligne");
        }

        private void textBoxSearchProduitArchive_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Return)
                return;
            LoadDGVArchive("SELECT * FROM t_archive WHERE commande_items LIKE '%" + SqlText(textBoxSearchProduitArchive.Text) + "%'");
            ColorStatut(DGV_Archive);
        }
        #endregion

        private void buttonSendToArchive_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count <= 0)
                return;
            if (!Local.MyQuestion(this, "Envoyer au archive ?", false))
                return;
            m_GSM.Open();
            foreach (DataGridViewRow dr in dataGridView1.SelectedRows)
            {
                // Column 0 holds the order ID and column 1 its reference in both grids used here.
                int idCmd = Tools.ConvToInt(dr.Cells[0].Value);
                CAureliaOrder belnoliaOrder = m_GSM.GetAureliaOrder(idCmd, false);
                if (belnoliaOrder != null)
                {
                    // Only orders whose status marks them as sent, manually confirmed or cancelled
                    // are archived; any other selected row is skipped without a message.
                    if (belnoliaOrder.statut.Contains("Envoyé le") || belnoliaOrder.statut.Contains("Confirmé manuellement le")
                        || belnoliaOrder.statut.Contains("Annulé le"))
                        Expedition.sendToArchive(m_GSM, belnoliaOrder.id);
                }
            }
            m_GSM.Close();
            LoadData("SELECT * FROM t_commandes_aurelia");
        }

        private void DGV_Archive_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, and only clicks in column 0 show the history.
            if (e.RowIndex == -1)
                return;
            if (e.ColumnIndex == 0)
            {
                string REF_COMMANDE = DGV_Archive.Rows[e.RowIndex].Cells[1].Value.ToString();
                string sq = "SELECT DISTINCT content FROM t_historique WHERE ref_commande = '" + SqlText(REF_COMMANDE) + "' ORDER BY id";
                m_GSM.Open();
                List<object> lstTemp = m_GSM.ExecuteReader(sq);
                m_GSM.Close();
                string txt = "";
                foreach (object o in lstTemp)
                {
                    // Each history entry is separated by a blank line, in id order, and all are
                    // shown in one message box.
                    txt += o.ToString() + "\r\n\r\n";
                }
                MessageBox.Show(txt);
            }
        }

        private void buttoSplitCmd_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count <= 0)
            {
                MessageBox.Show("Sélectionner au moins une ligne");
                return;
            }
            m_GSM.Open();
            foreach (DataGridViewRow dr in dataGridView1.SelectedRows)
            {
                string id = dr.Cells[0].Value.ToString();
                string REF_COMMANDE = dr.Cells[1].Value.ToString();
                // Builds the split reference: ABC becomes ABC#1 and ABC#1 becomes ABC#2; ABC#2 has
                // no #1 to replace, so it is written back unchanged.
                if (REF_COMMANDE.Contains("#"))
                    REF_COMMANDE = REF_COMMANDE.Replace("#1", "#2");
                else
                    REF_COMMANDE += "#1";
                string sq = "UPDATE t_commandes_aurelia SET ref_commande = '" + SqlText(REF_COMMANDE) + "' WHERE ID = " + id;
                m_GSM.NonQuery(sq);
            }
            m_GSM.Close();
            // Reloads with the current search text so the grid keeps the same filter after the
            // references change.
            LoadData("SELECT * FROM t_commandes_aurelia WHERE ref_commande LIKE '%" + SqlText(textBoxSearchRefCommande.Text) + "%'");
        }

        private void button2ExpeArchive_Click(object sender, EventArgs e)
        {
            if (DGV_Archive.SelectedRows.Count <= 0)
            {
                MessageBox.Show("Sélectionner au moins une ligne");
                return;
            }
            m_GSM.Open();
            foreach (DataGridViewRow dr in DGV_Archive.SelectedRows)
            {
                string id = dr.Cells[0].Value.ToString();
                string REF_COMMANDE = dr.Cells[1].Value.ToString();
                if (REF_COMMANDE.Contains("#"))
                    REF_COMMANDE = REF_COMMANDE.Replace("#1", "#2");
                else
                    REF_COMMANDE += "#1";
                // Besides the suffix, the row is set back to a ready status dated today with an
                // empty suivi before it is moved back to the orders.
                string sq = "UPDATE t_archive SET ref_commande = '" + SqlText(REF_COMMANDE) + "', statut = 'Prêt le " + DateTime.Now.ToShortDateString() + "', suivi = '' WHERE ID = " + id;
                m_GSM.NonQuery(sq);
                // Reads the row just updated above. The archive row is deleted only when this read
                // returns an order and its copy is inserted into the orders.
                CAureliaOrder co = m_GSM.GetAureliaOrder(Tools.ConvToInt(id), true);
                if (co != null)
                {
                    int i = m_GSM.InsertOrderDordaLio(co, false);
                    if (i != 0)
                        m_GSM.Error();
                    string sq2 = "DELETE FROM t_archive WHERE ID = " + co.id.ToString();
                    if (i == 0)
                        m_GSM.NonQuery(sq2);
                }
            }
            m_GSM.Close();
            LoadDGVArchive("SELECT * FROM t_archive");
        }

        private void buttonGather_Click(object sender, EventArgs e)
        {
            // Several selected lines can share one reference, so the count of distinct references
            // is checked again below.
            if(dataGridView1.SelectedRows.Count < 2)
            {
                MessageBox.Show("Au moins deux lignes");
                return;
            }
            List<string> lstRef_cmd = new List<string>();
            foreach (DataGridViewRow dr in dataGridView1.SelectedRows)
            {
                string REF_COMMANDE = dr.Cells[1].Value.ToString();
                if (!lstRef_cmd.Contains(REF_COMMANDE))
                    lstRef_cmd.Add(REF_COMMANDE);
            }
            if (lstRef_cmd.Count == 1)
            {
                MessageBox.Show("Sélectionner au moins deux commandes différentes");
                return;
            }
            // Joins the distinct references with underscores, e.g. A and B give A_B; the trailing
            // underscore is always present after the loop and is removed.
            string ref_dest = "";
            foreach (string s in lstRef_cmd)
                ref_dest += s + "_";
            if (ref_dest[ref_dest.Length - 1] == '_')
                ref_dest = ref_dest.Remove(ref_dest.Length - 1);

            CAureliaOrder belnoliaOrder = new CAureliaOrder();
            belnoliaOrder.ref_commande = ref_dest;
            belnoliaOrder.statut = "Prêt le " + DateTime.Now.ToShortDateString();
            belnoliaOrder.date_commande = DateTime.Now;
            belnoliaOrder.commentaire = "Regroupement";
            m_GSM.Open();
            // The grouped order is inserted first; the source orders are marked as grouped only
            // when that insert returns 0.
            int ret = m_GSM.InsertOrderDordaLio(belnoliaOrder, false);
            if (ret != 0)
                m_GSM.Error();
            else
            {
                foreach (string s in lstRef_cmd)
                {
                    // Every line with the source reference is marked, not only the selected ones;
                    // the new A_B order does not match because the comparison is exact.
                    string sq = "SELECT ID FROM t_commandes_aurelia WHERE ref_commande = '" + SqlText(s) + "'";
                    List<object> lstTemp = m_GSM.ExecuteReader(sq);
                    if(lstTemp != null && lstTemp.Count > 0)
                    {
                        foreach(object o in lstTemp)
                        {
                            string sq2 = "UPDATE t_commandes_aurelia SET statut = 'Regroupé le " + DateTime.Now.ToShortDateString() + "' WHERE ID = " + (o != null ? o.ToString() : null);
                            ret = m_GSM.NonQuery(sq2);
                            // A failed update is reported through Error but the loop goes on with
                            // the remaining lines.
                            if (ret != 0)
                                m_GSM.Error();
                        }
                    }
                }
            }
            m_GSM.Close();
        }

        private void buttonBlocked_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count < 1)
            {
                MessageBox.Show("Au moins une ligne");
                return;
            }
            string comment = "";
            SoltiMessageForm smf = new SoltiMessageForm();
            // The reason is asked once and the same comment and blocked status are written to
            // every selected line; the grid is not reloaded.
            comment = smf.GetString2("Pourquoi ?", "");
            m_GSM.Open();
            foreach (DataGridViewRow dr in dataGridView1.SelectedRows)
            {
                string id = dr.Cells[0].Value.ToString();
                string sq = "UPDATE t_commandes_aurelia SET statut = 'Bloqué le " + DateTime.Now.ToShortDateString() + "', commentaire = '" + SqlText(comment) + "' WHERE ID = " + id;
                m_GSM.NonQuery(sq);
            }
            m_GSM.Close();
        }

        private void buttonArticles_Click(object sender, EventArgs e)
        {
           F_Article fa = new F_Article();
            fa.Set(m_GSM);
            fa.ShowDialog();
        }

        private void buttonOrderStatutPret_Click(object sender, EventArgs e)
        {
            // Clears the errors left by a previous run before the ready orders are processed
            // again.
            Commande.lstErrorOrderAuto.Clear();
            LoadData("SELECT * FROM t_commandes_aurelia WHERE statut LIKE 'Prêt le%' AND date_commande >= '2024-01-04'");
            // SelectAll must follow LoadData so the selection covers exactly the rows just loaded,
            // which ORDER_ITEMS then processes.
            dataGridView1.SelectAll();
            Commande.ORDER_ITEMS(dataGridView1, this);
            MessageBox.Show("Commandes terminées");
        }

        private void buttonLoadPicking_Click(object sender, EventArgs e)
        {
            int nbErrors = 0;
            // Candidates are lines whose comment contains STOCK and that still have a reserved
            // quantity.
            string sq = "SELECT ID FROM t_commandes_aurelia WHERE commentaire LIKE '%STOCK%' AND quantite_reservee > 0";
            m_GSM.Open();
            List<object> lstTemp = m_GSM.ExecuteReader(sq);
            m_GSM.Close();
            string dtLoad = DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Day.ToString();
            if (lstTemp != null && lstTemp.Count > 0)
            {
                m_GSM.Open();
                foreach (int o in lstTemp)
                {
                    CAureliaOrder co = m_GSM.GetAureliaOrder(o, false);
                    if (co != null)
                    {
                        string sq2 = "SELECT COUNT(ID) FROM t_commandes_aurelia WHERE ref_commande = '" + SqlText(co.ref_commande) + "'";
                        object lineCount = m_GSM.GetValue(sq2);
                        // A reference with a single line is skipped, so only orders with several
                        // lines go into the picking list.
                        if (lineCount != null && lineCount.ToString() == "1")
                        {
                            continue;
                        }
                        string sq3 = "SELECT ID FROM t_picking_list WHERE ref_commande = '" + SqlText(co.ref_commande) + "' AND commande_items = '" + SqlText(co.commande_items) + "'";
                        object pickingId = m_GSM.GetValue(sq3);
                        // A line already in the picking list with the same reference and items is
                        // skipped, so running the load twice adds nothing new; e.g. a three-line
                        // order with two lines loaded earlier adds one.
                        if (pickingId != null)
                        {
                            continue;
                        }
                        string dt_cmd = co.date_commande.Year.ToString() + "-" + co.date_commande.Month.ToString() + "-" + co.date_commande.Day.ToString();
                        // dates_load is today, quantite is the reserved quantity and statut starts
                        // at 0.
                        string sq4 = "INSERT INTO t_picking_list (dates_load, ref_commande, commande_items, quantite, date_commande, statut) VALUES ('" + dtLoad + "','" + SqlText(co.ref_commande) + "','" + SqlText(co.commande_items)
                            + "'," + co.quantite_reservee.ToString() + ", '" + dt_cmd + "', 0)";
                        int i = m_GSM.NonQuery(sq4);
                        // Failed inserts and IDs whose order cannot be read are both counted as
                        // errors; the summary appears only when the first query returned rows.
                        if (i != 0)
                            nbErrors++;
                    }
                    else
                        nbErrors++;
                }
                m_GSM.Close();
                MessageBox.Show("Chargement de la picking list terminé avec " + nbErrors.ToString() + " erreurs");
            }
        }

        private void tabPageCmd_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // disposing is true on an explicit Dispose call; the designer components are released
            // only then.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Boutons de lancement (outils, transporteurs)
        private void buttonDeleteSendOrder1Month_Click(object sender, EventArgs e)
        {
            // The delete is done by Other.DeleteSendOrder1Month; the reload shows the orders left
            // afterwards.
            Other.DeleteSendOrder1Month(m_GSM);
            LoadData("SELECT * FROM t_commandes_aurelia");
        }

        private void buttonPurgeHistorique_Click(object sender, EventArgs e)
        {
            Other.PurgeHistorique(m_GSM);
        }

        private void buttonResetData_Click(object sender, EventArgs e)
        {
            // Passes the date picker and the form itself, so the reset date is read inside
            // ResetData; the grid is reloaded afterwards.
            Other.ResetData(m_GSM, dateTimePickerReset, this);
            LoadData("SELECT * FROM t_commandes_aurelia");
        }

        private void buttonOpenScan_Click(object sender, EventArgs e)
        {
            F_Scan frm = new F_Scan();
            frm.Set(m_GSM);
            frm.ShowDialog();
        }

        private void buttonOpenEDT_Click(object sender, EventArgs e)
        {
            F_EDT frm = new F_EDT();
            frm.Set(m_GSM);
            frm.ShowDialog();
        }

        private void buttonOpenRecepSupplier_Click(object sender, EventArgs e)
        {
            // F_RecepSupplier_Load rewrites the connection string of the LibGSM it is given, so it
            // gets its own instance and the main form's m_GSM is left alone.
            F_RecepSupplier frm = new F_RecepSupplier();
            frm.Set(new LibGSM());
            frm.ShowDialog();
        }

        private void buttonBordereauDPD_Click(object sender, EventArgs e)
        {
            // The picker value is passed with its time part, unlike the other carrier handler,
            // which keeps only the date.
            API_DPD.GenerateBordereauEnvoieDPD(dateTimePickerTransporteur.Value);
        }

        private void buttonBordereauColissimo_Click(object sender, EventArgs e)
        {
            // The day's COLISSIMO parcel numbers; the date goes into the slip's file name.
            DateTime date = dateTimePickerTransporteur.Value;
            m_GSM.Open();
            // The date is bound as the @p0 parameter with its time part dropped, so the whole
            // chosen day is matched.
            List<object> lstTemp = m_GSM.ExecuteReader("SELECT trackingNumber FROM t_bordereau WHERE transporteur = 'COLISSIMO' AND dates = @p0", date.Date);
            m_GSM.Close();
            List<string> lstNumColis = new List<string>();
            foreach (object o in lstTemp)
                lstNumColis.Add(o.ToString());
            // With no parcels that day the handler stops here and no slip is generated.
            if (lstNumColis.Count == 0)
            {
                MessageBox.Show("Aucun colis Colissimo le " + date.ToShortDateString());
                return;
            }
            API_COLISSIMO.GenerateBordereau(lstNumColis, date.ToString("yyyy_MM_dd"));
        }
        private void buttonExpedition_Click(object sender, EventArgs e)
        {
            F_Expedition frm = new F_Expedition();
            frm.Set(m_GSM);
            frm.ShowDialog();
        }
        #endregion
    }
}
