using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GsmLib;
using Xunit;
using static QUAROVIA.Tests.TestDb;
using static QUAROVIA.Tests.Ui;

namespace QUAROVIA.Tests
{
    /// <summary>The orders tab's jobs, through Commande and the order forms as the main form calls them.</summary>
    public class OrdersTests
    {
        const string AlkarStock = "/tmp/quarovia-standin/data/alkar-stock.json";
        /// <summary>
        /// HOME falls back to /root when it is not set.
        /// </summary>
        static readonly string PdfDir = Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/root", "PDF");

        static LibGSM Setup()
        {
            LibGSM gsm = Open("t_commandes_aurelia", "t_commandes_aurelia_raw", "t_historique", "t_produits", "t_clients", "t_article_aurelia");
            Commande.m_GSM = gsm;
            Commande.lstErrorOrderAuto.Clear();
            return gsm;
        }

        // The errors the order message boxes list.
        static List<string> Errors(Action a) => Run(a).SelectMany(m => m.Split(new[] { "\r\n" }, StringSplitOptions.None)).ToList();

        /// <summary>
        /// Bound rows are only built once the grid has a handle, hence adding it to a form that is
        /// shown. OpenB and CloseB bracket the load.
        /// </summary>
        static DataGridView OrdersGrid(LibGSM gsm, Form host)
        {
            DataGridView dgv = new DataGridView { AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            host.Controls.Add(dgv);
            host.Show();
            DataTable tb = new DataTable();
            gsm.OpenB();
            gsm.LoadTable2("SELECT * FROM t_commandes_aurelia ORDER BY ID", tb);
            gsm.CloseB();
            dgv.DataSource = tb;
            return dgv;
        }

        [Fact]
        public void OrderSelectedLinesReservesFromStockOrdersFromSuppliersAndLeavesExcludedOnes()
        {
            LibGSM gsm = Setup();
            int stockId = AddProduct(gsm, "111", "PR-12", "PA 12", "PRASCO", 5);
            AddProduct(gsm, "222", "ALK-300", "FL 300", "ALKAR", 0);
            AddProduct(gsm, "333", "EX-1", "XX 1", "EXCLU", 0);
            AddProduct(gsm, "444", "RI-9", "ZZ 9", "RICAM", 0);
            int l1 = AddOrderLine(gsm, "9001", "PA 12", 2, "Prêt le 01/01/2026");
            int l2 = AddOrderLine(gsm, "9001", "FL 300", 3, "Prêt le 01/01/2026");
            int l3 = AddOrderLine(gsm, "9002", "XX 1", 1, "Prêt le 01/01/2026");
            int l4 = AddOrderLine(gsm, "9002", "ZZ 9", 2, "Prêt le 01/01/2026");
            // The stock file holds one ALK-300, so of the 3 FL 300 wanted only 1 is ordered from
            // that supplier.
            File.WriteAllText(AlkarStock, "{\"ALK-300\": 1}");
            // Suppliers in this ';' list are skipped, so the XX 1 line is not touched.
            Commande.m_ExcluSupplier = "EXCLU;AUTRE";
            List<string> shown;
            using (Form host = new Form())
            {
                DataGridView dgv = OrdersGrid(gsm, host);
                dgv.SelectAll();
                shown = Errors(() => Commande.ORDER_ITEMS(dgv, host));
            }

            gsm.Open();
            // PA 12 is reserved from local stock (2 of 5) with comment STOCK, and the product's
            // Quantite stays 5, since reserving takes nothing off.
            Assert.Equal(new List<object> { 2, "STOCK" }, gsm.ExecuteReader("SELECT quantite_reservee, commentaire FROM t_commandes_aurelia WHERE ID = @p0 AND statut LIKE 'Réservée le%'", l1));
            Assert.Equal(5, gsm.GetProductById(stockId).Quantite);
            Assert.Equal(new List<object> { 1, "ALKAR" }, gsm.ExecuteReader("SELECT quantite_commandee, commentaire FROM t_commandes_aurelia WHERE ID = @p0 AND statut LIKE 'Commandée le%'", l2));
            // The excluded line keeps both quantities at 0 and its status.
            Assert.Equal(new List<object> { 0, 0, "Prêt le 01/01/2026" }, gsm.ExecuteReader("SELECT quantite_commandee, quantite_reservee, statut FROM t_commandes_aurelia WHERE ID = @p0", l3));
            Assert.Equal(new List<object> { 2, "RICAM" }, gsm.ExecuteReader("SELECT quantite_commandee, commentaire FROM t_commandes_aurelia WHERE ID = @p0 AND statut LIKE 'Commandée le%'", l4));
            // History is written for the three handled lines only.
            Assert.Equal(new List<object> { l1, l2, l4 }, gsm.ExecuteReader("SELECT id_cmd FROM t_historique ORDER BY id_cmd"));
            gsm.Close();
            Assert.Single(shown);
            Assert.Contains("1 confirmé(s) sur 3", shown[0]);
            // Nothing is left in the automatic-order error list.
            Assert.Empty(Commande.lstErrorOrderAuto);
        }

        [Fact]
        public void SpecificAndReplenishmentOrdersGoToTheChosenSupplierAndReportWhatFails()
        {
            LibGSM gsm = Setup();
            AddProduct(gsm, "222", "ALK-300", "FL 300", "ALKAR", 0);
            AddProduct(gsm, "555", "ALK-404", "FL 404", "ALKAR", 0);
            AddProduct(gsm, "223", "RI-300", "FL 300", "RICAM", 0);
            int line = AddOrderLine(gsm, "9101", "FL 300", 4, "Prêt le 01/01/2026");
            File.WriteAllText(AlkarStock, "{\"ALK-300\": 10}");

            // Specific order of a line: the supplier product is chosen in F_CMdSpecific.
            F_CMdSpecific spe = new F_CMdSpecific();
            // The act callback gets the form SetCmdSpe shows. It makes the row whose column 4 is
            // the other supplier current and clicks order, which fills m_Prod.
            Run(() => spe.SetCmdSpe("FL 300"), act: f =>
            {
                DataGridView g = Control<DataGridView>(f, "dataGridViewProd");
                g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[4].Value.ToString() == "RICAM").Cells[0];
                Click(f, "buttonOrder_Click");
            });
            Assert.Equal("RI-300", spe.m_Prod.Ref[0]);
            gsm.Open();
            Commande.ManageOrder(spe.m_Prod.Id, spe.m_Prod.Ref[2], 4, "9101", line);
            Assert.Equal(new List<object> { 4, "RICAM" }, gsm.ExecuteReader("SELECT quantite_commandee, commentaire FROM t_commandes_aurelia WHERE ID = @p0", line));

            // Replenishment (F_OrderAuto): ALKAR confirms; an unknown article and a missing supplier are reported.
            List<string> shown = Errors(() =>
            {
                Commande.ORDER_ITEMS(new Form(), "FL 300", 2, new List<string> { "ALKAR" });
                Commande.ORDER_ITEMS(new Form(), "FL 404", 1, new List<string> { "ALKAR" });
                Commande.ORDER_ITEMS(new Form(), "FL 300", 1, new List<string> { "PRASCO" });
            });
            // History for replenishment uses id_cmd 0, being tied to no order line.
            Assert.Equal(1L, gsm.GetValue("SELECT COUNT(*) FROM t_historique WHERE id_cmd = 0 AND content LIKE 'Commandée le % ALKAR : 2 x FL 300'"));
            gsm.Close();
            Assert.Equal(2, shown.Count);
            Assert.Contains("Artículo desconocido: ALK-404", shown[0]);
            Assert.Contains("FL 300 : aucun produit chez PRASCO", shown[1]);
            // The file's 10 drops by the 2 ordered; the specific order went to the other supplier
            // and left it alone.
            Assert.Contains("\"ALK-300\": 8", File.ReadAllText(AlkarStock));
        }

