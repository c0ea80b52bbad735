/*
 * Runs a packing station. The operator scans an order reference, then scans or confirms each item,
 * and the order is then closed and shipped. RefCommandeKeyPress loads the order lines into
 * listBoxContent as "reference-quantity" entries and fills the static dict. Barcode and Manual
 * move quantities from listBoxContent to listBox1, take stock off, and set end once nothing is
 * left. Rescanning the same reference, or calling Finish, marks the order packed, writes history
 * rows and calls a *_LABEL method for each enabled carrier; on success that method reports the
 * tracking to Oxatis and runs FinishOrder, which archives the order through sendToArchive. The
 * static fields carry the order in progress between these calls, and Reset clears them.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using GsmLib;
using System.IO;


namespace QUAROVIA
{
    /// <summary>
    /// All members are static, so only one order at a time is tracked, and every UI handler reads
    /// and writes the same fields.
    /// </summary>
    public class Expedition
    {
        /// <summary>
        /// Set once listBoxContent runs empty in Barcode or Manual. While true, RefCommandeKeyPress
        /// treats the next reference scan as the closing scan instead of loading a new order. The
        /// closing scan, Finish and Reset clear it.
        /// </summary>
        public static bool end = false;
        /// <summary>
        /// Reference of the order being packed, set when an order is loaded. The label methods and
        /// the stock queries read it from here rather than taking it as a parameter. Finish does
        /// not clear it.
        /// </summary>
        public static string refCmdInProgress = "";
        public static List<string> lstCmdItems = new List<string>();
        /// <summary>
        /// Maps each order reference to its total ordered quantity for the loaded order. Barcode
        /// uses the keys to check that a scanned article belongs to the order. It is not
        /// decremented as items are scanned, so it always holds the full order.
        /// </summary>
        public static Dictionary<string, int> dict = new Dictionary<string, int>();
        /// <summary>
        /// Passes the file that WriteBarcodeInFile appends unknown barcodes to into
        /// SoltiLib.Tools.Launcher, with the same second argument used when opening product photos.
        /// </summary>
        public static void UnknowBarcode()
        {
            SoltiLib.Tools.Launcher(Environment.CurrentDirectory + "//BARCODE.txt", true);
        }
        /// <summary>
        /// Handles a scanned order reference in one of two modes, chosen by end: loading a new
        /// order, or closing the current one once all its items are done. Lines whose statut
        /// contains 'Annulé le' are excluded, so an order whose lines are all cancelled is reported
        /// as missing.
        /// </summary>
        public static void RefCommandeKeyPress(System.Windows.Forms.Form f, LibGSM m_GSM, ListBox listBoxContent, TextBox textBoxRefCommande, Label labelError, Label labelSucess, ListBox listBox1, TextBox textBoxBarcode, bool labelDPD, bool labelColissimo, bool labelFranceExpress, bool labelGeodis, CheckBox palette, Label nbEtiquette, bool labelNothing)
        {
            int result = 0;
            listBoxContent.Items.Clear();


            m_GSM.Open();
            string sqlCmd = "SELECT commande_items, quantite_livrable FROM t_commandes_aurelia WHERE ref_commande = '" + EscapeSql(textBoxRefCommande.Text) + "' AND statut NOT LIKE '%Annulé le%'";
            // The reader's values come back as one flat list, read further down in pairs: item
            // reference, then deliverable quantity.
            List<object> items = m_GSM.ExecuteReader(sqlCmd);
            m_GSM.Close();

            // An unknown reference only shows the error; the order in progress, if any, is left
            // untouched.
            if (items.Count == 0)
            {
                labelError.Text = textBoxRefCommande.Text + " n'existe pas dans les commandes";
                textBoxRefCommande.Text = "";
            }
            else
            {
                if (end == true)
                {
                    // Only a rescan of the very order in progress closes it. Any other reference
                    // is refused and the current order stays open.
                    if (textBoxRefCommande.Text == refCmdInProgress)
                    {
                        //Il faut finir la commande
                        string sqlEx = "UPDATE t_commandes_aurelia SET statut = 'Colis embalé le " + DateTime.Now.ToString() + "' WHERE ref_commande = '" + EscapeSql(refCmdInProgress) + "'";
                        // Marks every line of the order as packed with the current time. A
                        // non-zero NonQuery result is passed to m_GSM.Error, and processing goes
                        // on.
                        m_GSM.Open();
                        result = m_GSM.NonQuery(sqlEx);
                        if (result != 0) m_GSM.Error();

                        string sql0 = "SELECT ID FROM t_commandes_aurelia WHERE ref_commande = '" + EscapeSql(refCmdInProgress) + "'";
                        List<object> list = m_GSM.ExecuteReader(sql0);
                        if (list.Count > 0)
                        {
                            // One history row is written per order line ID. The date text is
                            // inserted unquoted, so the helper's output is the whole SQL literal;
                            // a midnight time part is replaced with 12:00:00 before use.
                            string dt = SoltiLib.Tools.DateTimeSharpToSQLMy(DateTime.Now);
                            dt = dt.Replace("00:00:00", "12:00:00");
                            foreach (object o in list)
                            {
                                string sql = "INSERT INTO t_historique (ref_commande, content, id_cmd, dates) VALUES ('" + EscapeSql(refCmdInProgress) + "','Colis embalé le " + DateTime.Now.ToString() + "', "
                                            + o.ToString() + ", " + dt + ")";
                                result = m_GSM.NonQuery(sql);
                                if (result != 0) m_GSM.Error();
                            }
                        }
                        m_GSM.Close();

                        // When labelNothing is set, label generation is skipped entirely; the
                        // order is still marked packed above.
                        if (labelNothing == false)
                        {
                            // A non-empty date means a t_bordereau row already exists for this
                            // reference, so labels are regenerated only after the operator
                            // confirms. Otherwise every carrier whose flag is set gets a label.
                            // Several flags can be true, giving one label call per carrier.
                            string dateF = LabelAlreadyPrint(m_GSM, refCmdInProgress);
                            if (dateF != "")
                            {
                                if (SoltiLib.Local.MyQuestion(f, "Questa etichetta è già stata generata il giorno " + dateF + ", sei sicuro di volerlo fare di nuovo?", false))
                                {
                                    if (labelDPD == true) DPD_LABEL(m_GSM);
                                    if (labelColissimo == true) COLISSIMO_LABEL(m_GSM);
                                    // The label count is read from the nbEtiquette label text
                                    // through ConvToInt and passed along with the pallet checkbox
                                    // state.
                                    if (labelFranceExpress == true) FRANCE_EXPRESS_LABEL(m_GSM, palette.Checked, SoltiLib.Tools.ConvToInt(nbEtiquette.Text));
                                    if (labelGeodis == true) GEODIS_LABEL(m_GSM, palette.Checked, SoltiLib.Tools.ConvToInt(nbEtiquette.Text));
                                }
                            }
                            else
                            {
                                if (labelDPD == true) DPD_LABEL(m_GSM);
                            if (labelColissimo == true) COLISSIMO_LABEL(m_GSM);
                                if (labelFranceExpress == true) FRANCE_EXPRESS_LABEL(m_GSM, palette.Checked, SoltiLib.Tools.ConvToInt(nbEtiquette.Text));
                                if (labelGeodis == true) GEODIS_LABEL(m_GSM, palette.Checked, SoltiLib.Tools.ConvToInt(nbEtiquette.Text));
                            }
                        }

                        // Resets the pallet and label-count inputs so they don't carry over to the
                        // next order. Clearing the scanned list and end makes the next reference
                        // scan load a new order.
                        palette.Checked = false;
                        nbEtiquette.Text = "1";
                        labelError.Text = "";
                        labelSucess.Text = "Commande " + refCmdInProgress + " préparée";
                        listBox1.Items.Clear();
                        end = false;
                        textBoxRefCommande.Text = "";
                        f.Focus();
                        textBoxRefCommande.Focus();
                    }
                    else
                    {
                        //Il faut scanner une nouvelle commande
                        labelSucess.Text = "";
                        labelError.Text = "Pour solder la commande il faut scanner sa référence";
                        textBoxRefCommande.Text = "";
                        textBoxRefCommande.Focus();
                    }
                }
                else
                {
                    //on rentre une nouvelle commande
                    refCmdInProgress = textBoxRefCommande.Text;

                    // count alternates between 0 and 1 to pair each item reference with the
                    // quantity that follows it in the flat reader output.
                    int count = 0;
                    labelError.Text = "";

                    // This local dict shadows the static field, which is why the static one is
                    // written as Expedition.dict below. Duplicate references are summed; for
                    // example, two lines of the same reference with 2 and 3 give one entry of 5.
                    Dictionary<string, int> dict = new Dictionary<string, int>();
                    string key = "";
                    int value = 0;
                    foreach (Object o in items)
                    {
                        switch (count)
                        {
                            case 0:
                                key = o.ToString();
                                count++;
                                break;
                            case 1:
                                value = SoltiLib.Tools.ConvToInt(o);
                                if (dict.ContainsKey(key)) dict[key] += value;
                                else dict.Add(key, value);
                                count = 0;// reset
                                break;
                        }
                    }

                    // The static map is rebuilt from scratch for each new order, so Barcode
                    // accepts only articles of this order.
                    Expedition.dict.Clear();

                    foreach (KeyValuePair<string, int> kvp in dict)
                    {
                        listBoxContent.Items.Add(kvp.Key + "-" + kvp.Value); //Key is reference
                    }

                    // The static map is filled by parsing back the entries just added: each is
                    // split on '-', the first part taken as the key and the second as the
                    // quantity.
                    foreach(string s in listBoxContent.Items)
                    {
                        string[] tmp = s.Split('-');
                        string key1 = tmp[0];
                        string value1 = tmp[1];
                        if(Expedition.dict.ContainsKey(key1)) Expedition.dict[key1] += SoltiLib.Tools.ConvToInt(value1);
                        else Expedition.dict.Add(key1, SoltiLib.Tools.ConvToInt(value1));
                    }

                    // Focus moves to the barcode box so the next scan is read as an article.
                    textBoxBarcode.Focus();
                }
            }


        }
        /// <summary>
        /// Returns the dates text of the t_bordereau row for this reference, or "" when there is
        /// none. Callers use a non-empty result to ask before printing again. It opens and closes
        /// its own connection.
        /// </summary>
        public static string LabelAlreadyPrint(LibGSM m_GSM, string ref_commande)
        {
            m_GSM.Open();
            string sql = "SELECT dates FROM t_bordereau WHERE ref_commande = '" + EscapeSql(ref_commande) + "'";
            System.Object dates = m_GSM.GetValue(sql, true);
            m_GSM.Close();
            if (dates != null) return dates.ToString();
            else return "";
        }
        /// <summary>
        /// Ships the current order with DPD. The DPD pick-up date in t_bordereau_feg is read as
        /// day/month/year text and turned into year-month-day for FinishOrder; for example,
        /// "dd/MM/yyyy HH:mm:ss" becomes "yyyy-MM-dd".
        /// </summary>
        public static void DPD_LABEL(LibGSM m_GSM)
        {
            m_GSM.Open();
            string sql = "SELECT dateEnlevement FROM t_bordereau_feg WHERE transporteur = 'DPD'";
            var dates = m_GSM.GetValue(sql, true);
            m_GSM.Close();

            // Only the text before the first space, the date part, is kept, and its three
            // '/'-separated fields are written in reverse order.
            string[] d = dates.ToString().Split(' ');
            string[] date1 = d[0].Split('/');
            string date = date1[2] + "-" + date1[1] + "-" + date1[0];

            // The label call needs only the reference. On success, the tracking string goes to
            // Oxatis with the reference converted to int, then FinishOrder records and archives
            // the order.
            string result = API_DPD.GenerateLabel(Expedition.refCmdInProgress);

            // As for the other carriers, the order is finished only with a barcode: null (no order
            // details) or "" (service error) leaves it unsent.
            if (!string.IsNullOrEmpty(result))
            {
                API_Oxatis.UpdateProgressStateExpedieDPD(SoltiLib.Tools.ConvToInt(Expedition.refCmdInProgress), result);

                m_GSM.Open();
                // FinishOrder does not open the connection itself, hence the Open and Close around
                // it.
                Expedition.FinishOrder(m_GSM, Expedition.refCmdInProgress, result, "DPD", date);
                m_GSM.Close();
            }
        }

        /// <summary>
        /// Same flow as DPD_LABEL with the COLISSIMO pick-up date and service. Here the result is
        /// checked only against null before the order is finished.
        /// </summary>
        public static void COLISSIMO_LABEL(LibGSM m_GSM)
        {
            m_GSM.Open();
            string sql = "SELECT dateEnlevement FROM t_bordereau_feg WHERE transporteur = 'COLISSIMO'";
            var dates = m_GSM.GetValue(sql, true);
            m_GSM.Close();

            string[] d = dates.ToString().Split(' ');
            string[] date1 = d[0].Split('/');
            string date = date1[2] + "-" + date1[1] + "-" + date1[0];

            string result = API_COLISSIMO.GenerateLabel(Expedition.refCmdInProgress);

            if (result != null)
            {

                API_Oxatis.UpdateProgressStateExpedieColissimo(SoltiLib.Tools.ConvToInt(Expedition.refCmdInProgress), result);

                m_GSM.Open();
                Expedition.FinishOrder(m_GSM, Expedition.refCmdInProgress, result, "COLISSIMO", date);
                m_GSM.Close();
            }

        }
        /// <summary>
        /// Same flow for FRANCE_EXPRESS, except that the pallet flag, the label count and the
        /// converted pick-up date are also passed to the label service. An empty result skips
        /// finishing.
        /// </summary>
        public static void FRANCE_EXPRESS_LABEL(LibGSM m_GSM, bool palette, int nbEtiquette)
        {
            m_GSM.Open();
            string sql = "SELECT dateEnlevement FROM t_bordereau_feg WHERE transporteur = 'FRANCE_EXPRESS'";
            var dates = m_GSM.GetValue(sql, true);
            m_GSM.Close();

            string[] d = dates.ToString().Split(' ');
            string[] date1 = d[0].Split('/');
            string date = date1[2] + "-" + date1[1] + "-" + date1[0];

            string result = API_FRANCE_EXPRESS.GenerateLabel(Expedition.refCmdInProgress, palette, nbEtiquette, date);
             
            if (result != "")
            {
                API_Oxatis.UpdateProgressStateExpedieFranceExpress(SoltiLib.Tools.ConvToInt(Expedition.refCmdInProgress), result);

                m_GSM.Open();
                Expedition.FinishOrder(m_GSM, Expedition.refCmdInProgress, result, "FRANCE_EXPRESS", date);
                m_GSM.Close();
            }
        }
        /// <summary>
        /// Same flow as FRANCE_EXPRESS_LABEL, using the GEODIS pick-up date and label service.
        /// </summary>
        public static void GEODIS_LABEL(LibGSM m_GSM, bool palette, int nbEtiquette)
        {
            m_GSM.Open();
            string sql = "SELECT dateEnlevement FROM t_bordereau_feg WHERE transporteur = 'GEODIS'";
            var dates = m_GSM.GetValue(sql, true);
            m_GSM.Close();

            string[] d = dates.ToString().Split(' ');
            string[] date1 = d[0].Split('/');
            string date = date1[2] + "-" + date1[1] + "-" + date1[0];            

            string result = API_GEODIS.GenerateLabel(Expedition.refCmdInProgress, palette, nbEtiquette, date);

            if (result != "")
            {
                API_Oxatis.UpdateProgressStateExpedieGeodis(SoltiLib.Tools.ConvToInt(Expedition.refCmdInProgress), result);

                m_GSM.Open();
                Expedition.FinishOrder(m_GSM, Expedition.refCmdInProgress, result, "GEODIS", date);
                m_GSM.Close();
            }
        }

        public static void WriteBarcodeInFile(string barcode)
        {
            //Le code barre n'existe pas
            //On créé le fichier texte s'il n'existe pas
            //On rajoute à la suite le code barre inconnu


            string pathFile = Environment.CurrentDirectory + "\\BARCODE.txt";
            // File.Create returns an open stream, which is closed at once so the StreamWriter can
            // open the file. The writer's true argument appends the barcode instead of
            // overwriting.
            if (!File.Exists(pathFile)) File.Create(pathFile).Close();
            StreamWriter sw = new StreamWriter(pathFile, true);
            sw.WriteLine(barcode);
            sw.Close();
        }

        /// <summary>
        /// Handles one scanned article for the loaded order. The barcode must exist in t_produits
        /// and belong to one of the order's references; one unit of the matching list entry then
        /// moves to listBox1 and one unit of stock is taken off.
        /// </summary>
        public static void Barcode(LibGSM m_GSM, string barcodeScanned, TextBox textBoxBarcode, ListBox listBoxContent, ListBox listBox1, TextBox textBoxRefCommande)
        {
            // Sets ActiveConnection to 'A' before the queries below; the other methods here leave
            // it as it is.
            m_GSM.ActiveConnection = 'A';

            // Only the text before the first space is used; for example, "ABC123 X" is looked up
            // as "ABC123".
            if (barcodeScanned.Contains(" "))
            {
                string[] tmp = barcodeScanned.Split(' ');
                barcodeScanned = tmp[0];
            }


            m_GSM.Open();
            string sql = "SELECT ID FROM t_produits WHERE Reference = '" + EscapeSql(barcodeScanned) + "'";
            object id = m_GSM.GetValue(sql, true);
            m_GSM.Close();

            // Unknown barcodes are appended to BARCODE.txt for checking, and the scan is dropped
            // without touching the order.
            if (id == null)
            {
                Expedition.WriteBarcodeInFile(barcodeScanned);
                MessageBox.Show("Codice inesistente, da controllare");
                textBoxBarcode.Text = "";
            }
            else
            {
                //normalement : on trouve bien le code barre de l'article
                //On doit maintenant vérifier s'il est dans la liste des referecnes
                //pour ça on doit trouver la ref5(Ref4) qui correspond à l'article scanné
                //et comparer avec les ref de la commande

                bool found = false;

                // Runs one query per order reference, stopping at the first product whose Ref4 is
                // that reference and whose Reference is the scanned code. Because the static dict
                // keeps the full order, an article whose line was already fully scanned still
                // passes; it then matches no entry and nothing changes.
                m_GSM.Open();
                foreach (KeyValuePair<string, int> kvp in dict)
                {
                    string sql1 = "SELECT ID FROM t_produits WHERE Ref4 = '" + EscapeSql(kvp.Key) + "' AND Reference = '"+ EscapeSql(barcodeScanned) + "'";
                    object id1 = m_GSM.GetValue(sql1, true);
                    if(id1 != null)
                    {
                        found = true;
                        break;
                    }
                }
                m_GSM.Close();




                if (found)
                {

                    // Scan code barre
                    m_GSM.Open();
                    // The product is loaded again with its details. A null result ends the scan
                    // with nothing changed and the barcode box left as it is.
                    CProduct p = m_GSM.GetProductByReference(barcodeScanned);
                    m_GSM.Close();
                    if (p != null)
                    {
                        // Ref[2] is matched against the reference part of each list entry (the
                        // text before its last '-'), so only the entry of this very reference is
                        // handled in this pass.
                        string refProduct = p.Ref[2];
                        // Collects the entries that don't match the product, plus the remainder of
                        // a partly scanned one. These become the new contents of listBoxContent,
                        // since the list can't be changed while it is being enumerated.
                        List<string> toKeep = new List<string>();
                        // Produits de la commande
                        foreach (string s in listBoxContent.Items)
                        {
                            if (s.Substring(0, s.LastIndexOf('-')) == refProduct)
                            {
                                string[] array = s.Split('-');
                                //Mise à jour de la ListBox pour que si le bonhomme scanne 2x il passe bien à l'article suivant
                                if (array[1] != "1")
                                {
                                    // A quantity above one is cut by one and stays to be scanned,
                                    // while a single unit goes to listBox1; for example, "ABC-3"
                                    // leaves "ABC-2" and adds "ABC-1". An entry already at 1 moves
                                    // whole and is not kept.
                                    int qty2 = SoltiLib.Tools.ConvToInt(array[1]) - 1;
                                    toKeep.Add(array[0] + '-' + qty2);
                                    listBox1.Items.Add(array[0] + '-' + 1);
                                }
                                else
                                {
                                    listBox1.Items.Add(s);
                                }

                                // Stock is taken off only when the order line's commentaire is
                                // null, empty or contains STOCK; any other comment leaves stock
                                // untouched.
                                m_GSM.Open();
                                string sql1 = "SELECT commentaire FROM t_commandes_aurelia WHERE ref_commande = '" + EscapeSql(Expedition.refCmdInProgress) + "' AND commande_items = '" + EscapeSql(refProduct) + "'";
                                object comment = m_GSM.GetValue(sql1, true);

                                // If the scanned product has no stock, one unit is taken from
                                // another product with the same Ref4 that still has stock. If
                                // there is none, no stock operation happens.
                                if (p.Quantite > 0)
                                {
                                    if (comment == null || comment.ToString() == "" || comment.ToString().Contains("STOCK")) m_GSM.Operation(p, -1, "", null, null, null);
                                }
                                else
                                {
                                    sql = "SELECT ID FROM t_produits WHERE Ref4 = '" + EscapeSql(p.Ref[2]) + "' AND Quantite > 0";
                                    object id2 = m_GSM.GetValue(sql, true);
                                    if (id2 != null)
                                    {
                                        p = m_GSM.GetProductById(SoltiLib.Tools.ConvToInt(id2));
                                        if (comment == null || comment.ToString() == "" || comment.ToString().Contains("STOCK")) m_GSM.Operation(p, -1, "", null, null, null);
                                    }
                                }



                                m_GSM.Close();
                            }
                            else
                                toKeep.Add(s);
                        }

                        // Rebuilt from toKeep. When nothing is left, end is set and focus moves to
                        // the reference box, so the operator rescans the order reference to close
                        // it through RefCommandeKeyPress.
                        listBoxContent.Items.Clear();
                        //On actualise cette listbox

                        if (toKeep.Count > 0)
                        {
                            foreach (string s in toKeep)
                                listBoxContent.Items.Add(s);
                            textBoxBarcode.Text = "";
                        }
                        else
                        {
                            //Cela veut dire que l'on a plus aucun article restant a scanner
                            //Donc on libèere l'écran et attend une nouvelle commande


                            end = true;

                            textBoxBarcode.Text = "";
                            textBoxRefCommande.Text = "";
                            textBoxRefCommande.Focus();
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Questo articolo non e presente in questo ordine");
                    textBoxBarcode.Text = "";
                }
            }
        }
        /// <summary>
        /// Opens the image of the selected entry. The text before the first '-' is matched with
        /// LIKE anywhere inside refOxatis; a null result opens nothing. The connection is closed
        /// only after the launch.
        /// </summary>
        public static void ShowPhoto(LibGSM m_GSM, ListBox listBoxContent)
        {

            int i = listBoxContent.SelectedIndex;
            if (i == -1)
            {
                MessageBox.Show("Vous devez sélectionner un article");
            }
            else
            {
                string selected = listBoxContent.Items[i].ToString();
                string[] array = selected.Split('-'); //ref-qty
                selected = array[0];


                string sql = "SELECT imgUrl FROM t_shippingbo WHERE refOxatis LIKE '%" + EscapeSql(selected) + "%'";
                m_GSM.Open();
                object url = m_GSM.GetValue(sql, true);

                if (url != null) SoltiLib.Tools.Launcher(url.ToString(), true);
                m_GSM.Close();
            }
        }
        /// <summary>
        /// Confirms a list entry without scanning, through quantity dialogs. With a single entry
        /// left, it is used even if not selected; otherwise a selection is required and its absence
        /// only sets the error label.
        /// </summary>
        public static void Manual(ListBox listBoxContent, Label labelError, ListBox listBox1, TextBox textBoxRefCommande, TextBox textBoxBarcode, LibGSM m_GSM)
        {
            int index = -1;
            if (listBoxContent.Items.Count == 1)
            {
                index = 0;
            }
            else index = listBoxContent.SelectedIndex;
            if (index == -1)
            {
                labelError.Text = "Vous devez sélectionner une ligne";
            }
            else
            {


                labelError.Text = "";
                string str = "";

                if (listBoxContent.Items.Count == 1)
                {
                    str = listBoxContent.Items[index].ToString();
                }
                else
                str = listBoxContent.GetItemText(listBoxContent.SelectedItem);
                string[] array = str.Split('-');
                F_SelectQuantite f = new F_SelectQuantite();
                // GetResult chooses the branch: 1 accepts the whole quantity, 2 asks for the
                // quantity actually found, and 3 changes nothing.
                f.SetTitle("La quantita (" + array[1] + ") è corretta ?");
                f.ShowDialog();
                int result = f.GetResult();
                switch (result)
                {
                    case 1:
                        {
                        listBoxContent.Items.RemoveAt(index);
                        listBox1.Items.Add(str);
                        m_GSM.Open();
                        string sql1 = "SELECT commentaire FROM t_commandes_aurelia WHERE ref_commande = '" + EscapeSql(Expedition.refCmdInProgress) + "' AND commande_items = '" + EscapeSql(array[0]) + "'";
                        object comment = m_GSM.GetValue(sql1, true);


                        // Unlike Barcode, stock is taken only from a product with this Ref4 that
                        // has stock, for the entry's whole quantity, under the same commentaire
                        // rule. With no such product, the line still moves to listBox1.
                        string sql = "SELECT ID FROM t_produits WHERE Quantite > 0 AND Ref4 = '" + EscapeSql(array[0]) + "'";
                        object id = m_GSM.GetValue(sql, true);
                        CProduct p = null;
                        if (id != null)
                        {
                            p = m_GSM.GetProductById(SoltiLib.Tools.ConvToInt(id));

                            if (comment == null || comment.ToString() == "" || comment.ToString().Contains("STOCK")) m_GSM.Operation(p, -SoltiLib.Tools.ConvToDecimal3(array[1]), "", null, null, null);
                        }
                        m_GSM.Close();
                        }
                       break;
                    case 2:
                        F_SelectQty qty = new F_SelectQty();
                        qty.SetReference(array[0]);
                        qty.SetQty(array[1]);
                        qty.ShowDialog();

                        // qtyFind comes from the second dialog; only a count below the expected
                        // one splits the entry.
                        int qtyFind = qty.m_Qty;

                        int qtyMax = SoltiLib.Tools.ConvToInt(array[1]);
                        // For example, entry "ABC-5" with 3 found leaves "ABC-2" at the end of
                        // listBoxContent, adds "ABC-3" to listBox1 and takes 3 off stock.
                        if (qtyMax > qtyFind)
                        {
                            int qtyRestant = qtyMax - qtyFind;
                            listBoxContent.Items.RemoveAt(index);
                            listBoxContent.Items.Add(array[0] + "-" + qtyRestant);
                            listBox1.Items.Add(array[0] + "-" + qtyFind);
                            m_GSM.Open();

                            string sql11 = "SELECT commentaire FROM t_commandes_aurelia WHERE ref_commande = '" + EscapeSql(Expedition.refCmdInProgress) + "' AND commande_items = '" + EscapeSql(array[0]) + "'";
                            object comment1 = m_GSM.GetValue(sql11, true);


                            string sql2 = "SELECT ID FROM t_produits WHERE Quantite > 0 AND Ref4 = '" + EscapeSql(array[0]) + "'";
                            object id2 = m_GSM.GetValue(sql2, true);
                            CProduct p2 = null;
                            if (id2 != null)
                            {
                                p2 = m_GSM.GetProductById(SoltiLib.Tools.ConvToInt(id2));
                                if (comment1 == null || comment1.ToString() == "" || comment1.ToString().Contains("STOCK")) m_GSM.Operation(p2, -qtyFind, "", null, null, null);
                            }
                            m_GSM.Close();
                        }
                        else
                        {
                            // A count equal to or above the expected one moves the whole entry and
                            // takes off the expected quantity, not the count entered; for example,
                            // 7 found for "ABC-5" removes 5.
                            listBoxContent.Items.RemoveAt(index);
                            listBox1.Items.Add(str);
                            m_GSM.Open();

                            string sql1 = "SELECT commentaire FROM t_commandes_aurelia WHERE ref_commande = '" + EscapeSql(Expedition.refCmdInProgress) + "' AND commande_items = '" + EscapeSql(array[0]) + "'";
                            object comment = m_GSM.GetValue(sql1, true);


                            string sql = "SELECT ID FROM t_produits WHERE Quantite > 0 AND Ref4 = '" + EscapeSql(array[0]) + "'";
                            object id = m_GSM.GetValue(sql, true);
                            CProduct p = null;
                            if (id != null)
                            {
                                p = m_GSM.GetProductById(SoltiLib.Tools.ConvToInt(id));

                                if (comment == null || comment.ToString() == "" || comment.ToString().Contains("STOCK")) m_GSM.Operation(p, -SoltiLib.Tools.ConvToDecimal3(array[1]), "", null, null, null);
                            }
                            m_GSM.Close();
                        }
                        break;
                    case 3:

                        break;
                }

                // This is the same end-of-order handoff as in Barcode: once the list is empty, the
                // next reference scan closes the order.
                if (listBoxContent.Items.Count == 0)
                {
                    //Cela veut dire que l'on a plus aucun article restant a scanner
                    //Donc on libèere l'écran et attend une nouvelle commande
                    end = true;
                    textBoxRefCommande.Text = "";
                    textBoxRefCommande.Focus();
                }
                else
                {
                    textBoxBarcode.Text = "";
                    textBoxBarcode.Focus();
                }
            }
        }
        /// <summary>
        /// Closes the order by hand after a confirmation, possibly with items still unscanned; at
        /// least one item must be in listBox1. Declining only puts focus back on the barcode box.
        /// </summary>
        public static void Finish(LibGSM m_GSM, System.Windows.Forms.Form form, ListBox listBox1, Label labelError, ListBox listBoxContent, TextBox textBoxRefCommande, Label labelSucess, TextBox textBoxBarcode, bool labelDPD, bool labelColissimo, bool labelFranceExpress, bool labelGeodis, CheckBox palette, Label nbEtiquette, bool labelNothing)
        {
            int result = 0;

            if (SoltiLib.Local.MyQuestion(form, "Etes-vous sûr de vouloir soldée la commande ?", false))
            {
                if (listBox1.Items.Count == 0)
                {
                    labelError.Text = "Aucun produit n'a été scanné";
                }
                else
                {

                    m_GSM.Open();
                    // Only the lines whose references were scanned get the packed status, so
                    // unscanned lines keep theirs. History rows are then written for every ID of
                    // the order.
                    foreach (Object o in listBox1.Items)
                    {
                        string[] sarray = o.ToString().Split('-');
                        string sqlEx = "UPDATE t_commandes_aurelia SET statut = 'Colis embalé le " + DateTime.Now.ToString() + "' WHERE ref_commande = '" + EscapeSql(Expedition.refCmdInProgress) + "' AND commande_items = '" + EscapeSql(sarray[0]) + "'";
                        result = m_GSM.NonQuery(sqlEx);
                        if (result != 0) m_GSM.Error();
                    }


                    string sql = "SELECT ID FROM t_commandes_aurelia WHERE ref_commande = '" + EscapeSql(Expedition.refCmdInProgress) + "'";
                    List<object> list = m_GSM.ExecuteReader(sql);
                    if (list.Count > 0)
                    {
                        string dt = SoltiLib.Tools.DateTimeSharpToSQLMy(DateTime.Now);
                        dt = dt.Replace("00:00:00", "12:00:00");
                        foreach (object o in list)
                        {
                            sql = "INSERT INTO t_historique (ref_commande, content, id_cmd, dates) VALUES ('" + EscapeSql(Expedition.refCmdInProgress) + "','Colis embalé le " + DateTime.Now.ToString() + "', "
                                        + o.ToString() + ", "+dt+")";
                            result = m_GSM.NonQuery(sql);
                            if (result != 0) m_GSM.Error();
                        }
                    }
                    m_GSM.Close();

                    // Label generation follows the closing scan in RefCommandeKeyPress, including
                    // the confirmation when a t_bordereau row already exists.
                    if (labelNothing == false)
                    {
                        string dateF = LabelAlreadyPrint(m_GSM, Expedition.refCmdInProgress);
                        if (dateF != "")
                        {
                            if (SoltiLib.Local.MyQuestion(form, "Questa etichetta è già stata generata il giorno " + dateF + ", sei sicuro di volerlo fare di nuovo?", false))
                            {
                                if (labelDPD == true) DPD_LABEL(m_GSM);
                                if (labelColissimo == true) COLISSIMO_LABEL(m_GSM);
                                if (labelFranceExpress == true) FRANCE_EXPRESS_LABEL(m_GSM, palette.Checked, SoltiLib.Tools.ConvToInt(nbEtiquette.Text));
                                if (labelGeodis == true) GEODIS_LABEL(m_GSM, palette.Checked, SoltiLib.Tools.ConvToInt(nbEtiquette.Text));
                            }
                        }
                        else
                        {
                            if (labelDPD == true) DPD_LABEL(m_GSM);
                            if (labelColissimo == true) COLISSIMO_LABEL(m_GSM);
                            if (labelFranceExpress == true) FRANCE_EXPRESS_LABEL(m_GSM, palette.Checked, SoltiLib.Tools.ConvToInt(nbEtiquette.Text));
                            if (labelGeodis == true) GEODIS_LABEL(m_GSM, palette.Checked, SoltiLib.Tools.ConvToInt(nbEtiquette.Text));
                        }
                    }
                    
                    // Resets the UI and end so the next reference scan loads a new order;
                    // refCmdInProgress keeps its value until then.
                    palette.Checked = false;
                    nbEtiquette.Text = "1";
                    listBoxContent.Items.Clear();
                    listBox1.Items.Clear();
                    textBoxRefCommande.Text = "";
                    form.Focus();
                    textBoxRefCommande.Focus();
                    labelSucess.Text = "Commande " + Expedition.refCmdInProgress + " préparée";
                    end = false;
                }
            }
            else
                textBoxBarcode.Focus();

        }
        /// <summary>
        /// Drops the order in progress without touching the database: both lists, all static state
        /// and the status labels are cleared.
        /// </summary>
        public static void Reset(ListBox listBoxContent, ListBox listBox1, TextBox textBoxRefCommande, Label labelError, Label labelSucess)
        {
            listBoxContent.Items.Clear();
            listBox1.Items.Clear();
            refCmdInProgress = "";
            end = false;
            dict.Clear();
            lstCmdItems.Clear();
            textBoxRefCommande.Text = "";
            labelError.Text = "";
            labelSucess.Text = "";
            textBoxRefCommande.Focus();
        }

        /// <summary>
        /// Records a shipped order and moves it to the archive. The caller must have opened m_GSM.
        /// Nothing happens when the reference has no lines left.
        /// </summary>
        public static void FinishOrder(LibGSM m_GSM, string ref_commande, string trackingNumber, string transporteur, string fegDate = null)
        {
            string sql = "SELECT ID FROM t_commandes_aurelia WHERE ref_commande = '" + EscapeSql(ref_commande) + "'";
            List<object> list = m_GSM.ExecuteReader(sql);

            if (list != null)
            {
                if (list.Count > 0)
                {
                    //met a jour les commandes
                    string sql1 = "UPDATE t_commandes_aurelia SET statut = 'Envoyé le " + DateTime.Now.ToShortDateString() + "', suivi = '" + EscapeSql(transporteur) + " : " + EscapeSql(trackingNumber) + "' WHERE ref_commande = '" + EscapeSql(ref_commande) + "'";
                    // Every line of the order gets the sent status and a suivi of the form
                    // 'carrier : tracking'.
                    m_GSM.NonQuery(sql1);

                    // The helper's text is used unquoted in the inserts, so it forms the whole SQL
                    // literal. Keeping the part before the first space and adding a closing quote
                    // turns it into a date-only literal.
                    string date = SoltiLib.Tools.DateTimeSharpToSQLMy(DateTime.Now);
                    string[] edits = date.Split(' ');
                    date = edits[0] + "'";


                    //creer une commande dans l'historique
                    foreach (Object o in list)
                    {
                        string sql2 = "INSERT INTO t_historique (ref_commande, content, id_cmd, dates) VALUES ('" + EscapeSql(ref_commande) + "', 'Envoyé le " + DateTime.Now.ToString() + "', " + o.ToString() + ", " + date + ")";
                        m_GSM.NonQuery(sql2);
                    }
                    
                    //ajoute dans le compteur journalier
                    string sql3 = "INSERT INTO t_expediteur (dates, nbr, transporteur) VALUES (" + date + ", 1, '" + EscapeSql(transporteur) + "')";
                    // Adds one t_expediteur row with nbr 1 per shipped order, dated today, for the
                    // daily count per carrier.
                    m_GSM.NonQuery(sql3);


                    // When a pick-up date is given, already in year-month-day form, t_bordereau is
                    // dated with it instead of today. LabelAlreadyPrint later reads this dates
                    // column. Archiving comes after these inserts because it deletes the live
                    // lines.
                    if (fegDate != null) date = "'" + fegDate + "'";
                    //ajoute numero en table t_bordereau
                    string sql4 = "INSERT INTO t_bordereau (dates, trackingNumber, transporteur, ref_commande) VALUES (" + date + ",'" + EscapeSql(trackingNumber) + "', '" + EscapeSql(transporteur) + "', '" + EscapeSql(ref_commande) + "')";
                    m_GSM.NonQuery(sql4);

                    //passe dans en archive
                    foreach (Object o in list)
                        sendToArchive(m_GSM, SoltiLib.Tools.ConvToInt(o));
                }
            }
        }
        /// <summary>
        /// The order is copied into the archive first and deleted from the live table afterwards. A
        /// non-zero result from the insert is reported, and the order then stays in the live table.
        /// </summary>
        public static void sendToArchive(LibGSM m_GSM, int ID)
        {
            // A null order skips this ID without reporting anything.
            CAureliaOrder aurCmd = m_GSM.GetAureliaOrder(ID, false);
            if (aurCmd != null)
            {
                //Directement en archive
                int result = m_GSM.InsertOrderDordaLio(aurCmd, true);
                if (result != 0) { m_GSM.Error(); return; }
                //supprime dans liste
                string sql = "DELETE FROM t_commandes_aurelia WHERE ID = " + aurCmd.id.ToString();
                m_GSM.NonQuery(sql);
            }
        }

        /// <summary>
        /// Prepares text for the quoted SQL literals built in this class. Null becomes "", then
        /// backslashes and single quotes are doubled; for example, l'article becomes l''article and
        /// a\b becomes a\\b.
        /// </summary>
        private static string EscapeSql(string value)
        {
            if (value == null) return "";
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
