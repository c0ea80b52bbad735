/*
 * Runs the order workflow over the shared LibGSM connection m_GSM. IMPORT turns a shop export file
 * into raw rows, order lines (through API_Oxatis.CreateAureliaOrder) and customers. Each line is
 * then reserved from stock or ordered by ReserveOrOrder, which hands shortfalls to ManageOrder
 * and, for some suppliers, to OrderAlkar. Problems pile up in lstErrorOrderAuto and are shown and
 * cleared only when ShowError runs after a batch, while every change to a line is echoed into
 * t_historique. Most public methods open and close m_GSM themselves, but ReserveOrOrder,
 * ManageOrder and InsertHistorique rely on the caller having opened it.
 */
using GsmLib;
using Newtonsoft.Json;
using RestSharp;
using SoltiLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace QUAROVIA
{
    /// <summary>
    /// Orders: import, reserve from stock or order from the suppliers, print.
    /// </summary>
    public static class Commande
    {
        /// <summary>
        /// Shared with F_CMdSpecific, which opens and closes this same connection around its own
        /// calls.
        /// </summary>
        public static LibGSM m_GSM;
        /// <summary>
        /// ColorStatut and ReloadGrid do nothing while DGV is null or not on a _MAIN_FORM.
        /// ReloadGrid also reads textBoxSearchRefCommande, so both must be set together.
        /// </summary>
        public static DataGridView DGV;
        public static TextBox textBoxSearchRefCommande;
        /// <summary>
        /// Supplier names separated by ';' that ReserveOrOrder never orders from. An empty value
        /// splits into one empty name, so only products with an empty Fournisseur are then left
        /// out.
        /// </summary>
        public static string m_ExcluSupplier = "";
        /// <summary>
        /// Grows across calls until ShowError displays and empties it.
        /// </summary>
        public static List<string> lstErrorOrderAuto = new List<string>();

        /// <summary>Colours the status column of the orders grid, as the main form does.</summary>
        public static void ColorStatut()
        {
            if (DGV != null && DGV.FindForm() is _MAIN_FORM f)
                f.ColorStatut(DGV);
        }

        /// <summary>
        /// Imports a shop order export file (layout in README.md, first line a header): the raw
        /// lines into t_commandes_aurelia_raw, one t_commandes_aurelia line per article, the
        /// customer found or created by mail. An order already present is skipped.
        /// </summary>
        public static void IMPORT(_MAIN_FORM f)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            // A non-zero result means the conversion failed. On success the rows are read from
            // CExcelDoc.m_CSV_FILE, not from the chosen file.
            if (CExcelDoc.ConvertExcelToCSV(openFileDialog1.FileName, _MAIN_FORM.SEP) != 0)
            {
                MessageBox.Show("Fichier illisible : " + openFileDialog1.FileName);
                return;
            }
            API_Oxatis.Set(m_GSM);
            string[] lines = File.ReadAllLines(CExcelDoc.m_CSV_FILE, Encoding.UTF8);
            f.m_RefCommande = "";
            int nbr = 0;
            // Starts at 1 to skip the header line.
            for (int i = 1; i < lines.Length; i++)
            {
                string[] tab = lines[i].Split(_MAIN_FORM.SEP);
                // Fields used: 0 order reference, 1 date, 2 mail, 3 to 8 customer, 9 article, 10
                // quantity. A row missing any of these, or with an empty reference or article, is
                // skipped without counting.
                if (tab.Length < 11 || tab[0].Trim() == "" || tab[9].Trim() == "")
                    continue;
                string ref_commande = tab[0].Trim();
                // The existence check and customer lookup run only when the reference changes.
                // Their results stay in f.m_BoolFilAlreadyImport and f.m_LastIdClient for the
                // following rows, so an order's rows are expected to be consecutive.
                if (ref_commande != f.m_RefCommande)
                {
                    f.m_RefCommande = ref_commande;
                    f.m_BoolFilAlreadyImport = API_Oxatis.CheckIfOrderExist(ref_commande);
                    if (!f.m_BoolFilAlreadyImport)
                    {
                        m_GSM.Open();
                        // The customer is matched on the mail in field 2. A new contact is built
                        // from fields 2 to 8 only when none matches.
                        CContactGSM c = m_GSM.GetContactByTableAndMail("t_clients", tab[2].Trim());
                        if (c == null)
                        {
                            c = new CContactGSM { Mail = tab[2].Trim(), Nom = tab[3], Prenom = tab[4], Adresse = tab[5], Code = tab[6], Ville = tab[7], Tel1 = tab[8] };
                            m_GSM.InsertContact("t_clients", c);
                        }
                        f.m_LastIdClient = c.Id;
                        m_GSM.Close();
                    }
                }
                if (f.m_BoolFilAlreadyImport)
                    continue;
                int qty = Tools.ConvToInt(tab[10]);
                // This connection is left open through CreateAureliaOrder, and the next row opens
                // it again.
                m_GSM.Open();
                m_GSM.NonQuery("INSERT INTO t_commandes_aurelia_raw (ref_commande, date_commande, id_client, commande_items, quantite_livrable, statut, notes) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, '')",
                    ref_commande, Tools.ConvToDate(tab[1]), f.m_LastIdClient, tab[9].Trim(), qty, "Importé le " + DateTime.Now.ToShortDateString());
                // analyseRefSpeciale rewrites the field-9 article before the order line is
                // created, while the raw row above keeps the article as typed.
                API_Oxatis.CreateAureliaOrder(new KeyValuePair<string, int>(API_Oxatis.analyseRefSpeciale(tab[9]), qty), ref_commande, tab[1].Trim(), f.m_LastIdClient, true, f);
                nbr++;
            }
            // Errors from the whole file are shown once, after every row.
            ShowError();
            f.LoadData("SELECT * FROM t_commandes_aurelia");
            MessageBox.Show("Import terminé : " + nbr + " ligne(s)");
        }

        /// <summary>Reserves from stock or orders from the supplier each selected line of the grid.</summary>
        public static void ORDER_ITEMS(DataGridView dgv, Form f)
        {
            m_GSM.Open();
            // Grid cells used: 0 line ID, 1 order reference, 4 article, 5 quantity. One connection
            // serves all selected rows.
            foreach (DataGridViewRow r in dgv.SelectedRows)
                ReserveOrOrder(Tools.ConvToInt(r.Cells[0].Value), r.Cells[1].Value.ToString(), r.Cells[4].Value.ToString(), Tools.ConvToDecimal3(r.Cells[5].Value));
            m_GSM.Close();
            ShowError();
        }

        /// <summary>Replenishment: orders qty of the article (Ref4 or barcode) from the first of the chosen suppliers that has it.</summary>
        public static void ORDER_ITEMS(Form f, string reference, decimal qty, List<string> lstSupplier)
        {
            List<object> lst = m_GSM.ExecuteReader("SELECT ID, Fournisseur FROM t_produits WHERE Ref4 = @p0 OR Reference = @p0 ORDER BY ID", reference);
            int i = 0;
            while (i < lst.Count && !lstSupplier.Contains(lst[i + 1].ToString()))
                i += 2;
            if (i < lst.Count)
                ManageOrder((int)lst[i], reference, qty, "", 0);
            else
                lstErrorOrderAuto.Add(reference + " : aucun produit chez " + string.Join(", ", lstSupplier));
            ShowError();
        }

        public static void PRINT_ORDER(Form f, string ref_commande)
        {
            PrintSheet(ref_commande);
        }

        /// <summary>
        /// Orders the product for the order line idLine (0: no line, a stock order): through the
        /// ALKAR service for its products, which confirms the quantity; the line then gets the
        /// ordered quantity, the "Commandée le" status and the supplier in its comment.
        /// </summary>
        public static void ManageOrder(int idProduct, string ref4, decimal qty, string ref_commande, int idLine)
        {
            // An unknown product writes nothing and records no error.
            CProduct p = m_GSM.GetProductById(idProduct);
            if (p == null)
                return;
            // Only a Fournisseur containing "ALKAR" calls a service. Its confirmed quantity
            // replaces the request, and 0 stops here, leaving the line as it was.
            if (p.Fournisseur.Contains("ALKAR"))
                qty = OrderAlkar(p, qty, ref_commande);
            if (qty <= 0)
                return;
            string statut = "Commandée le " + DateTime.Now.ToShortDateString();
            // The comment column receives the supplier name, which replaces the 'STOCK' marker
            // that reservation would have written.
            m_GSM.NonQuery("UPDATE t_commandes_aurelia SET quantite_commandee = @p0, statut = @p1, commentaire = @p2 WHERE ID = @p3", qty, statut, p.Fournisseur, idLine);
            InsertHistorique(ref_commande, statut + " " + p.Fournisseur + " : " + qty + " x " + ref4, idLine);
        }

        /// <summary>Asks for the new quantity of each selected line and writes it.</summary>
        public static void UpdateOrderQty(DataGridView dgv)
        {
            m_GSM.Open();
            foreach (DataGridViewRow r in dgv.SelectedRows)
            {
                // The prompt is prefilled with the current quantity from cell 5. An empty answer
                // leaves that row untouched.
                string qty = new SoltiMessageForm().GetString2("Nouvelle quantité de " + r.Cells[4].Value + " (" + r.Cells[1].Value + ")", r.Cells[5].Value.ToString());
                if (qty == "")
                    continue;
                m_GSM.NonQuery("UPDATE t_commandes_aurelia SET quantite_livrable = @p0 WHERE ID = @p1", Tools.ConvToInt(qty), Tools.ConvToInt(r.Cells[0].Value));
                InsertHistorique(r.Cells[1].Value.ToString(), "Quantité modifiée le " + DateTime.Now.ToShortDateString() + " : " + Tools.ConvToInt(qty), Tools.ConvToInt(r.Cells[0].Value));
            }
            m_GSM.Close();
            // The grid is reloaded once, after all rows.
            ReloadGrid();
        }

        /// <summary>Prints the orders that became complete (lines gathered by Other.CompletIncomplet), then forgets them.</summary>
        public static void PrintOrderComplete()
        {
            List<string> lstRef = new List<string>();
            m_GSM.Open();
            // The list holds line IDs as strings. They are mapped to their order references
            // without duplicates, so an order with several completed lines prints once.
            foreach (string id in Other.m_LstIdRefCmdToPrint)
            {
                List<object> lst = m_GSM.ExecuteReader("SELECT ref_commande FROM t_commandes_aurelia WHERE ID = @p0", Tools.ConvToInt(id));
                if (lst.Count > 0 && !lstRef.Contains(lst[0].ToString()))
                    lstRef.Add(lst[0].ToString());
            }
            m_GSM.Close();
            foreach (string ref_commande in lstRef)
                PrintSheet(ref_commande);
            // Cleared only after printing, so a second call prints nothing new.
            Other.m_LstIdRefCmdToPrint.Clear();
        }

        /// <summary>Prints an imported order; the last copy moves its "Importé le" lines to "Prêt le".</summary>
        public static void PrintFromAPI(string ref_commande, bool lastCopy)
        {
            PrintSheet(ref_commande);
            // Earlier copies only print; only the last one changes statuses.
            if (!lastCopy)
                return;
            string statut = "Prêt le " + DateTime.Now.ToShortDateString();
            m_GSM.Open();
            // Only lines still marked "Importé le…" move to "Prêt le…". Reserved or ordered lines
            // keep their status.
            foreach (object id in m_GSM.ExecuteReader("SELECT ID FROM t_commandes_aurelia WHERE ref_commande = @p0 AND statut LIKE 'Importé le%'", ref_commande))
            {
                m_GSM.NonQuery("UPDATE t_commandes_aurelia SET statut = @p0 WHERE ID = @p1", statut, id);
                InsertHistorique(ref_commande, statut, (int)id);
            }
            m_GSM.Close();
        }
        /// <summary>Shows the errors gathered while ordering, then forgets them.</summary>
        public static void ShowError()
        {
            if (lstErrorOrderAuto.Count == 0)
                return;
            MessageBox.Show(string.Join("\r\n", lstErrorOrderAuto), "Erreurs de commande");
            lstErrorOrderAuto.Clear();
        }
        /// <summary>Reserves or orders the line just imported for this order and article (the connection is open).</summary>
        public static void ReserveOrCommandeItem(string item, string qty, string ref_commande, Form f)
        {
            // ID DESC picks the newest line, so when the same article appears twice in one order,
            // the latest imported line is the one handled.
            List<object> lst = m_GSM.ExecuteReader("SELECT ID FROM t_commandes_aurelia WHERE ref_commande = @p0 AND commande_items = @p1 ORDER BY ID DESC", ref_commande, item);
            if (lst.Count > 0)
                ReserveOrOrder((int)lst[0], ref_commande, item, Tools.ConvToDecimal3(qty));
        }

        // A product of the article holding the quantity reserves the line ("STOCK": packing takes
        // it off the stock); otherwise the line is ordered, unless its supplier is left out.
        private static void ReserveOrOrder(int id, string ref_commande, string item, decimal qty)
        {
            // The boolean sort puts products holding enough stock first, then goes by ID. With
            // products 3 (stock 2) and 5 (stock 10) and qty 4, the order is 5, 3 and product 5 is
            // reserved. With qty 20 neither holds enough, and product 3 is the one ordered.
            List<object> lst = m_GSM.ExecuteReader("SELECT ID, Fournisseur FROM t_produits WHERE Ref4 = @p0 ORDER BY Quantite >= @p1 DESC, ID", item, qty);
            if (lst.Count == 0)
            {
                lstErrorOrderAuto.Add(ref_commande + " : article " + item + " inconnu");
                return;
            }
            // Reads the first product's stock again to tell the two cases apart.
            if (m_GSM.GetProductById((int)lst[0]).Quantite >= qty)
            {
                string statut = "Réservée le " + DateTime.Now.ToShortDateString();
                m_GSM.NonQuery("UPDATE t_commandes_aurelia SET quantite_reservee = @p0, statut = @p1, commentaire = 'STOCK' WHERE ID = @p2", qty, statut, id);
                InsertHistorique(ref_commande, statut + " : " + qty + " x " + item, id);
            }
            else if (!(m_ExcluSupplier ?? "").Split(';').Contains(lst[1].ToString()))
                ManageOrder((int)lst[0], item, qty, ref_commande, id);
        }

        // One order line to ALKAR's order service; gives the confirmed quantity, the reply's
        // error or deviation going to lstErrorOrderAuto.
        private static decimal OrderAlkar(CProduct p, decimal qty, string ref_commande)
        {
            RestClient client = new RestClient(CConfig.GetValue("ALKAR", "URL", ""));
            RestRequest request = new RestRequest(Method.POST);
            // Sends p.Ref[0] as the item code with the quantity cut to a whole number, plus the
            // CONTACT value from the ALKAR configuration section.
            ALKAR_API body = new ALKAR_API(CConfig.GetValue("ALKAR", "CONTACT", ""), new ALKAR_ITEM(p.Ref[0], (int)qty));
            request.AddParameter("application/json", JsonConvert.SerializeObject(body), ParameterType.RequestBody);
            IRestResponse response = client.Execute(request);
            string err = ref_commande + " " + p.Ref[2] + " ALKAR : ";
            // A failed HTTP call gives null. So may an empty body, which the check below also
            // catches.
            RootObject root = response.IsSuccessful ? JsonConvert.DeserializeObject<RootObject>(response.Content) : null;
            if (root == null || !string.IsNullOrEmpty(root.textError) || root.lineas == null || root.lineas.Count == 0)
            {
                // With no parsed reply, the transport error message is used, or the HTTP status
                // text when there is none.
                lstErrorOrderAuto.Add(err + (root == null ? response.ErrorMessage ?? response.StatusDescription : root.textError));
                return 0;
            }
            // Only the first returned line is read.
            Linea l = root.lineas[0];
            // A line error is recorded, but its cantidadConfirmada is still returned. If 5 are
            // asked and 3 confirmed, the message reads "3 confirmé(s) sur 5 …" and 3 goes back to
            // ManageOrder as the ordered quantity.
            if (!string.IsNullOrEmpty(l.textError))
                lstErrorOrderAuto.Add(err + l.textError);
            else if (l.cantidadConfirmada < qty)
                lstErrorOrderAuto.Add(err + l.cantidadConfirmada + " confirmé(s) sur " + qty + " " + l.motivoDesviacion + " " + l.descripcionDesviacion);
            return l.cantidadConfirmada;
        }

        /// <summary>
        /// id is 0 for stock orders. Entries are timestamped with the local time.
        /// </summary>
        private static void InsertHistorique(string ref_commande, string content, int id)
        {
            m_GSM.NonQuery("INSERT INTO t_historique (ref_commande, content, id_cmd, dates) VALUES (@p0, @p1, @p2, @p3)", ref_commande, content, id, DateTime.Now);
        }

        /// <summary>Reloads the orders grid with the current search text.</summary>
        public static void ReloadGrid()
        {
            // Keeps the lines whose order reference contains the search text anywhere.
            if (DGV != null && DGV.FindForm() is _MAIN_FORM f)
                f.LoadData("SELECT * FROM t_commandes_aurelia WHERE ref_commande LIKE '%" + Other.EscapeSql(textBoxSearchRefCommande.Text) + "%'");
        }

        // The order sheet: order, customer, lines, on the default printer.
        private static void PrintSheet(string ref_commande)
        {
            m_GSM.Open();
            // The reader returns 9 values per line, in the order of this column list.
            List<object> lst = m_GSM.ExecuteReader("SELECT id_client, date_commande, commande_items, quantite_livrable, quantite_reservee, quantite_commandee, statut, commentaire, notes FROM t_commandes_aurelia WHERE ref_commande = @p0 ORDER BY ID", ref_commande);
            // The customer comes from the first line's id_client.
            CContactGSM c = lst.Count > 0 ? m_GSM.GetContactByTableAndId("t_clients", Tools.ConvToInt(lst[0])) : null;
            m_GSM.Close();
            if (lst.Count == 0)
                return;
            // The date is left blank when the database value is not a DateTime.
            string head = "Commande " + ref_commande + " du " + (lst[1] is DateTime d ? d.ToShortDateString() : "") + "\n\n";
            if (c != null)
                head += c.Nom + " " + c.Prenom + "\n" + c.Adresse + "\n" + c.Code + " " + c.Ville + "\n" + c.Mail + "   " + c.Tel1 + "\n";
            List<object> rows = new List<object> { "Article", "Qté", "Réservée", "Commandée", "Statut", "Commentaire", "Notes" };
            // From each block of 9, values 2 to 8 (article to notes) are kept. This matches the 7
            // header cells, so rows is a flat list of 7 cells per printed row.
            for (int i = 0; i < lst.Count; i += 9)
                rows.AddRange(lst.GetRange(i + 2, 7));
            PrintDocument pd = new PrintDocument();
            pd.DocumentName = "Commande " + ref_commande;
            pd.PrintPage += delegate (object sender, PrintPageEventArgs e)
            {
                using (Font font = new Font("Arial", 8))
                {
                    e.Graphics.DrawString(head, font, Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top);
                    float y = e.MarginBounds.Top + e.Graphics.MeasureString(head, font).Height + 10;
                    float[] cols = new float[7];
                    // cols[k] is the widest left edge of column k-1 plus its text width plus 8,
                    // over all rows. If the article texts measure 40 and 60, cols[1] is 68. The
                    // loop runs in k order, so cols[k-1] is already final when it is used.
                    for (int k = 1; k < 7; k++)
                        for (int i = k - 1; i < rows.Count; i += 7)
                            cols[k] = Math.Max(cols[k], cols[k - 1] + e.Graphics.MeasureString(Convert.ToString(rows[i]), font).Width + 8);
                    for (int i = 0; i < rows.Count; i++)
                        e.Graphics.DrawString(Convert.ToString(rows[i]), font, Brushes.Black, e.MarginBounds.Left + cols[i % 7], y + (i / 7) * font.GetHeight(e.Graphics));
                }
            };
            try
            {
                pd.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // Print has already run when this executes, so disposing is only cleanup.
            pd.Dispose();
        }
    }
}