        [Fact]
        public void PrintingImportedOrdersPrintsASheetAndTheLastCopyMovesThemToPret()
        {
            LibGSM gsm = Setup();
            gsm.Open();
            CContactGSM c = new CContactGSM { Nom = "Durand", Prenom = "Anne", Mail = "anne@example.org", Ville = "Lyon" };
            gsm.InsertContact("t_clients", c);
            gsm.NonQuery("INSERT INTO t_commandes_aurelia (ref_commande, date_commande, id_client, commande_items, quantite_livrable, statut, notes) VALUES ('9201', NOW(), @p0, 'PA 12', 1, 'Importé le 01/01/2026', ''), ('9201', NOW(), @p0, 'FL 300', 2, 'Importé le 01/01/2026', '')", c.Id);
            gsm.Close();
            int before = Directory.Exists(PdfDir) ? Directory.GetFiles(PdfDir).Length : 0;

            // Without the last-copy flag the lines stay "Importé le".
            Commande.PrintFromAPI("9201", false);
            Assert.Equal(2L, Value(gsm, "SELECT COUNT(*) FROM t_commandes_aurelia WHERE statut LIKE 'Importé le%'"));
            // The last copy moves both lines to "Prêt le" and writes their history.
            Commande.PrintFromAPI("9201", true);
            Assert.Equal(2L, Value(gsm, "SELECT COUNT(*) FROM t_commandes_aurelia WHERE statut LIKE 'Prêt le%'"));
            Assert.Equal(2L, Value(gsm, "SELECT COUNT(*) FROM t_historique WHERE ref_commande = '9201' AND content LIKE 'Prêt le%'"));

            // Complete orders: the lines gathered by CompletIncomplet, printed once per order.
            Other.m_LstIdRefCmdToPrint.AddRange(new[] { Value(gsm, "SELECT MIN(ID) FROM t_commandes_aurelia").ToString(), Value(gsm, "SELECT MAX(ID) FROM t_commandes_aurelia").ToString() });
            Commande.PrintOrderComplete();
            Assert.Empty(Other.m_LstIdRefCmdToPrint);
            // Files may appear after the calls return, so this polls up to 100 × 200 ms = 20 s for
            // at least three new PDFs.
            for (int i = 0; i < 100 && Directory.GetFiles(PdfDir).Length < before + 3; i++)
                Thread.Sleep(200);
            Assert.True(Directory.GetFiles(PdfDir).Length >= before + 3);
        }

