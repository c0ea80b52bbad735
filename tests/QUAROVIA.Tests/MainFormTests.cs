/*
 * Drives _MAIN_FORM the way its controls would, one tab job per test. Each test seeds tables
 * through TestDb and builds the form with its LibGSM and the orders grid loaded. It selects grid
 * rows by ID and invokes the form's event handlers by method name through Click. It then checks
 * the database, the grid cells, or the list of message texts that Run returns. Answers to
 * confirmations and typed input are handed to Run up front, so prompts are answered without a
 * user. Most grid checks read column 0 as the line ID and column 1 as the order reference.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GsmLib;
using Xunit;
using static QUAROVIA.Tests.TestDb;
using static QUAROVIA.Tests.Ui;

namespace QUAROVIA.Tests
{
    /// <summary>The jobs of the main form's tabs, each run from its control's handler.</summary>
    public class MainFormTests
    {
        /// <summary>
        /// Expected statuses such as "Annulé le …" are built from this, in the same short date
        /// format the asserted values carry.
        /// </summary>
        private static readonly string Today = DateTime.Now.ToShortDateString();
        /// <summary>
        /// A carriage return is the Enter key as KeyPress sees it, so passing it triggers the
        /// handlers that act on Enter.
        /// </summary>
        private static readonly KeyPressEventArgs Enter = new KeyPressEventArgs('\r');
        /// <summary>
        /// Seed statuses with an arbitrary fixed date; the tests depend only on their leading
        /// words.
        /// </summary>
        private const string P = "Prêt le 01/12/2026", R = "Réservée le 01/12/2026", S = "Envoyé le 01/12/2026";

        /// <summary>
        /// Fills dataGridView1 with every order line, so that rows exist to select before any
        /// handler runs.
        /// </summary>
        private static _MAIN_FORM Form(LibGSM gsm)
        {
            _MAIN_FORM f = new _MAIN_FORM { m_GSM = gsm };
            f.LoadData("SELECT * FROM t_commandes_aurelia");
            return f;
        }

        private static DataGridView Grid(Form f, string name = "dataGridView1") => Control<DataGridView>(f, name);

        private static TextBox Box(Form f, string name) => Control<TextBox>(f, name);

        private static void Select(Form f, params int[] ids) => Select(f, "dataGridView1", ids);

        /// <summary>
        /// Clears the selection, then selects each row whose column 0 holds one of the IDs; IDs
        /// with no row are ignored. Setting CurrentCell can reset the selection, so it is done only
        /// for the first match, and later matches are added with Selected = true. The cast assumes
        /// column 0 holds boxed ints.
        /// </summary>
        private static void Select(Form f, string grid, params int[] ids)
        {
            DataGridView g = Grid(f, grid);
            g.ClearSelection();
            foreach (DataGridViewRow r in g.Rows)
                if (ids.Contains((int)r.Cells[0].Value))
                {
                    if (g.SelectedRows.Count == 0) g.CurrentCell = r.Cells[0];
                    r.Selected = true;
                }
        }

        /// <summary>
        /// Reference comes first, with item PA 12 and quantity 1 by default; the returned int is
        /// used as the new line's ID.
        /// </summary>
        private static int Add(LibGSM gsm, string r, string statut, string item = "PA 12", int qty = 1) => AddOrderLine(gsm, r, item, qty, statut);

        private static DataGridViewCellEventArgs Cell(int col, int row) => new DataGridViewCellEventArgs(col, row);

        private static List<object> L(params object[] o) => o.ToList();

        /// <summary>
        /// Reads one column of every grid row, by default column 1 (the reference), giving lists
        /// such as ["1000123"] to compare filters against.
        /// </summary>
        private static List<object> Refs(Form f, string grid = "dataGridView1", int col = 1) =>
            Grid(f, grid).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[col].Value).ToList();

        [Fact]
        public void OrderFiltersReloadTheGrid()
        {
            LibGSM gsm = Open("t_commandes_aurelia");
            Add(gsm, "1000123", P);
            Add(gsm, "1000124", S, "FL 300");
            int late = Add(gsm, "2000125", R);
            Sql(gsm, "UPDATE t_commandes_aurelia SET notes = 'client pressé' WHERE ID = @p0", late);
            _MAIN_FORM f = Form(gsm);

            // Setting the text alone reloads the grid, without Enter: "FL 3" leaves only the FL
            // 300 line.
            Box(f, "textBoxSearchReference").Text = "FL 3";
            Assert.Equal(L("1000124"), Refs(f));
            // Typing here still leaves one row, while Enter in this box, next, reloads on the
            // reference alone and shows both 100012x orders.
            Box(f, "textBoxSearchRefCommande").Text = "100012";
            Assert.Single(Refs(f));
            Click(f, "textBoxSearchRefCommande_KeyPress", Enter);
            Assert.Equal(L("1000123", "1000124"), Refs(f));
            // Only the line whose notes were set to 'client pressé' remains.
            Box(f, "textBoxSearchNotes").Text = "pressé";
            Assert.Equal(L("2000125"), Refs(f));
            // Of the seeded lines, only the "Prêt le" one stays; the sent line and the reserved
            // line are left out.
            Click(f, "buttonInProgress_Click");
            Assert.Equal(L("1000123"), Refs(f));
        }

        [Fact]
        public void RefreshCountsUnsentAndLateMeansOverTwoBusinessDays()
        {
            LibGSM gsm = Open("t_commandes_aurelia");
            // old and the line after it share reference L1, which assumes consecutive IDs. Both,
            // plus the sent and confirmed lines, are backdated 10 days, and L4 stays at today.
            int old = Add(gsm, "L1", P);
            Add(gsm, "L1", "Commandée le 1", "FL 300");
            int sent = Add(gsm, "L2", S);
            int confirmed = Add(gsm, "L3", "Confirmé manuellement le 1");
            Add(gsm, "L4", P);
            Sql(gsm, "UPDATE t_commandes_aurelia SET date_commande = NOW() - INTERVAL 10 DAY WHERE ID IN (@p0, @p1, @p2, @p3)", old, old + 1, sent, confirmed);
            _MAIN_FORM f = new _MAIN_FORM { m_GSM = gsm };

            Click(f, "buttonRefresh_Click");
            // Five lines are seeded, yet the expected text is "2 pas envoyé". That matches the
            // unsent references L1 and L4 counted once each, with the sent L2 and confirmed L3
            // left out.
            Assert.Equal("2 pas envoyé", Control<Label>(f, "labelCmdPasEnvoye").Text);

            Click(f, "buttonBusinessDays_Click");
            // Only L1 is late, since 10 days is over two business days and L4 is from today. Both
            // L1 lines get Aquamarine in column 2, and the other rows keep the default colour.
            Assert.Equal("1 en retard", Control<Label>(f, "labelCmdRetard").Text);
            Assert.Equal(new[] { Color.Aquamarine, Color.Aquamarine, Color.Empty, Color.Empty, Color.Empty },
                Grid(f).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Style.BackColor));
        }

        [Fact]
        public void ScanEanListsTheProductsLines()
        {
            LibGSM gsm = Open("t_commandes_aurelia", "t_produits");
            // The product with this EAN has PA 12 as its third field, so scanning it should list
            // only S1, the PA 12 line.
            AddProduct(gsm, "3760001112223", "SUP-77", "PA 12", "PRASCO", 4);
            Add(gsm, "S1", P);
            Add(gsm, "S2", P, "FL 300");
            _MAIN_FORM f = Form(gsm);
            TextBox box = Box(f, "textBoxScanEAN");

            box.Text = "3760001112223";
            Click(f, "textBoxScanEAN_KeyPress", Enter);
            Assert.Equal(L("S1"), Refs(f));

            box.Text = "0000";
            // An EAN with no product gives exactly the not-found message.
            Assert.Equal(new[] { "Le produit n'existe pas dans la base de données" }, Run(() => Click(f, "textBoxScanEAN_KeyPress", Enter)));
        }

        [Fact]
        public void CancelArchivesWithStatusCommentHistoryAndNoReservation()
        {
            LibGSM gsm = Open("t_commandes_aurelia", "t_archive", "t_historique");
            int id = Add(gsm, "C1", R, "PA 12", 2);
            // Two units are reserved so the test can check that cancelling zeroes them.
            Sql(gsm, "UPDATE t_commandes_aurelia SET quantite_reservee = 2 WHERE ID = @p0", id);
            _MAIN_FORM f = Form(gsm);
            Select(f, id);

            Click(f, "buttonCancelCmd_Click");

            string c = "Annulé le " + Today;
            // LEFT(statut, 20) compares only "Annulé le " and a 10-character date, so anything
            // written after it is ignored. The comment holds the same text. The archived row keeps
            // the line's ID and has its reserved quantity set to 0. The subquery's COUNT, a long
            // (hence 0L), shows the line has left t_commandes_aurelia.
            Assert.Equal(L(id, c, c, 0, 0L), Read(gsm, "SELECT ID, LEFT(statut, 20), commentaire, quantite_reservee, (SELECT COUNT(*) FROM t_commandes_aurelia) FROM t_archive"));
            // The history entry for C1 carries exactly the archived status text.
            Assert.Equal(Read(gsm, "SELECT statut FROM t_archive"), Read(gsm, "SELECT content FROM t_historique WHERE ref_commande = 'C1'"));
        }

        [Fact]
        public void ManualConfirmTakesReservedQuantityOffStockAndArchives()
        {
            LibGSM gsm = Open("t_commandes_aurelia", "t_archive", "t_produits");
            int prod = AddProduct(gsm, "3760001112223", "SUP-77", "PA 12", "PRASCO", 10);
            int reserved = Add(gsm, "M1", R, "PA 12", 3);
            int none = Add(gsm, "M2", P, "PA 12", 4);
            Sql(gsm, "UPDATE t_commandes_aurelia SET quantite_reservee = 3 WHERE ID = @p0", reserved);
            _MAIN_FORM f = Form(gsm);
            Select(f, reserved, none);

            Click(f, "buttonManual_Click");

            // Stock 10 minus the 3 reserved on M1 leaves 7. M2 had nothing reserved, so its 4
            // units are not taken.
            Assert.Equal(L(7), Read(gsm, "SELECT Quantite FROM t_produits WHERE ID = " + prod));
            // Both lines are gone from the orders and archived as manually confirmed, with
            // reserved quantities reset. MySQL returns SUM over ints as decimal, hence 0m, and
            // COUNT as long.
            Assert.Equal(L(0L, 2L, 0m), Read(gsm, "SELECT (SELECT COUNT(*) FROM t_commandes_aurelia), COUNT(*), SUM(quantite_reservee) FROM t_archive WHERE statut LIKE 'Confirmé manuellement le%'"));
        }

        [Fact]
        public void PartiallyAvailableUnreserveAndBlock()
        {
            LibGSM gsm = Open("t_commandes_aurelia", "t_historique");
            int a = Add(gsm, "P1", R);
            int b = Add(gsm, "P2", R);
            // Every line gets 1 reserved, so the unreserve step can be seen on one line only.
            Sql(gsm, "UPDATE t_commandes_aurelia SET quantite_reservee = 1");
            _MAIN_FORM f = Form(gsm);

            Select(f, a);
            Click(f, "buttonPartiellementDispo_Click");
            // Column 8 is the status; the grid shows the new value without the test reloading it.
            Assert.Equal("Partiellement dispo le " + Today, Grid(f).Rows[0].Cells[8].Value);
            Assert.Equal(L("Partiellement dispo le " + Today), Read(gsm, "SELECT content FROM t_historique WHERE id_cmd = " + a));

            Select(f, b);
            Click(f, "buttonCancelQtyReserved_Click");
            // Only b loses its reservation; a keeps its 1.
            Assert.Equal(L(1, 0), Read(gsm, "SELECT quantite_reservee FROM t_commandes_aurelia ORDER BY ID"));

            Select(f, a, b);
            // "Pourquoi ?" is asked once for the whole selection, and the typed answer becomes the
            // comment of both lines.
            Assert.Equal(new[] { "Pourquoi ?" }, Run(() => Click(f, "buttonBlocked_Click"), typed: "Adresse"));
            Assert.Equal(L("Bloqué le " + Today, "Adresse", "Bloqué le " + Today, "Adresse"),
                Read(gsm, "SELECT statut, commentaire FROM t_commandes_aurelia ORDER BY ID"));
        }

        [Fact]
        public void SendToArchiveMovesOnlyFinishedOrdersKeepingTheirId()
        {
            LibGSM gsm = Open("t_commandes_aurelia", "t_archive");
            int sent = Add(gsm, "A1", S);
            int confirmed = Add(gsm, "A2", "Confirmé manuellement le 1");
            int ready = Add(gsm, "A3", P);
            _MAIN_FORM f = Form(gsm);
            Select(f, sent, confirmed, ready);

            // One confirmation covers the whole selection.
            Assert.Equal(new[] { "Envoyer au archive ?" }, Run(() => Click(f, "buttonSendToArchive_Click"), DialogResult.Yes));

            // Only the sent and the manually confirmed lines move, and they keep their IDs; the
            // "Prêt le" line A3 stays in the grid.
            Assert.Equal(L(sent, "A1", confirmed, "A2"), Read(gsm, "SELECT ID, ref_commande FROM t_archive ORDER BY ID"));
            Assert.Equal(L("A3"), Refs(f));
        }

        [Fact]
        public void SplitAddsHash1OrMakesHash2AndGatherGroups()
        {
            LibGSM gsm = Open("t_commandes_aurelia");
            int a = Add(gsm, "G1", P);
            int b = Add(gsm, "G2#1", P, "FL 300");
            _MAIN_FORM f = Form(gsm);

            Select(f, a, b);
            // A reference without '#' gains "#1"; one ending in "#1" becomes "#2".
            Click(f, "buttoSplitCmd_Click");
            Assert.Equal(L("G1#1", "G2#2"), Refs(f));

            Select(f, a, b);
            Click(f, "buttonGather_Click");
            List<object> rows = Read(gsm, "SELECT ref_commande, statut, commentaire FROM t_commandes_aurelia ORDER BY ID");
            // Both source lines become "Regroupé le <date>" with an empty comment. A third line is
            // added with status "Prêt le <date>" and comment "Regroupement". Its reference,
            // rows[6], is compared with itself here and checked on the next line: the two
            // references joined by '_' in either order.
            Assert.Equal(L("G1#1", "Regroupé le " + Today, "", "G2#2", "Regroupé le " + Today, "", rows[6], "Prêt le " + Today, "Regroupement"), rows);
            Assert.Contains((string)rows[6], new[] { "G1#1_G2#2", "G2#2_G1#1" });
        }

        [Fact]
        public void PickingListTakesReservedStockLinesOfMultiLineOrdersOnce()
        {
            LibGSM gsm = Open("t_commandes_aurelia", "t_picking_list");
            Add(gsm, "K1", R, "PA 12", 2);
            Add(gsm, "K1", "Commandée le 1", "FL 300");
            Add(gsm, "K2", R);
            // This marks both PA 12 lines, K1's and K2's single one, as STOCK with 2 reserved;
            // only K1 has a second line.
            Sql(gsm, "UPDATE t_commandes_aurelia SET commentaire = 'STOCK', quantite_reservee = 2 WHERE commande_items = 'PA 12'");
            _MAIN_FORM f = Form(gsm);

            Assert.Equal(new[] { "Chargement de la picking list terminé avec 0 erreurs" }, Run(() => Click(f, "buttonLoadPicking_Click")));
            // A second load must not add rows: the read below holds exactly one row's five values.
            Run(() => Click(f, "buttonLoadPicking_Click"));

            // Only K1's STOCK line is taken, with statut 0; dates_load = CURDATE() evaluates to 1
            // when the row was loaded today.
            Assert.Equal(L("K1", "PA 12", 2, 0, 1), Read(gsm, "SELECT ref_commande, commande_items, quantite, statut, dates_load = CURDATE() FROM t_picking_list"));
        }

        [Fact]
        public void HistoryPopupAndDrillDownsOfTheOrdersGrid()
        {
            LibGSM gsm = Open("t_commandes_aurelia", "t_historique", "t_shippingbo");
            Add(gsm, "H1", P);
            Add(gsm, "H2", P, "FL 300");
            // H1 has 'Importé' twice, and the popup lists each content once, each followed by a
            // blank line.
            Sql(gsm, "INSERT INTO t_historique (ref_commande, content, id_cmd) VALUES ('H1', 'Importé', 0), ('H1', 'Prêt', 0), ('H1', 'Importé', 0)");
            // refOxatis begins with H2's item FL 300, which lets the double click on column 4 find
            // the image URL.
            Sql(gsm, "INSERT INTO t_shippingbo (refOxatis, imgUrl) VALUES ('FL 300-B', 'http://127.0.0.1:1/fl300.jpg')");
            _MAIN_FORM f = Form(gsm);
            DataGridView g = Grid(f);

            Assert.Equal(new[] { "Importé\r\n\r\nPrêt\r\n\r\n" }, Run(() => Click(f, "dataGridView1_CellClick_1", Cell(0, 0))));
            // Makes cell c of row 1 (H2) current, raises the double click with the grid as sender,
            // and joins the texts Run returns.
            Func<int, string> open = c => { g.CurrentCell = g.Rows[1].Cells[c]; return string.Join("", Run(() => Click(f, "dataGridView1_CellDoubleClick", Cell(c, 1), g))); };
            Assert.Contains("OrderID=H2", open(3));
            Assert.Contains("fl300.jpg", open(4));
            // The reference column produces no text, yet afterwards the grid holds only H2.
            Assert.Equal("", open(1));
            Assert.Equal(L("H2"), Refs(f));
        }

        [Fact]
        public void ParcelsShippedOnADay()
        {
            LibGSM gsm = Open("t_expediteur", "t_bordereau");
            Sql(gsm, "INSERT INTO t_expediteur (dates, nbr, transporteur) VALUES (CURDATE(), 12, 'DPD'), (CURDATE(), 3, 'GEODIS'), (CURDATE() - INTERVAL 1 DAY, 5, 'DPD')");
            Sql(gsm, "INSERT INTO t_bordereau (dates, trackingNumber, transporteur, ref_commande) VALUES (CURDATE(), '1', 'DPD', 'X'), (CURDATE(), '2', 'COLISSIMO', 'Y'), (CURDATE() - INTERVAL 1 DAY, '3', 'DPD', 'Z')");
            _MAIN_FORM f = Form(gsm);
            DateTime d = DateTime.Now;

            // Today's counts add up to 12 + 3 = 15, and yesterday's 5 is left out.
            Assert.Equal(new[] { "Nombre de colis expédié le " + Today + "\r\n\r\n        15" }, Run(() => Click(f, "buttonNbrColisExpediteur_Click")));
            // Two bordereau rows are from today, whatever their carrier. The date in this message
            // is year-month-day without zero padding.
            Assert.Equal(new[] { "Nombre de colis expédié le " + d.Year + "-" + d.Month + "-" + d.Day + " : 2" }, Run(() => Click(f, "buttonNbColisExpedieTransporteur_Click")));
        }

        [Fact]
        public void BarcodeLabelsPrintOnePdfPagePerCode()
        {
            // Both codes are built from the tick count, so output left by an earlier run cannot
            // match.
            string[] codes = { "T" + DateTime.Now.Ticks % 100000000, "U" + DateTime.Now.Ticks % 100000000 };
            _MAIN_FORM f = Form(Open());
            Box(f, "textBoxUrl").Text = string.Join(";", codes);
            DateTime start = DateTime.Now.AddSeconds(-2);

            // Printing raises no message box.
            Assert.Empty(Run(() => Click(f, "buttonPrint_Click")));

            // Looks at printed texts from just before the click that contain both codes; each code
            // must be among them.
            List<string> texts = Printed(start, t => codes.All(c => t.Contains(c)));
            Assert.All(codes, c => Assert.Contains(c, texts));
        }

        [Fact]
        public void CarriersTabSearchRefreshAndConfirmedDelete()
        {
            LibGSM gsm = Open("t_bordereau");
            Sql(gsm, "INSERT INTO t_bordereau (dates, trackingNumber, transporteur, ref_commande) VALUES (NULL, 'T1', 'DPD', 'X1'), (NULL, 'T2', 'DPD', 'Y2')");
            _MAIN_FORM f = Form(gsm);

            Click(f, "buttonRefreshTransporteur_Click");
            // Column 2 of DGV_Transporteur is the tracking number.
            Assert.Equal(L("T1", "T2"), Refs(f, "DGV_Transporteur", 2));
            Box(f, "textBoxSearchRefCmdTransporteur").Text = "Y";
            Click(f, "textBoxSearchRefCmdTransporteur_KeyPress", Enter);
            DataGridView g = Grid(f, "DGV_Transporteur");
            Assert.Equal(1, g.Rows.Count);
            // The single row the "Y" search leaves gives the ID to delete.
            int id = (int)g.Rows[0].Cells[0].Value;

            Select(f, "DGV_Transporteur", id);
            // Answering No leaves both rows in the table.
            Assert.Equal(new[] { "Voulez-vous supprimer ?" }, Run(() => Click(f, "buttonDeleteTrackingNumber_Click"), DialogResult.No));
            Assert.Equal(2, Read(gsm, "SELECT ID FROM t_bordereau").Count);
            Select(f, "DGV_Transporteur", id);
            Run(() => Click(f, "buttonDeleteTrackingNumber_Click"), DialogResult.Yes);
            // Answering Yes removes only Y2's row.
            Assert.Equal(L("T1"), Read(gsm, "SELECT trackingNumber FROM t_bordereau"));
            Assert.Equal(1, g.Rows.Count);
        }

        [Fact]
        public void ArchiveTabSearchHistoryRestoreAndReship()
        {
            LibGSM gsm = Open("t_commandes_aurelia", "t_archive", "t_historique");
            // R1 and R2 are sent, with a tracking number in suivi; R3 is cancelled.
            Sql(gsm, "INSERT INTO t_archive (ID, ref_commande, date_commande, commande_items, statut, suivi) VALUES (501, 'R1', NOW(), 'PA 12', @p0, '1'), (502, 'R2', NOW(), 'FL 300', @p0, '2'), (503, 'R3', NOW(), 'FL 300', 'Annulé', '')", S);
            Sql(gsm, "INSERT INTO t_historique (ref_commande, content) VALUES ('R1', @p0)", S);
            _MAIN_FORM f = Form(gsm);

            Click(f, "buttonRefreshArchive_Click");
            Assert.Equal(L("R1", "R2", "R3"), Refs(f, "DGV_Archive"));
            Box(f, "textBoxSearchProduitArchive").Text = "FL";
            Click(f, "textBoxSearchProduitArchive_KeyPress", Enter);
            Assert.Equal(L("R2", "R3"), Refs(f, "DGV_Archive"));
            Box(f, "textBoxSearchRefCmdArchive").Text = "R1";
            Click(f, "textBoxSearchRefCmdArchive_KeyPress", Enter);
            Assert.Equal(L("R1"), Refs(f, "DGV_Archive"));
            // Clicking R1 in the archive grid shows its one history entry followed by a blank
            // line.
            Assert.Equal(new[] { S + "\r\n\r\n" }, Run(() => Click(f, "DGV_Archive_CellClick", Cell(0, 0))));

            Click(f, "buttonRefreshArchive_Click");
            Select(f, "DGV_Archive", 503);
            Run(() => Click(f, "buttonCancelArchive_Click"), DialogResult.Yes);
            Select(f, "DGV_Archive", 502);
            Click(f, "button2ExpeArchive_Click");

            Assert.Equal(L(501), Read(gsm, "SELECT ID FROM t_archive"));
            // 503 returns unchanged. Reshipping 502 brings it back as R2#1, status "Prêt le
            // <today>", with suivi cleared; both leave the archive and keep their IDs.
            Assert.Equal(L(502, "R2#1", "Prêt le " + Today, "", 503, "R3", "Annulé", ""),
                Read(gsm, "SELECT ID, ref_commande, statut, suivi FROM t_commandes_aurelia ORDER BY ID"));

            // An order that cannot go back into the orders stays in the archive.
            Sql(gsm, "CREATE TRIGGER t_refused BEFORE INSERT ON t_commandes_aurelia FOR EACH ROW SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'refusé'");
            // The trigger makes every insert into the orders fail. finally drops it, so it holds
            // only for this block.
            try
            {
                Click(f, "buttonRefreshArchive_Click");
                Select(f, "DGV_Archive", 501);
                Run(() => Click(f, "buttonCancelArchive_Click"), DialogResult.Yes);
                Select(f, "DGV_Archive", 501);
                Run(() => Click(f, "button2ExpeArchive_Click"));
            }
            finally { Sql(gsm, "DROP TRIGGER t_refused"); }
            // 501 is still archived, so a failed insert does not remove the archived row.
            Assert.Equal(L(501), Read(gsm, "SELECT ID FROM t_archive"));
        }

        [Fact]
        public void MaintenancePurgesAndPasswordReset()
        {
            LibGSM gsm = Open("t_commandes_aurelia", "t_commandes_aurelia_raw", "t_historique");
            Add(gsm, "D1", "Envoyé le " + DateTime.Now.AddDays(-40).ToShortDateString());
            Add(gsm, "D2", "Envoyé le " + DateTime.Now.AddDays(-5).ToShortDateString());
            int old = Add(gsm, "D3", "Prêt le 01/01/2026");
            // D1 was sent 40 days ago and D2 5 days ago. D3 is unsent, with its order date 100
            // days back.
            Sql(gsm, "UPDATE t_commandes_aurelia SET date_commande = NOW() - INTERVAL 100 DAY WHERE ID = @p0", old);
            Sql(gsm, "INSERT INTO t_historique (ref_commande, content) VALUES ('D1', 'x'), ('D2', 'y')");
            _MAIN_FORM f = Form(gsm);

            // Only D1 is sent and older than a month; D3 is older but not sent.
            Assert.Equal(new[] { "1 commandes supprimées" }, Run(() => Click(f, "buttonDeleteSendOrder1Month_Click")));
            Assert.Equal(L("D2", "D3"), Refs(f));
            Assert.Equal(new[] { "Purge de t_historique terminée" }, Run(() => Click(f, "buttonPurgeHistorique_Click")));
            // Only D2's entry is left, D1's order having been deleted above.
            Assert.Equal(L("D2"), Read(gsm, "SELECT ref_commande FROM t_historique"));

            // A wrong password ends the job right after the prompt.
            Assert.Equal(new[] { "Mot de passe ?", "Mot de passe incorrect" }, Run(() => Click(f, "buttonResetData_Click"), DialogResult.Yes, "faux"));
            string ini = Path.GetTempFileName();
            // The config is swapped for a copy with a different RESET_PASSWORD, so the password
            // typed next no longer matches; finally reopens GSM.ini.
            File.WriteAllText(ini, File.ReadAllText("GSM.ini").Replace("RESET_PASSWORD=<RESET_PASSWORD>", "RESET_PASSWORD=autre"));
            SoltiLib.CConfig.Open(ini);
            try { Assert.Equal(new[] { "Mot de passe ?", "Mot de passe incorrect" }, Run(() => Click(f, "buttonResetData_Click"), DialogResult.Yes, "<RESET_PASSWORD>")); }
            finally { SoltiLib.CConfig.Open("GSM.ini"); }
            Control<DateTimePicker>(f, "dateTimePickerReset").Value = DateTime.Now.AddDays(-50);
            // With the picker 50 days back, the confirmation quotes that date. D3, dated 100 days
            // back, is deleted and D2 remains.
            Assert.Equal(new[] { "Mot de passe ?", "Supprimer tout à partir du " + DateTime.Now.AddDays(-50).ToShortDateString() + " ?", "Supprésion terminé" },
                Run(() => Click(f, "buttonResetData_Click"), DialogResult.Yes, "<RESET_PASSWORD>"));
            Assert.Equal(L("D2"), Refs(f));
        }

        [Fact]
        public void ToolsButtonsOpenTheirWindows()
        {
            _MAIN_FORM f = Form(Open());
            // The texts Run returns for the three windows, in click order.
            Assert.Equal(new[] { "Scan code-barres", "F_EDT", "Réception fournisseur" }, Run(() =>
            {
                Click(f, "buttonOpenScan_Click");
                Click(f, "buttonOpenEDT_Click");
                Click(f, "buttonOpenRecepSupplier_Click");
            }));
            List<string> shown = Run(() => { Click(f, "buttonLaunchGSM_Click_1"); Click(f, "buttonNbrVisiteSuiviCmd_Click"); });
            Assert.Contains("GSM.exe", shown[0]);
            // The visit message quotes the count stored in t_visite_suivi_cmd.
            Assert.Equal("Nombre de personne ayant cliqué sur le bouton pour consulter : " + Value(f.m_GSM, "SELECT nbr FROM t_visite_suivi_cmd"), shown[1]);
        }

        [Fact]
        public void ReviewDoubleClickShowsTheCustomersContact()
        {
            LibGSM gsm = Open("t_avis_site", "t_commandes_aurelia", "t_clients");
            CContactGSM c = new CContactGSM { Nom = "Martin", Prenom = "Anne", Mail = "anne@example.org", Tel1 = "0600000000" };
            // InsertContact sets c.Id, which then links the client to C7's line.
            gsm.InsertContact("t_clients", c);
            Sql(gsm, "UPDATE t_commandes_aurelia SET id_client = @p0 WHERE ID = @p1", c.Id, Add(gsm, "C7", P));
            Sql(gsm, "INSERT INTO t_avis_site (type, remarque, ref_commande, dates, statut) VALUES ('Négatif', 'ko', 'C7', NOW(), 0)");
            _MAIN_FORM f = Form(gsm);
            // Form loads only the orders grid, so the review grid is filled here through
            // AvisSuiviCmd.
            AvisSuiviCmd.LoadDataSuiviCmd(gsm, Grid(f, "dataGridViewSuiviCmd"), "SELECT ID, type, remarque, ref_commande, dates FROM t_avis_site WHERE statut = 0 ORDER BY ID DESC");
            Select(f, "dataGridViewSuiviCmd", (int)Value(gsm, "SELECT ID FROM t_avis_site"));
            // The message lists the order reference and the contact's fields; Tel2 was never set,
            // so its value is empty.
            Assert.Equal(new[] { "Commande : C7\r\nNom : Martin\r\nPrenom : Anne\r\nMail : anne@example.org\r\nTéléphone 1 : 0600000000\r\nTéléphone 2 : " },
                Run(() => Click(f, "dataGridViewSuiviCmd_DoubleClick")));
        }

        [Fact]
        public void StatusColours()
        {
            LibGSM gsm = Open("t_commandes_aurelia");
            // One line per status in this order, so row i is checked against the i-th colour;
            // "Bloqué le" keeps no colour.
            foreach (string s in new[] { "Traitée", "Prêt le", "Réservée", "Commandée le", "Cloturée le", "Envoyé le", "Annulé le", "Colis embalé",
                "Confirmé manuellement le", "Colis en préparation", "Etiqueté le", "Partiellement dispo", "Bloqué le" })
                Add(gsm, "C", s);
            _MAIN_FORM f = Form(gsm);

            Assert.Equal(new[] { Color.DodgerBlue, Color.LimeGreen, Color.Orange, Color.Yellow, Color.Red, Color.Blue, Color.Orange,
                Color.LightCoral, Color.DarkTurquoise, Color.DimGray, Color.Chocolate, Color.Fuchsia, Color.Empty },
                Grid(f).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[8].Style.BackColor));
            // Row 6, "Annulé le", also gets white text on its orange background.
            Assert.Equal(Color.White, Grid(f).Rows[6].Cells[8].Style.ForeColor);
        }

        [Fact]
        public void NoSelectionOrEmptyFieldOnlyWarns()
        {
            LibGSM gsm = Open("t_commandes_aurelia", "t_archive");
            Add(gsm, "E1", P);
            _MAIN_FORM f = Form(gsm);
            Grid(f).ClearSelection();

            // With no row selected and textBoxUrl empty, each handler only warns; gather asks for
            // at least two lines.
            Assert.Equal(new[] { "Vous devez sélectionner au moins une ligne", "Sélectionner au moins une ligne", "Au moins deux lignes", "Vous devez remplir le champ" },
                Run(() => { Click(f, "buttonCancelCmd_Click"); Click(f, "buttoSplitCmd_Click"); Click(f, "buttonGather_Click"); Click(f, "buttonPrint_Click"); }));
            // None of these handlers changed the line.
            Assert.Equal(L("E1", P), Read(gsm, "SELECT ref_commande, statut FROM t_commandes_aurelia"));
        }
    }
}
