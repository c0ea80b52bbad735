using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GsmLib;
using Xunit;

namespace QUAROVIA.Tests
{
    /// <summary>The jobs of the main form's tabs, each run from its control's handler.</summary>
    public class MainFormTests
    {
        private static readonly string Today = DateTime.Now.ToShortDateString();
        private static readonly KeyPressEventArgs Enter = new KeyPressEventArgs('\r');

        private static _MAIN_FORM Form(LibGSM gsm)
        {
            _MAIN_FORM f = new _MAIN_FORM { m_GSM = gsm };
            f.LoadData("SELECT * FROM t_commandes_aurelia");
            return f;
        }

        private static DataGridView Grid(Form f, string name = "dataGridView1") => Ui.Control<DataGridView>(f, name);

        /// <summary>Selects the rows whose ID is given, the first one being the current row.</summary>
        private static DataGridView Select(Form f, string grid, params int[] ids)
        {
            DataGridView g = Grid(f, grid);
            g.ClearSelection();
            foreach (DataGridViewRow r in g.Rows)
                if (ids.Contains((int)r.Cells[0].Value))
                {
                    if (g.SelectedRows.Count == 0) g.CurrentCell = r.Cells[0];
                    r.Selected = true;
                }
            return g;
        }

        private static List<object> Read(LibGSM gsm, string sql)
        {
            gsm.Open();
            List<object> l = gsm.ExecuteReader(sql);
            gsm.Close();
            return l;
        }

        private static List<object> Refs(Form f, string grid = "dataGridView1") =>
            Grid(f, grid).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value).ToList();

        private static void Sql(LibGSM gsm, string sql, params object[] p)
        {
            gsm.Open();
            Assert.Equal(0, gsm.NonQuery(sql, p));
            gsm.Close();
        }

        [Fact]
        public void OrderFiltersReloadTheGrid()
        {
            LibGSM gsm = TestDb.Open("t_commandes_aurelia");
            TestDb.AddOrderLine(gsm, "1000123", "PA 12", 1, "Prêt le 01/12/2026");
            TestDb.AddOrderLine(gsm, "1000124", "FL 300", 1, "Envoyé le 01/12/2026");
            int late = TestDb.AddOrderLine(gsm, "2000125", "PA 12", 1, "Réservée le 01/12/2026");
            Sql(gsm, "UPDATE t_commandes_aurelia SET notes = 'client pressé' WHERE ID = @p0", late);
            _MAIN_FORM f = Form(gsm);

            Ui.Control<TextBox>(f, "textBoxSearchReference").Text = "FL 3";
            Assert.Equal(new List<object> { "1000124" }, Refs(f));
            Ui.Control<TextBox>(f, "textBoxSearchRefCommande").Text = "100012";
            Assert.Single(Refs(f));
            Ui.Click(f, "textBoxSearchRefCommande_KeyPress", Enter);
            Assert.Equal(new List<object> { "1000123", "1000124" }, Refs(f));
            Ui.Control<TextBox>(f, "textBoxSearchNotes").Text = "pressé";
            Assert.Equal(new List<object> { "2000125" }, Refs(f));
            Ui.Click(f, "buttonInProgress_Click");
            Assert.Equal(new List<object> { "1000123" }, Refs(f));
        }