        [Fact]
        public void ImportReadsTheShopFileSkipsKnownOrdersAndChangingAQuantityIsWritten()
        {
            LibGSM gsm = Setup();
            AddOrderLine(gsm, "9301", "PA 12", 1, "Prêt le 01/01/2026");
            string file = Path.Combine(Path.GetTempPath(), "commandes-test.csv");
            // Fields are separated by '£' and the first row is a header. 9301 already exists and
            // is skipped; 9302's "PA 12 rouge" is kept as is in the raw table but stored as "PA
            // 12" in the orders.
            File.WriteAllLines(file, new[]
            {
                "ref_commande£date£mail£nom£prenom£adresse£code postal£ville£telephone£article£quantite",
                "9301£02/03/2026 10:00£old@example.org£Old£O£1 rue£75001£Paris£01£PA 12£1",
                "9302£02/03/2026 11:00£marc@example.org£Martin£Marc£2 rue£69001£Lyon£06£PA 12 rouge£2",
                "9302£02/03/2026 11:00£marc@example.org£Martin£Marc£2 rue£69001£Lyon£06£FL 300£1",
            });
            _MAIN_FORM main = new _MAIN_FORM();
            main.m_GSM = gsm;
            // Run gives the file to the open-file prompt.
            Run(() => Commande.IMPORT(main), files: file);

            gsm.Open();
            Assert.Equal(1L, gsm.GetValue("SELECT COUNT(*) FROM t_commandes_aurelia WHERE ref_commande = '9301'"));
            Assert.Equal(new List<object> { "PA 12 rouge", 2, "FL 300", 1 }, gsm.ExecuteReader("SELECT commande_items, quantite_livrable FROM t_commandes_aurelia_raw ORDER BY ID"));
            Assert.Equal(new List<object> { "PA 12", 2, "Importé le " + DateTime.Now.ToShortDateString(), "FL 300", 1, "Importé le " + DateTime.Now.ToShortDateString() },
                gsm.ExecuteReader("SELECT commande_items, quantite_livrable, statut FROM t_commandes_aurelia WHERE ref_commande = '9302' ORDER BY ID"));
            // m_LastIdClient on the form is the client created for 9302.
            Assert.Equal(main.m_LastIdClient, gsm.GetValue("SELECT id_client FROM t_commandes_aurelia WHERE ref_commande = '9302' LIMIT 1"));
            Assert.Equal("Martin", gsm.GetValue("SELECT Nom FROM t_clients WHERE Mail = 'marc@example.org'"));
            gsm.Close();

            // Change a line quantity, on the grid the main form shows.
            using (Form host = new Form())
            {
                DataGridView dgv = OrdersGrid(gsm, host);
                dgv.ClearSelection();
                // Rows are ordered by ID, so row 1 is 9302's PA 12 line, after 9301.
                dgv.Rows[1].Selected = true;
                // The typed "5" becomes the line's new quantity.
                Run(() => Commande.UpdateOrderQty(dgv), typed: "5");
            }
            Assert.Equal(5, Value(gsm, "SELECT quantite_livrable FROM t_commandes_aurelia WHERE ref_commande = '9302' AND commande_items = 'PA 12'"));
        }

