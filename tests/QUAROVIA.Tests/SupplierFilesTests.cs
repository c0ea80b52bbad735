/*
 * Drives the supplier workflows of _MAIN_FORM and F_RecepSupplier against the test database:
 * refreshing article files from the servers, importing delivery notes in each supplier layout,
 * scanning received articles, moving lines to another day and importing carrier exports. Each test
 * empties its tables through TestDb.Open and seeds rows with the TestDb helpers. It then builds a
 * form with NewForm, so the form uses that connection and today's SQL date, and calls handlers by
 * name through Click. Handlers that open dialogs are called inside Run, which is given the files
 * the test supplies. Input files come from WriteFile, which writes a uniquely named temp file
 * whose format follows the extension.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GsmLib;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using SoltiLib;
using Xunit;
using static QUAROVIA.Tests.TestDb;
using static QUAROVIA.Tests.Ui;

namespace QUAROVIA.Tests
{
    /// <summary>Supplier files: downloads from the servers of scripts/servers.sh, delivery notes, reception scans, carrier exports.</summary>
    public class SupplierFilesTests
    {
        [Fact]
        public void EachDownloadLandsItsFile()
        {
            // Reopens GSM.ini so that a configuration opened by an earlier test, such as the
            // temporary AUTO file below, does not carry over.
            CConfig.Open("GSM.ini");
            string[] files = { "ARTICLE_PRASCO.csv", "ARTICLE_PRASCO_ROME.csv", "ARTICLE_ISAM.csv", "VAN_WEZEL.txt" };
            // served[i] is the stub that files[i] must equal for i from 0 to 2; VAN_WEZEL.txt is
            // compared with its own stub at the end.
            string[] served = { "Inventory.csv", "Inventory_ROMA.csv", "stato-articoli.csv" };
            // An older, longer copy is replaced by the file served.
            foreach (string f in files) File.WriteAllText(f, new string('x', 20000));
            // Built without NewForm, because downloads need no database connection.
            _MAIN_FORM form = new _MAIN_FORM();

            form.GetLastApiPrascoFile();
            // Only the start of the first file is checked here; the byte comparison after the next
            // call covers both of the first two files.
            Assert.StartsWith("Codice;Descrizione", File.ReadAllText(files[0]));
            form.GetLastApiPrascoFileRome();
            for (int i = 0; i < 2; i++) Assert.Equal(File.ReadAllBytes("../../../../../stubs/servers/" + served[i]), File.ReadAllBytes(files[i]));
            // Refills every target with 20000 filler bytes, so the comparison below shows that the
            // Maj* calls overwrite the files rather than keep the previous step's copies.
            foreach (string f in files) File.WriteAllText(f, new string('x', 20000));
            Other.MajPRASCO();
            Other.MajPRASCO_ROME();
            Other.MajISAM();
            for (int i = 0; i < 3; i++) Assert.Equal(File.ReadAllBytes("../../../../../stubs/servers/" + served[i]), File.ReadAllBytes(files[i]));
            form.GetLastFileApiVanWezel();
            Assert.Equal(File.ReadAllBytes("../../../../../stubs/servers/w6s10abc.txt"), File.ReadAllBytes(files[3]));
        }

        /// <summary>
        /// Columns: handler name, first header cell (null means the layout has no header row),
        /// zero-based column indexes of code, designation and quantity, the supplier stored in
        /// fournisseur, and the file extension.
        /// </summary>
        [Theory]
        [InlineData("buttonPoliplast_Click", "Codice", 0, 1, 2, "POLIPLAST", ".xls")]
        [InlineData("buttonPRASCO_Click", "Nome", 4, 5, 8, "PRASCO", ".xlsx")]
        [InlineData("buttonRicam_Click", "QUANTITA", 7, 6, 1, "RICAM", ".csv")]
        [InlineData("buttonDra_Click", "TXTNURIGA", 3, 4, 5, "DRA", ".xls")]
        [InlineData("buttonEurostamp_Click", "Codice", 1, 2, 3, "EUROSTAMP", ".xlsx")]
        [InlineData("buttonISAM_Click", null, 8, 10, 12, "ISAM", ".csv")]
        [InlineData("buttonImportMelchioniRecepSupplier_Click", "DDT", 3, 2, 4, "MELCHIONI", ".xls")]
        public void EachDeliveryNoteLayoutIsImported(string handler, string header, int code, int desi, int qty, string supplier, string ext)
        {
            LibGSM gsm = Open("t_recep_supplier", "t_import");
            // Rows are 13 cells wide so every index up to 12 fits, as used by the ISAM case; unset
            // cells stay null, and WriteFile leaves them empty.
            string[] head = new string[13], row = new string[13], skipped = new string[13];
            head[0] = header ?? "Descrizione";
            // The leading apostrophe is written into the code, and the assertion below expects it
            // gone from the stored code.
            row[code] = "'" + supplier + "-1"; row[desi] = "Pièce " + supplier; row[qty] = "3";
            // A row whose code is "'." carries quantity 9 and must not be imported; the single
            // imported row below shows that it was skipped.
            skipped[code] = "'."; skipped[qty] = "9";
            // With a header the sheet is header, data row, blank row, skipped row; headerless
            // layouts get only the data row and the skipped row.
            string path = WriteFile(supplier + ext, header == null ? new[] { row, skipped } : new[] { head, row, new string[13], skipped });
            _MAIN_FORM form = NewForm(gsm);

            Run(() => Click(form, handler), files: path);

            // Read flattens every row, so this six-item list also proves that exactly one row was
            // inserted; the trailing 1 is Dates = CURDATE(), meaning the row is dated today.
            Assert.Equal(new List<object> { supplier + "-1", "Pièce " + supplier, 3, 3, supplier, 1 }, Read(gsm, "SELECT code, designation, quantite, quantiteInitiale, fournisseur, Dates = CURDATE() FROM t_recep_supplier"));
            // The count label shows the quantity imported, 3, not the number of rows.
            Assert.Equal("3", Control<Label>(form, "labelCount").Text);
            // Opening the shared CSV file with FileShare.None throws if the import still holds it,
            // so this checks that the file was released.
            File.Open(CExcelDoc.m_CSV_FILE, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
        }

        [Fact]
        public void ADeliveryNoteThatCouldNotBeReadIsImportedWhenChosenAgain()
        {
            LibGSM gsm = Open("t_recep_supplier", "t_import");
            string path = WriteFile("BL.xls", new[] { new[] { "Codice", "Descrizione", "Qta" }, new[] { "SUP-1", "Pastiglie", "2" } });
            byte[] whole = File.ReadAllBytes(path);
            // Keeps only the first 1024 bytes of the workbook, so the first import gets a file it
            // cannot read.
            File.WriteAllBytes(path, whole.Take(1024).ToArray());
            _MAIN_FORM form = NewForm(gsm);
            Run(() => Click(form, "buttonPoliplast_Click"), files: path);
            File.WriteAllBytes(path, whole);

            // After the file is restored, the second click's result from Run, minus its first
            // entry, must be only the completion message.
            Assert.Equal(new List<string> { "Import terminé" }, Run(() => Click(form, "buttonPoliplast_Click"), files: path).Skip(1).ToList());
            // One row with quantity 2: the failed attempt left nothing behind.
            Assert.Equal(new List<object> { "SUP-1", 2 }, Read(gsm, "SELECT code, quantite FROM t_recep_supplier"));
        }

        [Fact]
        public void AReceivedScanDecrementsItsLineAndWithAutoReservesTheOrderedLine()
        {
            LibGSM gsm = Open("t_recep_supplier", "t_import", "t_produits", "t_commandes_aurelia");
            AddProduct(gsm, "3760000000017", "SUP-1", "PA 12", "PRASCO", 0);
            // AddOrderLine always inserts quantite_commandee = 0, so the update below marks this
            // line as awaiting one ordered unit.
            int line = AddOrderLine(gsm, "6001", "PA 12", 1, "Commandée le 01/01/2026");
            int sent = AddOrderLine(gsm, "6001", "FL 300", 1, "Envoyé le 01/01/2026");
            Sql(gsm, "UPDATE t_commandes_aurelia SET quantite_commandee = 1 WHERE ID = @p0", line);
            string path = WriteFile("BL.csv", new[] { new[] { "Codice", "Descrizione", "Qta" }, new[] { "SUP-1", "Pastiglie", "2" } });
            _MAIN_FORM form = NewForm(gsm);
            // The same note is imported twice, yet the reads below find one row with
            // quantiteInitiale 2, so a repeated import neither duplicates nor adds to it.
            Run(() => { Click(form, "buttonPoliplast_Click"); Click(form, "buttonPoliplast_Click"); }, files: new[] { path, path });
            string ini = Path.GetTempFileName();
            // AUTO=1 in the AURELIA section turns on the auto-reservation path for this scan only;
            // the finally block restores GSM.ini even if the scan throws.
            File.WriteAllText(ini, "[AURELIA]\nAUTO=1\n");
            CConfig.Open(ini);
            try
            {
                Click(form, "button2_Click");
                Control<TextBox>(form, "textBoxEAN").Text = "3760000000017";
                // The Enter key ('\r') is what submits the scanned EAN.
                Click(form, "textBoxEAN_KeyPress", new KeyPressEventArgs('\r'));
            }
            finally { CConfig.Open("GSM.ini"); }
            Click(form, "buttonNbrOfScan_Click");
            Assert.Equal("1 scan effectués", Control<Label>(form, "labelNbrOfScan").Text);

            gsm.Open();
            // Traced values: the delivery line goes from 2 to 1 while quantiteInitiale stays 2,
            // the product stock goes from 0 to 1, and the ordered line moves its unit from
            // quantite_commandee (1 to 0) to quantite_reservee (0 to 1).
            Assert.Equal(new List<object> { 1, 2 }, gsm.ExecuteReader("SELECT quantite, quantiteInitiale FROM t_recep_supplier"));
            Assert.Equal(1, gsm.GetValue("SELECT Quantite FROM t_produits"));
            Assert.Equal(new List<object> { 0, 1 }, gsm.ExecuteReader("SELECT quantite_commandee, quantite_reservee FROM t_commandes_aurelia WHERE ID = @p0", line));
            // The line already sent does not keep the other from being complete, and keeps its status.
            Assert.StartsWith("Complet", (string)gsm.GetValue("SELECT statut FROM t_commandes_aurelia WHERE ID = " + line));
            Assert.Equal("Envoyé le 01/01/2026", gsm.GetValue("SELECT statut FROM t_commandes_aurelia WHERE ID = " + sent));
            gsm.Close();
            Assert.Equal("1", Control<Label>(form, "labelCount").Text);
        }

        [Fact]
        public void StandaloneReceptionScansAndWritesTheEndOfReceptionRecap()
        {
            LibGSM gsm = Open("t_recep_supplier", "t_produits");
            AddProduct(gsm, "3760000000024", "SUP-2", "FL 300", "RICAM", 0);
            // Seeds two lines of quantities 2 and 1; only SUP-2 has a product with an EAN that can
            // be scanned.
            Sql(gsm, "INSERT INTO t_recep_supplier (Dates, code, designation, quantite, fournisseur, quantiteInitiale) VALUES (CURDATE(), 'SUP-2', 'Filtre', 2, 'RICAM', 2), (CURDATE(), 'SUP-9', 'Joint', 1, 'RICAM', 1)");
            F_RecepSupplier f = new F_RecepSupplier();
            f.Set(gsm);
            f.LoadData("SELECT * FROM t_recep_supplier WHERE quantite > 0");
            // The first EAN matches SUP-2; the all-zero one matches no product and must be
            // reported as nonexistent.
            foreach (string code in new[] { "3760000000024", "0000000000000" })
            {
                Control<TextBox>(f, "textBoxEAN").Text = code;
                Click(f, "textBoxEAN_KeyPress", new KeyPressEventArgs('\r'));
            }
            // 2 is the remaining quantity, 1 left on SUP-2 plus 1 on SUP-9.
            Assert.Equal("2", Control<Label>(f, "labelCount").Text);
            Run(() => Click(f, "buttonFinishRecep_Click"));

            // The recap file name uses an unpadded month and day, so for example day 5 of month 3
            // gives RECAP_RECEP_<year>_3_5.txt.
            DateTime d = DateTime.Now;
            Assert.Equal("Référence réceptionnées :|SUP-2 : 1|============|Référence Inexistante :|0000000000000|============|Référence en plus :|============|Référence manquante :|SUP-2 : 1|SUP-9 : 1",
                string.Join("|", File.ReadAllLines("RECAP_RECEP_" + d.Year + "_" + d.Month + "_" + d.Day + ".txt")));
        }

        [Fact]
        public void ScanToPrintAStockLabelAlsoReceivesTheArticle()
        {
            LibGSM gsm = Open("t_recep_supplier", "t_produits");
            // A ticks-based EAN of at most 13 characters differs on each run, so the printed-label
            // search below matches only this run's label.
            string ean = "37" + DateTime.Now.Ticks % 100000000000;
            AddProduct(gsm, ean, "SUP-3", "GO 40", "DRA", 0);
            Sql(gsm, "INSERT INTO t_recep_supplier (Dates, code, designation, quantite, fournisseur, quantiteInitiale) VALUES (CURDATE(), 'SUP-3', 'Pompe', 2, 'DRA', 2)");
            _MAIN_FORM form = NewForm(gsm);
            DateTime start = DateTime.Now.AddSeconds(-2);
            Control<TextBox>(form, "textBoxScanRefPrintLabel").Text = ean;
            Run(() => Click(form, "textBoxScanRefPrintLabel_KeyPress", new KeyPressEventArgs('\r')));

            // Printing the stock label also received one unit, taking the line from 2 to 1.
            Assert.Equal(1, Value(gsm, "SELECT quantite FROM t_recep_supplier"));
            Assert.Contains(Printed(start, t => t.Any(x => x.Contains(ean))), x => x.Contains("GO 40") && x.Contains(ean) && x.Contains("SUP-3"));
        }

        [Fact]
        public void ALineReportedToAnotherDayIsCountedInThatDaysArchive()
        {
            LibGSM gsm = Open("t_recep_supplier");
            Sql(gsm, "INSERT INTO t_recep_supplier (Dates, code, designation, quantite, fournisseur, quantiteInitiale) VALUES (CURDATE(), 'SUP-2', 'Candela', 4, 'RICAM', 5)");
            _MAIN_FORM form = NewForm(gsm);
            DataGridView grid = Control<DataGridView>(form, "dataGridViewRecep");
            DateTimePicker newDate = Control<DateTimePicker>(form, "dateTimePickerNewDateTomorrow");
            DateTimePicker archive = Control<DateTimePicker>(form, "dateTimePickerRecepArchive");
            // The new date and the archive view share one day, two days ahead, so the moved line
            // must appear in that day's archive.
            newDate.Value = archive.Value = DateTime.Today.AddDays(2);
            Click(form, "buttonRefreshDGVRecepSupplier_Click");
            grid.Rows[0].Selected = true;

            // Moving the selected line removes it from today's grid.
            Click(form, "buttonReportTomorow_Click");
            Assert.Equal(0, grid.Rows.Count);
            Click(form, "buttonSeeRecepArchive_Click");

            Assert.Equal("SUP-2", grid.Rows[0].Cells[2].Value);
            // The archive count is the remaining quantity 4, not quantiteInitiale 5.
            Assert.Equal("4", Control<Label>(form, "labelCount").Text);
        }

        [Fact]
        public void ACarrierExportMarksItsOrdersSentAndArchivesThem()
        {
            LibGSM gsm = Open("t_commandes_aurelia", "t_archive", "t_historique", "t_expediteur");
            AddOrderLine(gsm, "7001", "PA 12", 1, "Etiqueté le 01/01/2026");
            AddOrderLine(gsm, "7002", "FL 300", 1, "Etiqueté le 01/01/2026");
            // A .txt file, so WriteFile joins cells with tabs; a header row is followed by one
            // order reference and tracking number per line.
            string path = WriteFile("FRANCEEXPRESSEXPORT.txt", new[] { new[] { "Référence", "Numéro" }, new[] { "7001", "FE0001" }, new[] { "7002", "FE0002" } });
            _MAIN_FORM form = NewForm(gsm);

            Run(() => Click(form, "buttonImportExpediteur_Click"), files: path);

            gsm.Open();
            // Both order lines leave t_commandes_aurelia and move to t_archive, each with its
            // tracking number and a status of sent today.
            Assert.Equal(0L, gsm.GetValue("SELECT COUNT(*) FROM t_commandes_aurelia"));
            Assert.Equal(new List<object> { "7001", "FE0001", 1, "7002", "FE0002", 1 },
                gsm.ExecuteReader("SELECT ref_commande, suivi, statut = CONCAT('Envoyé le ', DATE_FORMAT(CURDATE(), '%d/%m/%Y')) FROM t_archive ORDER BY ref_commande"));
            Assert.Equal(2L, gsm.GetValue("SELECT COUNT(*) FROM t_historique WHERE content LIKE 'Envoyé le%'"));
            // A single t_expediteur row for today counts both orders under the carrier's code.
            Assert.Equal(new List<object> { 1, 2, "FRANCE_EXPRESS" }, gsm.ExecuteReader("SELECT dates = CURDATE(), nbr, transporteur FROM t_expediteur"));
            gsm.Close();
            // The file read is closed; a cancelled dialog imports nothing.
            File.Open(CExcelDoc.m_CSV_FILE, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
            // Cancelling the file dialog must add no second t_expediteur row.
            Run(() => Click(form, "buttonImportExpediteur_Click"), act: m => { m.DialogResult = DialogResult.Cancel; m.Close(); });
            Assert.Equal(1L, Value(gsm, "SELECT COUNT(*) FROM t_expediteur"));
        }

        static _MAIN_FORM NewForm(LibGSM gsm)
        {
            _MAIN_FORM form = new _MAIN_FORM();
            form.m_GSM = gsm;
            // Keeps only the part of the SQL-formatted timestamp before the first space, which is
            // the date.
            form.sqlDateOfDay = Tools.DateTimeSharpToSQLMy(DateTime.Now).Split(' ')[0];
            return form;
        }

        // Writes rows as a .csv (cells joined by ';'), a .txt (by tabs), or an .xls/.xlsx sheet.
        static string WriteFile(string name, string[][] rows)
        {
            // An eight-character GUID prefix keeps each written file unique while keeping the
            // given name at the end, so the extension checks here and in the importers still
            // match.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N").Substring(0, 8) + name);
            if (name.EndsWith(".csv") || name.EndsWith(".txt"))
            {
                File.WriteAllLines(path, Array.ConvertAll(rows, r => string.Join(name.EndsWith(".txt") ? "\t" : ";", r)));
                return path;
            }
            // .xls gets an HSSF workbook; anything else, including .xlsx, which does not end in
            // ".xls", gets XSSF.
            IWorkbook wb = name.EndsWith(".xls") ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            ISheet sheet = wb.CreateSheet("BL");
            // Null cells are skipped and leave gaps. Integer text such as "3" is stored as a
            // numeric cell, while anything else, such as "'.", stays text.
            for (int r = 0; r < rows.Length; r++)
                for (int c = 0; c < rows[r].Length; c++)
                    if (rows[r][c] == null) continue;
                    else if (int.TryParse(rows[r][c], out int n)) sheet.CreateRow0(r).CreateCell(c).SetCellValue(n);
                    else sheet.CreateRow0(r).CreateCell(c).SetCellValue(rows[r][c]);
            using (FileStream fs = File.Create(path)) wb.Write(fs);
            return path;
        }
    }

    static class SheetExtensions
    {
        /// <summary>
        /// Reuses a row that already exists, so cells written earlier in the same row are kept.
        /// </summary>
        public static IRow CreateRow0(this ISheet sheet, int r) => sheet.GetRow(r) ?? sheet.CreateRow(r);
    }
}