        [Fact]
        public void RefreshCountsUnsentOrdersAndLateOrdersAreThoseOverTwoBusinessDays()
        {
            LibGSM gsm = TestDb.Open("t_commandes_aurelia");
            int old = TestDb.AddOrderLine(gsm, "L1", "PA 12", 1, "Prêt le 01/12/2026");
            TestDb.AddOrderLine(gsm, "L1", "FL 300", 1, "Commandée le 01/12/2026");
            int sent = TestDb.AddOrderLine(gsm, "L2", "PA 12", 1, "Envoyé le 01/12/2026");
            int confirmed = TestDb.AddOrderLine(gsm, "L3", "PA 12", 1, "Confirmé manuellement le 01/12/2026");
            TestDb.AddOrderLine(gsm, "L4", "PA 12", 1, "Prêt le 01/12/2026");
            Sql(gsm, "UPDATE t_commandes_aurelia SET date_commande = NOW() - INTERVAL 10 DAY WHERE ID IN (@p0, @p1, @p2, @p3)", old, old + 1, sent, confirmed);
            _MAIN_FORM f = new _MAIN_FORM { m_GSM = gsm };

            Ui.Click(f, "buttonRefresh_Click");
            Assert.Equal("2 pas envoyé", Ui.Control<Label>(f, "labelCmdPasEnvoye").Text);
            Assert.Equal(5, Grid(f).Rows.Count);

            Ui.Click(f, "buttonBusinessDays_Click");
            Assert.Equal("1 en retard", Ui.Control<Label>(f, "labelCmdRetard").Text);
            Assert.Equal(new[] { Color.Aquamarine, Color.Aquamarine, Color.Empty, Color.Empty, Color.Empty },
                Grid(f).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Style.BackColor));
        }

        [Fact]
        public void ScanEanListsTheLinesOfTheScannedProduct()
        {
            LibGSM gsm = TestDb.Open("t_commandes_aurelia", "t_produits");
            TestDb.AddProduct(gsm, "3760001112223", "SUP-77", "PA 12", "PRASCO", 4);
            TestDb.AddOrderLine(gsm, "S1", "PA 12", 1, "Prêt le 01/12/2026");
            TestDb.AddOrderLine(gsm, "S2", "FL 300", 1, "Prêt le 01/12/2026");
            _MAIN_FORM f = Form(gsm);
            TextBox box = Ui.Control<TextBox>(f, "textBoxScanEAN");

            box.Text = "3760001112223";
            Ui.Click(f, "textBoxScanEAN_KeyPress", Enter);
            Assert.Equal(new List<object> { "S1" }, Refs(f));
            Assert.Equal("", box.Text);

            box.Text = "0000";
            Assert.Equal(new[] { "Le produit n'existe pas dans la base de données" }, Ui.Run(() => Ui.Click(f, "textBoxScanEAN_KeyPress", Enter)));
        }

        [Fact]
        public void CancelArchivesTheOrderWithItsStatusCommentAndHistoryAndNoReservation()
        {
            LibGSM gsm = TestDb.Open("t_commandes_aurelia", "t_archive", "t_historique");
            int id = TestDb.AddOrderLine(gsm, "C1", "PA 12", 2, "Réservée le 01/12/2026");
            Sql(gsm, "UPDATE t_commandes_aurelia SET quantite_reservee = 2 WHERE ID = @p0", id);
            _MAIN_FORM f = Form(gsm);
            Select(f, "dataGridView1", id);

            Ui.Click(f, "buttonCancelCmd_Click");

            List<object> row = Read(gsm, "SELECT ID, statut, commentaire, quantite_reservee FROM t_archive");
            Assert.Equal(new object[] { id, "Annulé le " + Today, 0 }, new[] { row[0], ((string)row[1]).Substring(0, 20), row[3] });
            Assert.Equal("Annulé le " + Today, row[2]);
            Assert.Empty(Read(gsm, "SELECT ID FROM t_commandes_aurelia"));
            Assert.Equal(new List<object> { row[1] }, Read(gsm, "SELECT content FROM t_historique WHERE ref_commande = 'C1'"));
        }

        [Fact]
        public void ManualConfirmTakesTheReservedQuantityOffStockAndArchives()
        {
            LibGSM gsm = TestDb.Open("t_commandes_aurelia", "t_archive", "t_historique", "t_produits");
            int prod = TestDb.AddProduct(gsm, "3760001112223", "SUP-77", "PA 12", "PRASCO", 10);
            int reserved = TestDb.AddOrderLine(gsm, "M1", "PA 12", 3, "Réservée le 01/12/2026");
            int none = TestDb.AddOrderLine(gsm, "M2", "PA 12", 4, "Prêt le 01/12/2026");
            Sql(gsm, "UPDATE t_commandes_aurelia SET quantite_reservee = 3 WHERE ID = @p0", reserved);
            _MAIN_FORM f = Form(gsm);
            Select(f, "dataGridView1", reserved, none);

            Ui.Click(f, "buttonManual_Click");

            Assert.Equal(new List<object> { 7 }, Read(gsm, "SELECT Quantite FROM t_produits WHERE ID = " + prod));
            Assert.Equal(new List<object> { 0L, 2L, 0m }, Read(gsm, "SELECT (SELECT COUNT(*) FROM t_commandes_aurelia), COUNT(*), SUM(quantite_reservee) FROM t_archive WHERE statut LIKE 'Confirmé manuellement le%'"));
            Assert.Equal(2, Read(gsm, "SELECT ID FROM t_historique WHERE content LIKE 'Confirmé manuellement le%'").Count);
        }

        [Fact]
        public void PartiallyAvailableUnreserveAndBlockChangeTheSelectedLines()
        {
            LibGSM gsm = TestDb.Open("t_commandes_aurelia", "t_historique");
            int a = TestDb.AddOrderLine(gsm, "P1", "PA 12", 1, "Réservée le 01/12/2026");
            int b = TestDb.AddOrderLine(gsm, "P2", "PA 12", 1, "Réservée le 01/12/2026");
            Sql(gsm, "UPDATE t_commandes_aurelia SET quantite_reservee = 1");
            _MAIN_FORM f = Form(gsm);

            Select(f, "dataGridView1", a);
            Ui.Click(f, "buttonNotes_Click");
            Assert.Equal("Partiellement dispo le " + Today, Grid(f).Rows[0].Cells[8].Value);
            Assert.Equal(new List<object> { "Partiellement dispo le " + Today }, Read(gsm, "SELECT content FROM t_historique WHERE id_cmd = " + a));

            Select(f, "dataGridView1", b);
            Ui.Click(f, "buttonCancelQtyReserved_Click");
            Assert.Equal(new List<object> { 1, 0 }, Read(gsm, "SELECT quantite_reservee FROM t_commandes_aurelia ORDER BY ID"));

            Select(f, "dataGridView1", a, b);
            Assert.Equal(new[] { "Pourquoi ?" }, Ui.Run(() => Ui.Click(f, "buttonBlocked_Click"), typed: "Adresse incomplète"));
            Assert.Equal(new List<object> { "Bloqué le " + Today, "Adresse incomplète", "Bloqué le " + Today, "Adresse incomplète" },
                Read(gsm, "SELECT statut, commentaire FROM t_commandes_aurelia ORDER BY ID"));
        }

        [Fact]
        public void SendToArchiveMovesOnlySentConfirmedOrCancelledOrdersKeepingTheirId()
        {
            LibGSM gsm = TestDb.Open("t_commandes_aurelia", "t_archive");
            int sent = TestDb.AddOrderLine(gsm, "A1", "PA 12", 1, "Envoyé le 01/12/2026");
            int confirmed = TestDb.AddOrderLine(gsm, "A2", "PA 12", 1, "Confirmé manuellement le 01/12/2026");
            int ready = TestDb.AddOrderLine(gsm, "A3", "PA 12", 1, "Prêt le 01/12/2026");
            _MAIN_FORM f = Form(gsm);
            Select(f, "dataGridView1", sent, confirmed, ready);

            Assert.Equal(new[] { "Envoyer au archive ?" }, Ui.Run(() => Ui.Click(f, "buttonSendToArchive_Click"), DialogResult.Yes));

            Assert.Equal(new List<object> { sent, "A1", confirmed, "A2" }, Read(gsm, "SELECT ID, ref_commande FROM t_archive ORDER BY ID"));
            Assert.Equal(new List<object> { "A3" }, Refs(f));
        }

        [Fact]
        public void SplitAddsHash1ThenTurnsItIntoHash2AndGatherMakesOneGroupedOrder()
        {
            LibGSM gsm = TestDb.Open("t_commandes_aurelia");
            int a = TestDb.AddOrderLine(gsm, "G1", "PA 12", 1, "Prêt le 01/12/2026");
            int b = TestDb.AddOrderLine(gsm, "G2#1", "FL 300", 1, "Prêt le 01/12/2026");
            _MAIN_FORM f = Form(gsm);

            Select(f, "dataGridView1", a, b);
            Ui.Click(f, "buttoSplitCmd_Click");
            Assert.Equal(new List<object> { "G1#1", "G2#2" }, Refs(f));

            Select(f, "dataGridView1", a, b);
            Ui.Click(f, "buttonGather_Click");
            List<object> rows = Read(gsm, "SELECT ref_commande, statut, commentaire FROM t_commandes_aurelia ORDER BY ID");
            Assert.Equal(new List<object> { "G1#1", "Regroupé le " + Today, "", "G2#2", "Regroupé le " + Today, "" }, rows.Take(6).ToList());
            Assert.Equal("Prêt le " + Today, rows[7]);
            Assert.Equal("Regroupement", rows[8]);
            Assert.Contains((string)rows[6], new[] { "G1#1_G2#2", "G2#2_G1#1" });
        }

        [Fact]
        public void LoadPickingListTakesReservedStockLinesOfMultiLineOrdersOnce()
        {
            LibGSM gsm = TestDb.Open("t_commandes_aurelia", "t_picking_list");
            TestDb.AddOrderLine(gsm, "K1", "PA 12", 2, "Réservée le 01/12/2026");
            TestDb.AddOrderLine(gsm, "K1", "FL 300", 1, "Commandée le 01/12/2026");
            TestDb.AddOrderLine(gsm, "K2", "PA 12", 1, "Réservée le 01/12/2026");
            Sql(gsm, "UPDATE t_commandes_aurelia SET commentaire = 'STOCK', quantite_reservee = 2 WHERE commande_items = 'PA 12'");
            _MAIN_FORM f = Form(gsm);

            Assert.Equal(new[] { "Chargement de la picking list terminé avec 0 erreurs" }, Ui.Run(() => Ui.Click(f, "buttonLoadPicking_Click")));
            Ui.Run(() => Ui.Click(f, "buttonLoadPicking_Click"));

            Assert.Equal(new List<object> { "K1", "PA 12", 2, 0, 1 }, Read(gsm, "SELECT ref_commande, commande_items, quantite, statut, dates_load = CURDATE() FROM t_picking_list"));
        }

        [Fact]
        public void HistoryPopupAndDrillDownsOfTheOrdersGrid()
        {
            LibGSM gsm = TestDb.Open("t_commandes_aurelia", "t_historique", "t_shippingbo");
            TestDb.AddOrderLine(gsm, "H1", "PA 12", 1, "Prêt le 01/12/2026");
            TestDb.AddOrderLine(gsm, "H2", "FL 300", 1, "Prêt le 01/12/2026");
            Sql(gsm, "INSERT INTO t_historique (ref_commande, content, id_cmd) VALUES ('H1', 'Importé', 0), ('H1', 'Prêt', 0), ('H1', 'Importé', 0)");
            Sql(gsm, "INSERT INTO t_shippingbo (refOxatis, imgUrl) VALUES ('FL 300-B', 'http://127.0.0.1:1/fl300.jpg')");
            _MAIN_FORM f = Form(gsm);
            DataGridView g = Grid(f);

            Assert.Equal(new[] { "Importé\r\n\r\nPrêt\r\n\r\n" }, Ui.Run(() => Ui.Click(f, "dataGridView1_CellClick_1", new DataGridViewCellEventArgs(0, 0))));
            g.CurrentCell = g.Rows[1].Cells[3];
            Assert.Contains("OrderID=H2", Ui.Run(() => Ui.Click(f, "dataGridView1_CellDoubleClick", new DataGridViewCellEventArgs(3, 1), g)).Single());
            g.CurrentCell = g.Rows[1].Cells[4];
            Assert.Contains("fl300.jpg", Ui.Run(() => Ui.Click(f, "dataGridView1_CellDoubleClick", new DataGridViewCellEventArgs(4, 1), g)).Single());
            g.CurrentCell = g.Rows[1].Cells[1];
            Ui.Click(f, "dataGridView1_CellDoubleClick", new DataGridViewCellEventArgs(1, 1), g);
            Assert.Equal(new List<object> { "H2" }, Refs(f));
        }

        [Fact]
        public void ParcelsShippedOnADayFromTheExportsAndFromTheCarrierSlips()
        {
            LibGSM gsm = TestDb.Open("t_expediteur", "t_bordereau");
            Sql(gsm, "INSERT INTO t_expediteur (dates, nbr, transporteur) VALUES (CURDATE(), 12, 'DPD'), (CURDATE(), 3, 'GEODIS'), (CURDATE() - INTERVAL 1 DAY, 5, 'DPD')");
            Sql(gsm, "INSERT INTO t_bordereau (dates, trackingNumber, transporteur, ref_commande) VALUES (CURDATE(), '1', 'DPD', 'X'), (CURDATE(), '2', 'COLISSIMO', 'Y'), (CURDATE() - INTERVAL 1 DAY, '3', 'DPD', 'Z')");
            _MAIN_FORM f = Form(gsm);
            DateTime d = DateTime.Now;

            Assert.Equal(new[] { "Nombre de colis expédié le " + Today + "\r\n\r\n        15" }, Ui.Run(() => Ui.Click(f, "buttonNbrColisExpediteur_Click")));
            Assert.Equal(new[] { "Nombre de colis expédié le " + d.Year + "-" + d.Month + "-" + d.Day + " : 2" }, Ui.Run(() => Ui.Click(f, "buttonNbColisExpedieTransporteur_Click")));
        }

        [Fact]
        public void BarcodeLabelsPrintOnePdfPagePerCode()
        {
            string pdfDir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            string[] codes = { "T" + DateTime.Now.Ticks % 100000000, "U" + DateTime.Now.Ticks % 100000000 };
            _MAIN_FORM f = Form(TestDb.Open());
            Ui.Control<TextBox>(f, "textBoxUrl").Text = string.Join(";", codes);
            DateTime start = DateTime.Now.AddSeconds(-2);

            Assert.Empty(Ui.Run(() => Ui.Click(f, "buttonPrint_Click")));

            List<string> texts = new List<string>();
            for (int i = 0; i < 60 && !codes.All(c => texts.Contains(c)); i++)
            {
                System.Threading.Thread.Sleep(500);
                texts = Directory.GetFiles(pdfDir, "*.pdf").Where(p => File.GetLastWriteTime(p) >= start).Select(PdfText).ToList();
            }
            Assert.All(codes, c => Assert.Contains(c, texts));
        }

        private static string PdfText(string pdf)
        {
            Process p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            string text = p.StandardOutput.ReadToEnd().Trim();
            p.WaitForExit();
            return text;
        }

        [Fact]
        public void CarriersTabSearchesRefreshesAndDeletesOnlyWhenConfirmed()
        {
            LibGSM gsm = TestDb.Open("t_bordereau");
            Sql(gsm, "INSERT INTO t_bordereau (dates, trackingNumber, transporteur, ref_commande) VALUES (CURDATE(), '250001', 'DPD', '1000126'), (CURDATE(), '8R123', 'COLISSIMO', '999001')");
            _MAIN_FORM f = Form(gsm);

            Ui.Click(f, "buttonRefreshTransporteur_Click");
            Assert.Equal(new List<object> { "250001", "8R123" }, Grid(f, "DGV_Transporteur").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value).ToList());
            Ui.Control<TextBox>(f, "textBoxSearchRefCmdTransporteur").Text = "9990";
            Ui.Click(f, "textBoxSearchRefCmdTransporteur_KeyPress", Enter);
            DataGridView g = Grid(f, "DGV_Transporteur");
            Assert.Equal(1, g.Rows.Count);
            int id = (int)g.Rows[0].Cells[0].Value;

            Select(f, "DGV_Transporteur", id);
            Assert.Equal(new[] { "Voulez-vous supprimer ?" }, Ui.Run(() => Ui.Click(f, "buttonDeleteTrackingNumber_Click"), DialogResult.No));
            Assert.Equal(2, Read(gsm, "SELECT ID FROM t_bordereau").Count);
            Select(f, "DGV_Transporteur", id);
            Ui.Run(() => Ui.Click(f, "buttonDeleteTrackingNumber_Click"), DialogResult.Yes);
            Assert.Equal(new List<object> { "250001" }, Read(gsm, "SELECT trackingNumber FROM t_bordereau"));
            Assert.Equal(1, g.Rows.Count);
        }

        [Fact]
        public void ArchiveTabSearchesShowsHistoryRestoresAndReships()
        {
            LibGSM gsm = TestDb.Open("t_commandes_aurelia", "t_archive", "t_historique");
            Sql(gsm, "INSERT INTO t_archive (ID, ref_commande, date_commande, commande_items, quantite_livrable, statut, suivi) VALUES (501, 'R1', NOW(), 'PA 12', 1, 'Envoyé le 01/12/2026', '250001'), (502, 'R2', NOW(), 'FL 300', 1, 'Envoyé le 01/12/2026', '250002'), (503, 'R3', NOW(), 'FL 300', 1, 'Annulé le 01/12/2026', '')");
            Sql(gsm, "INSERT INTO t_historique (ref_commande, content, id_cmd) VALUES ('R1', 'Envoyé le 01/12/2026', 501)");
            _MAIN_FORM f = Form(gsm);

            Ui.Click(f, "buttonRefreshArchive_Click");
            Assert.Equal(new List<object> { "R1", "R2", "R3" }, Refs(f, "DGV_Archive"));
            Assert.Equal(Color.Blue, Grid(f, "DGV_Archive").Rows[0].Cells[8].Style.BackColor);
            Ui.Control<TextBox>(f, "textBoxSearchProduitArchive").Text = "FL";
            Ui.Click(f, "textBoxSearchProduitArchive_KeyPress", Enter);
            Assert.Equal(new List<object> { "R2", "R3" }, Refs(f, "DGV_Archive"));
            Ui.Control<TextBox>(f, "textBoxSearchRefCmdArchive").Text = "R1";
            Ui.Click(f, "textBoxSearchRefCmdArchive_KeyPress", Enter);
            Assert.Equal(new List<object> { "R1" }, Refs(f, "DGV_Archive"));
            Assert.Equal(new[] { "Envoyé le 01/12/2026\r\n\r\n" }, Ui.Run(() => Ui.Click(f, "DGV_Archive_CellClick", new DataGridViewCellEventArgs(0, 0))));

            Ui.Click(f, "buttonRefreshArchive_Click");
            Select(f, "DGV_Archive", 503);
            Ui.Run(() => Ui.Click(f, "buttonCancelArchive_Click"), DialogResult.Yes);
            Select(f, "DGV_Archive", 502);
            Ui.Click(f, "button2ExpeArchive_Click");

            Assert.Equal(new List<object> { 501 }, Read(gsm, "SELECT ID FROM t_archive"));
            Assert.Equal(new List<object> { 502, "R2#1", "Prêt le " + Today, "", 503, "R3", "Annulé le 01/12/2026", "" },
                Read(gsm, "SELECT ID, ref_commande, statut, suivi FROM t_commandes_aurelia ORDER BY ID"));
        }

        [Fact]
        public void MaintenanceButtonsDeleteOldSentOrdersPurgeHistoryAndResetUpToADate()
        {
            LibGSM gsm = TestDb.Open("t_commandes_aurelia", "t_commandes_aurelia_raw", "t_historique");
            TestDb.AddOrderLine(gsm, "D1", "PA 12", 1, "Envoyé le " + DateTime.Now.AddDays(-40).ToShortDateString());
            TestDb.AddOrderLine(gsm, "D2", "PA 12", 1, "Envoyé le " + DateTime.Now.AddDays(-5).ToShortDateString());
            int old = TestDb.AddOrderLine(gsm, "D3", "PA 12", 1, "Prêt le 01/01/2026");
            Sql(gsm, "UPDATE t_commandes_aurelia SET date_commande = NOW() - INTERVAL 100 DAY WHERE ID = @p0", old);
            Sql(gsm, "INSERT INTO t_historique (ref_commande, content) VALUES ('D1', 'x'), ('D2', 'y')");
            _MAIN_FORM f = Form(gsm);

            Assert.Equal(new[] { "1 commandes supprimées" }, Ui.Run(() => Ui.Click(f, "buttonDeleteSendOrder1Month_Click")));
            Assert.Equal(new List<object> { "D2", "D3" }, Refs(f));
            Assert.Equal(new[] { "Purge de t_historique terminée" }, Ui.Run(() => Ui.Click(f, "buttonPurgeHistorique_Click")));
            Assert.Equal(new List<object> { "D2" }, Read(gsm, "SELECT ref_commande FROM t_historique"));

            Assert.Equal(new[] { "Mot de passe ?", "Mot de passe incorrect" }, Ui.Run(() => Ui.Click(f, "buttonResetData_Click"), DialogResult.Yes, "faux"));
            Ui.Control<DateTimePicker>(f, "dateTimePickerReset").Value = DateTime.Now.AddDays(-50);
            Assert.Equal(new[] { "Mot de passe ?", "Supprimer tout à partir du " + DateTime.Now.AddDays(-50).ToShortDateString() + " ?", "Supprésion terminé" },
                Ui.Run(() => Ui.Click(f, "buttonResetData_Click"), DialogResult.Yes, "<RESET_PASSWORD>"));
            Assert.Equal(new List<object> { "D2" }, Refs(f));
        }

        [Fact]
        public void ToolsButtonsOpenTheScanLeaveAndReceptionWindows()
        {
            _MAIN_FORM f = Form(TestDb.Open());
            Assert.Equal(new[] { "Scan code-barres", "F_EDT", "Réception fournisseur" }, Ui.Run(() =>
            {
                Ui.Click(f, "buttonOpenScan_Click");
                Ui.Click(f, "buttonOpenEDT_Click");
                Ui.Click(f, "buttonOpenRecepSupplier_Click");
            }));
        }

        [Fact]
        public void StatusColours()
        {
            LibGSM gsm = TestDb.Open("t_commandes_aurelia");
            string[] statuts = { "Traitée", "Prêt le 1", "Réservée le 1", "Commandée le 1", "Cloturée le 1", "Envoyé le 1", "Annulé le 1",
                "Colis embalé le 1", "Confirmé manuellement le 1", "Colis en préparation le 1", "Etiqueté le 1", "Partiellement dispo le 1", "Bloqué le 1" };
            foreach (string s in statuts)
                TestDb.AddOrderLine(gsm, "C", "PA 12", 1, s);
            _MAIN_FORM f = Form(gsm);

            Assert.Equal(new[] { Color.DodgerBlue, Color.LimeGreen, Color.Orange, Color.Yellow, Color.Red, Color.Blue, Color.Orange,
                Color.LightCoral, Color.DarkTurquoise, Color.DimGray, Color.Chocolate, Color.Fuchsia, Color.Empty },
                Grid(f).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[8].Style.BackColor));
            Assert.Equal(Color.White, Grid(f).Rows[6].Cells[8].Style.ForeColor);
        }

        [Fact]
        public void MistakesTheCodeChecksGiveAMessageAndChangeNothing()
        {
            LibGSM gsm = TestDb.Open("t_commandes_aurelia", "t_archive");
            TestDb.AddOrderLine(gsm, "E1", "PA 12", 1, "Prêt le 01/12/2026");
            _MAIN_FORM f = Form(gsm);
            Grid(f).ClearSelection();

            Assert.Equal(new[] { "Vous devez sélectionner au moins une ligne", "Sélectionner au moins une ligne", "Au moins deux lignes", "Vous devez remplir le champ" },
                Ui.Run(() => { Ui.Click(f, "buttonCancelCmd_Click"); Ui.Click(f, "buttoSplitCmd_Click"); Ui.Click(f, "buttonGather_Click"); Ui.Click(f, "buttonPrint_Click"); }));
            Assert.Equal(new List<object> { "E1", "Prêt le 01/12/2026" }, Read(gsm, "SELECT ref_commande, statut FROM t_commandes_aurelia"));
        }
    }
}