        [Fact]
        public void StockFormsNotesAverageAndArticleScreensDoTheirMainAction()
        {
            LibGSM gsm = Setup();
            int prod = AddProduct(gsm, "3760001", "PR-12", "PA 12", "PRASCO", 5);
            int line = AddOrderLine(gsm, "9401", "PA 12", 1, "Prêt le 01/01/2026");
            // Backdated 4 days while 9402 is from today, so the mean age is (4 + 0) / 2, shown as
            // "2,0".
            Sql(gsm, "UPDATE t_commandes_aurelia SET date_commande = @p0 WHERE ID = @p1", DateTime.Now.Date.AddDays(-4), line);
            AddOrderLine(gsm, "9402", "PA 12", 1, "Prêt le 01/01/2026");

            F_Input input = new F_Input();
            input.Set(gsm);
            Control<TextBox>(input, "textBoxRef").Text = "3760001";
            Control<NumericUpDown>(input, "numericUpDownQte").Value = 3;
            Click(input, "buttonValid_Click");
            F_Output output = new F_Output();
            output.Set(gsm);
            Control<TextBox>(output, "textBoxRef").Text = "3760001";
            Click(output, "buttonValid_Click");
            // Input adds 3 to the 5 in stock; output, given no quantity, takes 1, leaving 7.
            Assert.Equal(7, Value(gsm, "SELECT Quantite FROM t_produits WHERE ID = " + prod));
            Assert.Equal("PA 12 : -1, stock 7", Control<Label>(output, "labelResult").Text);

            F_Notes notes = new F_Notes();
            notes.SetInfo(gsm, line, "9401", "PA 12", "");
            Control<TextBox>(notes, "textBoxNotes").Text = "Client rappelé";
            Click(notes, "buttonSave_Click");
            Assert.Equal("Client rappelé", Value(gsm, "SELECT notes FROM t_commandes_aurelia WHERE ID = " + line));

            using (Form host = new Form())
            {
                F_Moyenne moy = new F_Moyenne();
                moy.Set(OrdersGrid(gsm, host));
                Assert.Equal("Nombre de commandes : 2", Control<Label>(moy, "labelNbr").Text);
                Assert.Equal("Moyenne : 2,0 jour(s) depuis la commande", Control<Label>(moy, "labelMoyenne").Text);
            }

            F_Article art = new F_Article();
            art.Set(gsm);
            Control<TextBox>(art, "textBoxReference").Text = "PA 12";
            Control<NumericUpDown>(art, "numericUpDownPrice").Value = 12.5m;
            // The new article is stored with quantity 1 and the entered price.
            Click(art, "buttonAdd_Click");
            Assert.Equal(new List<object> { "PA 12", 1, 12.50m }, Read(gsm, "SELECT Reference, Quantite, price FROM t_article_aurelia"));
        }
    }
}
