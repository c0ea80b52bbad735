/*
 * Runs the packing station form and the carrier code end to end against a test database and a JSON
 * order store. Every test starts with Open, builds a station with Station, types into its boxes
 * with Enter, and then checks list boxes, labels, files and tables. The theory follows one order
 * through each of the four carriers: reference scan, barcode scans, label, archive, history,
 * dispatch count and slip. The facts cover a barcode whose reference is a prefix of another, a
 * label that fails, an archive that refuses the order, manual partial packing, unknown codes and
 * the day's slips.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GsmLib;
using Newtonsoft.Json.Linq;
using Xunit;
using static QUAROVIA.Tests.TestDb;
using static QUAROVIA.Tests.Ui;

namespace QUAROVIA.Tests
{
    /// <summary>The packing station (F_Expedition), the four carriers' labels and the dispatch slips.</summary>
    public class PackingTests
    {
        /// <summary>
        /// These are the tables Open hands to TestDb.Open, and the assertions below read from every
        /// one of them.
        /// </summary>
        static readonly string[] Tables = { "t_produits", "t_commandes_aurelia", "t_archive", "t_historique", "t_expediteur", "t_bordereau" };
        static LibGSM Open()
        {
            // Creates the folders that the DPD and Colissimo labels and the slips are written to.
            // It then gives the static Expedition fresh controls through Reset and only after that
            // opens the tables, and every test calls it first.
            foreach (string d in new[] { "DPD_LABEL", "COLISSIMO_LABEL", "DOC" }) Directory.CreateDirectory(d);
            Expedition.Reset(new ListBox(), new ListBox(), new TextBox(), new Label(), new Label());
            return TestDb.Open(Tables);
        }

        static F_Expedition Station(LibGSM gsm)
        {
            // Builds a station and binds it to the connection with Set before any of its handlers
            // is invoked.
            F_Expedition f = new F_Expedition();
            f.Set(gsm);
            return f;
        }

        /// <summary>Types text into a box of the station and presses Enter.</summary>
        static List<string> Enter(F_Expedition f, string box, string text)
        {
            // The text is set first because the key handler reads the box. The list returned is
            // what Run collected while the handler ran, and the tests compare it with the expected
            // message texts.
            Control<TextBox>(f, box).Text = text;
            // The handler is invoked by name with a carriage return, the character the Enter key
            // sends.
            return Run(() => Click(f, box + "_KeyPress", new KeyPressEventArgs('\r')));
        }

        /// <summary>
        /// Reads a list box's items as strings such as "PA 12-2", where the tests compare the
        /// reference with the quantity still to pack.
        /// </summary>
        static List<string> Items(F_Expedition f, string list) => Control<ListBox>(f, list).Items.Cast<string>().ToList();

        /// <summary>
        /// Each row gives the carrier's radio button, the carrier name written in the tracking text
        /// and dispatch tables, the label folder and extension, and a distinct order id so each
        /// label file name differs.
        /// </summary>
        [Theory]
        [InlineData("radioButtonDPD", "DPD", "DPD_LABEL", ".png", 8101)]
        [InlineData("radioButtonColissimo", "COLISSIMO", "COLISSIMO_LABEL", ".pdf", 8102)]
        [InlineData("radioButtonFranceExpress", "FRANCE_EXPRESS", "FRANCE_EXPRESS_LABEL", ".pdf", 8103)]
        [InlineData("radioButtonGeodis", "GEODIS", "GEODIS_LABEL", ".pdf", 8104)]
        public void AnOrderIsPackedByScanAndShippedWithTheCarriersLabel(string radio, string carrier, string folder, string ext, int oxId)
        {
            LibGSM gsm = Open();
            // The order also goes into the shop store, because the end of the test checks that the
            // stored order got its progress state and tracking number.
            WriteStore(Order(oxId, 40, DateTime.Now));
            // Starts with five pieces in stock, so packing two must leave 3.
            int product = AddProduct(gsm, "3760000000011", "S1", "PA 12", "PRASCO", 5);
            AddOrderLine(gsm, oxId.ToString(), "PA 12", 2, "Colis en préparation le 01/12/2026");
            string label = Path.Combine(folder, oxId + ext);
            // Deleted first so that File.Exists below proves this run wrote the label.
            File.Delete(label);
            F_Expedition f = Station(gsm);
            // The carrier, checkBoxPalette and buttonPlus are all set before any scan. The label
            // counter must read 1 once the order is done.
            Control<RadioButton>(f, radio).Checked = true;
            Control<CheckBox>(f, "checkBoxPalette").Checked = true;
            Click(f, "buttonPlus_Click");

            // Entering the reference loads the order's single line as PA 12-2.
            Enter(f, "textBoxRefCommande", oxId.ToString());
            Assert.Equal(new List<string> { "PA 12-2" }, Items(f, "listBoxContent"));
            // Each scan of the product's barcode takes one piece off the line, so 2 becomes 1.
            Enter(f, "textBoxBarcode", "3760000000011");
            Assert.Equal(new List<string> { "PA 12-1" }, Items(f, "listBoxContent"));
            // A scan with text after the barcode still counts. The last piece goes, the content
            // list empties, and listBox1 holds one PA 12-1 entry per scan.
            Enter(f, "textBoxBarcode", "3760000000011 x");
            Assert.Empty(Items(f, "listBoxContent"));
            Assert.Equal(new List<string> { "PA 12-1", "PA 12-1" }, Items(f, "listBox1"));
            // Entering the reference again with nothing left finishes the order, and this must
            // raise no message.
            Assert.Empty(Enter(f, "textBoxRefCommande", oxId.ToString()));

            Assert.Equal("Commande " + oxId + " préparée", Control<Label>(f, "labelSucess").Text);
            Assert.Equal("1", Control<Label>(f, "labelNbEtiquette").Text);
            Assert.True(File.Exists(label));
            gsm.Open();
            // Stock is 5 − 2 = 3.
            Assert.Equal(3m, gsm.GetProductById(product).Quantite);
            // The finished order leaves t_commandes_aurelia entirely and is read from t_archive
            // instead.
            Assert.Null(gsm.GetValue("SELECT ID FROM t_commandes_aurelia"));
            string suivi = (string)gsm.ExecuteReader("SELECT suivi FROM t_archive WHERE ref_commande = @p0", oxId.ToString())[0];
            Assert.StartsWith(carrier + " : ", suivi);
            // Skips the carrier name and the three characters of " : ". For DPD the tracking
            // number therefore starts at index 6.
            string tracking = suivi.Substring(carrier.Length + 3);
            Assert.NotEqual("", tracking);
            Assert.StartsWith("Envoyé le", (string)gsm.GetValue("SELECT statut FROM t_archive"));
            // One history row records the packing and one records the sending.
            Assert.Equal(2L, gsm.GetValue("SELECT COUNT(*) FROM t_historique WHERE content LIKE 'Colis embalé%' OR content LIKE 'Envoyé le%'"));
            // Today's dispatch row for this carrier counts exactly one parcel.
            Assert.Equal(carrier, gsm.GetValue("SELECT transporteur FROM t_expediteur WHERE dates = CURDATE() AND nbr = 1"));
            // The tracking number must be listed for this carrier on the pick-up date kept in
            // t_bordereau_feg.
            Assert.Equal(new List<object> { tracking }, gsm.ExecuteReader("SELECT trackingNumber FROM t_bordereau WHERE transporteur = @p0 AND dates = (SELECT dateEnlevement FROM t_bordereau_feg WHERE transporteur = @p0)", carrier));
            gsm.Close();
            // The store is a JSON array and this test wrote a single order, so index 0 is that
            // order.
            JObject stored = (JObject)JArray.Parse(File.ReadAllText(StorePath))[0];
            Assert.NotEqual(0, (int)stored["ProgressStateID"]);
            Assert.Contains(tracking, stored.ToString());
            // The Colissimo request must carry exactly these two field keys, in this order.
            if (carrier == "COLISSIMO")
                Assert.Equal(new[] { "PRINT_CUSTOMER_BARCODE", "CUSTOMER_BARCODE" }, JObject.Parse(API_COLISSIMO.GetRequestJson(oxId.ToString()))["fields"]["field"].Select(x => (string)x["key"]));
            // The PDF is read as Windows-1252 text and split on the page object marker. The page
            // count is the number of pieces minus one, so two markers give three pieces and a
            // count of 2.
            if (carrier == "GEODIS" || carrier == "FRANCE_EXPRESS")
                Assert.Equal(2, File.ReadAllText(label, System.Text.Encoding.GetEncoding(1252)).Split(new[] { "/Type /Page " }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void AScanPacksOnlyTheLineOfItsOwnReferenceAndReadsThatLinesComment()
        {
            LibGSM gsm = Open();
            AddProduct(gsm, "3760000000059", "S5", "PA 123", "PRASCO", 5);
            AddProduct(gsm, "3760000000011", "S1", "PA 12", "PRASCO", 5);
            // PA 12 is a prefix of PA 123, so the scan of the PA 12 barcode must take the PA 12
            // line and leave PA 123 alone.
            AddOrderLine(gsm, "8601", "PA 123", 1, "Colis en préparation le 01/12/2026");
            AddOrderLine(gsm, "8601", "PA 12", 1, "Colis en préparation le 01/12/2026");
            // The two lines get different comments, STOCK for PA 12 and PRASCO for PA 123, so the
            // scan has to read the comment of the line it actually matched.
            Sql(gsm, "UPDATE t_commandes_aurelia SET commentaire = IF(commande_items = 'PA 12', 'STOCK', 'PRASCO')");
            F_Expedition f = Station(gsm);
            Enter(f, "textBoxRefCommande", "8601");
            Enter(f, "textBoxBarcode", "3760000000011");
            Assert.Equal(new List<string> { "PA 123-1" }, Items(f, "listBoxContent"));
            Assert.Equal(new List<string> { "PA 12-1" }, Items(f, "listBox1"));
            // Both products started at 5, and one piece out leaves 9.
            Assert.Equal(9m, (decimal)Value(gsm, "SELECT SUM(Quantite) FROM t_produits"));
        }

        [Fact]
        public void ADpdLabelThatCannotBeMadeLeavesTheOrderUnsent()
        {
            LibGSM gsm = Open();
            // The store is written with no orders, so there is nothing to build the DPD label
            // from.
            WriteStore();
            int id = AddOrderLine(gsm, "8701", "PA 12", 1, "Colis embalé le 01/12/2026");
            // DPD_LABEL takes only the connection, so the order in progress is set on the static
            // field first.
            Expedition.refCmdInProgress = "8701";
            Run(() => Expedition.DPD_LABEL(gsm));
            // The line keeps its id and an empty tracking text, which means it is still unsent.
            Assert.Equal(new List<object> { id, "" }, Read(gsm, "SELECT ID, suivi FROM t_commandes_aurelia"));
        }

        [Fact]
        public void AnOrderThatTheArchiveRefusesStaysInTheOrders()
        {
            LibGSM gsm = Open();
            int id = AddOrderLine(gsm, "8501", "PA 12", 1, "Colis embalé le 01/12/2026");
            // The trigger makes every insert into t_archive fail with SQLSTATE 45000.
            Sql(gsm, "CREATE OR REPLACE TRIGGER t_archive_refused BEFORE INSERT ON t_archive FOR EACH ROW SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'archive'");
            try
            {
                gsm.Open();
                // FinishOrder must report the refused archive as exactly one message.
                Assert.Single(Run(() => Expedition.FinishOrder(gsm, "8501", "T1", "DPD")));
                gsm.Close();
            }
            finally { Sql(gsm, "DROP TRIGGER t_archive_refused"); }
            // The order line survives in t_commandes_aurelia because it could not be archived.
            Assert.Equal(new List<object> { id }, Read(gsm, "SELECT ID FROM t_commandes_aurelia"));
        }

        [Fact]
        public void ManualPackOfAPartialQuantityPutsTheRestBackAndTakesOnlyTheFoundPiecesOffStock()
        {
            LibGSM gsm = Open();
            int product = AddProduct(gsm, "3760000000028", "S2", "FL 300", "PRASCO", 10);
            AddOrderLine(gsm, "8201", "FL 300", 5, "Colis en préparation le 01/12/2026");
            // The SR 4 line has no product row, so only FL 300 can change the stock.
            AddOrderLine(gsm, "8201", "SR 4", 1, "Colis en préparation le 01/12/2026");
            F_Expedition f = Station(gsm);
            Enter(f, "textBoxRefCommande", "8201");
            // Selects the first line, FL 300-5, for the manual pack.
            Control<ListBox>(f, "listBoxContent").SelectedIndex = 0;

            // The callback answers each modal. The quantity window gets 3 and OK, and any other
            // window gets buttonOther.
            Run(() => Click(f, "buttonManual_Click"), act: modal =>
            {
                if (modal is F_SelectQty) Control<NumericUpDown>(modal, "numericUpDownQty").Value = 3;
                Click(modal, modal is F_SelectQty ? "buttonOk_Click" : "buttonOther_Click");
            });

            // 3 of the 5 pieces were found, so the remaining FL 300-2 goes back to the end of the
            // list, after SR 4-1.
            Assert.Equal(new List<string> { "SR 4-1", "FL 300-2" }, Items(f, "listBoxContent"));
            Assert.Equal(new List<string> { "FL 300-3" }, Items(f, "listBox1"));
            gsm.Open();
            // Only the found pieces leave stock: 10 − 3 = 7.
            Assert.Equal(7m, gsm.GetProductById(product).Quantite);
            gsm.Close();

            // With no line selected the manual pack only shows an error.
            Control<ListBox>(f, "listBoxContent").SelectedIndex = -1;
            Click(f, "buttonManual_Click");
            Assert.Equal("Vous devez sélectionner une ligne", Control<Label>(f, "labelError").Text);
        }

        [Fact]
        public void AnArticleOutsideTheOrderIsRefusedAndAnUnknownBarcodeIsKeptInBarcodeTxt()
        {
            LibGSM gsm = Open();
            AddProduct(gsm, "3760000000035", "S3", "PA 12", "PRASCO", 5);
            AddProduct(gsm, "3760000000042", "S4", "ZZ 9", "PRASCO", 5);
            AddOrderLine(gsm, "8301", "PA 12", 1, "Colis en préparation le 01/12/2026");
            F_Expedition f = Station(gsm);

            Enter(f, "textBoxRefCommande", "9999");
            Assert.Equal("9999 n'existe pas dans les commandes", Control<Label>(f, "labelError").Text);
            Enter(f, "textBoxRefCommande", "8301");
            // ZZ 9 is a known product that is not in this order, so the scan is refused with this
            // message.
            Assert.Equal(new List<string> { "Questo articolo non e presente in questo ordine" }, Enter(f, "textBoxBarcode", "3760000000042"));
            // An unknown barcode gets its own message and is appended to BARCODE.txt.
            Assert.Equal(new List<string> { "Codice inesistente, da controllare" }, Enter(f, "textBoxBarcode", "0000000000000"));
            Assert.Equal("0000000000000", File.ReadAllLines("BARCODE.txt").Last());
            Assert.Equal(new List<string> { "PA 12-1" }, Items(f, "listBoxContent"));
            // Neither refused scan touches stock, so 5 + 5 is still 10.
            Assert.Equal(10m, (decimal)Value(gsm, "SELECT SUM(Quantite) FROM t_produits"));
        }

        [Fact]
        public void TheCarriersTabMakesTheDpdAndColissimoSlipsOfTheDay()
        {
            LibGSM gsm = Open();
            WriteStore(Order(8401, 40, DateTime.Now), Order(8402, 40, DateTime.Now));
            string dpd = API_DPD.GenerateLabel("8401");
            string colissimo = API_COLISSIMO.GenerateLabel("8402");
            // Only the Colissimo tracking number is inserted into t_bordereau here. The DPD slip
            // is built from the DPD label just made.
            Sql(gsm, "INSERT INTO t_bordereau (dates, trackingNumber, transporteur, ref_commande) VALUES (CURDATE(), @p0, 'COLISSIMO', '8402')", colissimo);
            _MAIN_FORM main = new _MAIN_FORM();
            main.m_GSM = gsm;
            Control<DateTimePicker>(main, "dateTimePickerTransporteur").Value = DateTime.Today;

            Run(() => Click(main, "buttonBordereauDPD_Click"));
            // The DPD slip is made twice on purpose: the assertion below still expects its line
            // once.
            Run(() => Click(main, "buttonBordereauDPD_Click"));
            Run(() => Click(main, "buttonBordereauColissimo_Click"));

            DateTime d = DateTime.Now;
            // The DPD file name uses month and day without padding, while the Colissimo name below
            // is zero-padded.
            string xls = Path.Combine("DOC", "BORDEREAU_DPD" + d.Year + "_" + d.Month + "_" + d.Day + ".xls");
            // Reads the CSV only when the conversion returns 0. Any other result makes the read of
            // an empty path fail the test.
            List<string> rows = File.ReadAllLines(SoltiLib.CExcelDoc.ConvertExcelToCSV(xls, ';') == 0 ? SoltiLib.CExcelDoc.m_CSV_FILE : "").ToList();
            Assert.Contains(rows, r => r.Contains(d.ToShortDateString()));
            // The first seven rows are skipped, and exactly one later row must carry the receiver
            // name, the tracking number and the two counts.
            Assert.Single(rows.Skip(7), r => r.Contains("Martin Anne;" + dpd + ";1;1"));
            string slip = File.ReadAllText(Path.Combine("DOC", "BORDEREAU_COLISSIMO_" + d.ToString("yyyy_MM_dd") + ".pdf"));
            Assert.StartsWith("%PDF", slip);
            Assert.Contains(colissimo, slip);
        }
    }
}
