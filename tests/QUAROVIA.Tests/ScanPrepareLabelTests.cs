/*
 * Calls the static code behind the scan, prepare and labelled tabs directly with bare controls, so
 * no form is built. Each test opens only the tables that method touches. Each then checks the
 * method's effect on its boxes and labels and on the order and history tables.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GsmLib;
using Xunit;

namespace QUAROVIA.Tests
{
    /// <summary>The scan, prepare and labelled tabs, through the code their text boxes call.</summary>
    public class ScanPrepareLabelTests
    {
        [Fact]
        public void ScanShowsTheArticleCodeAndSupplierOfAKnownBarcodeAndInconnuOtherwise()
        {
            // A fresh product table holding a single product of four pieces.
            LibGSM gsm = TestDb.Open("t_produits");
            TestDb.AddProduct(gsm, "3760001112223", "SUP-77", "PA 12", "PRASCO", 4);
            TextBox box = new TextBox();
            Label code = new Label(), supplier = new Label();

            box.Text = "3760001112223";
            // A known barcode fills both labels and clears the box for the next scan.
            Scan.ScanKeyPress(gsm, box, code, supplier);
            Assert.Equal("Code aurelia : PA 12", code.Text);
            Assert.Equal("Fournisseur : PRASCO", supplier.Text);
            Assert.Equal("", box.Text);

            box.Text = "0000000000000";
            // An unknown barcode shows Inconnu in both labels.
            Scan.ScanKeyPress(gsm, box, code, supplier);
            Assert.Equal("Code aurelia : Inconnu", code.Text);
            Assert.Equal("Fournisseur : Inconnu", supplier.Text);
        }

        [Fact]
        public void PrepareSetsTheStatusOfEveryLineOfTheOrderAndWritesTheirHistory()
        {
            LibGSM gsm = TestDb.Open("t_commandes_aurelia", "t_historique");
            int id1 = TestDb.AddOrderLine(gsm, "5001", "PA 12", 1, "Prêt le 01/01/2026");
            int id2 = TestDb.AddOrderLine(gsm, "5001", "FL 300", 2, "Prêt le 01/01/2026");
            // A line of another order with the same status shows that only the lines of the typed
            // reference change.
            TestDb.AddOrderLine(gsm, "5002", "FL 300", 2, "Prêt le 01/01/2026");
            TextBox box = new TextBox { Text = "5001" };
            Label result = new Label();

            Preparation.PrepareKeyPress(gsm, box, result);

            Assert.Equal("5001 en préparation", result.Text);
            Assert.Equal("", box.Text);
            gsm.Open();
            // Both lines of 5001 are now in preparation.
            Assert.Equal(2L, gsm.GetValue("SELECT COUNT(*) FROM t_commandes_aurelia WHERE statut LIKE 'Colis en préparation%'"));
            Assert.StartsWith("Prêt le", (string)gsm.GetValue("SELECT statut FROM t_commandes_aurelia WHERE ref_commande = '5002'"));
            // Sorting by id_cmd lines the history rows up with id1 and id2: one row per order
            // line, each carrying the line's id.
            List<object> history = gsm.ExecuteReader("SELECT id_cmd, ref_commande FROM t_historique WHERE content LIKE 'Colis en préparation%' ORDER BY id_cmd");
            gsm.Close();
            Assert.Equal(new List<object> { id1, "5001", id2, "5001" }, history);
        }

        [Fact]
        public void LabelledSetsTheStatusAndWritesOneHistoryRowPerLine()
        {
            LibGSM gsm = TestDb.Open("t_commandes_aurelia", "t_historique");
            // The reference holds a single quote, which has to reach SQL intact. The check below
            // doubles it inside its literal.
            int id = TestDb.AddOrderLine(gsm, "O'7001", "PA 12", 1, "Colis embalé le 01/01/2026");
            TextBox box = new TextBox { Text = "O'7001" };
            Label result = new Label();

            Etiquettage.SetStatutEtiquettage(gsm, box, result);

            Assert.Equal("O'7001 étiqueté", result.Text);
            gsm.Open();
            Assert.StartsWith("Etiqueté le ", (string)gsm.GetValue("SELECT statut FROM t_commandes_aurelia WHERE ID = " + id));
            // The history row points back to the line through its id.
            Assert.Equal(id, gsm.GetValue("SELECT id_cmd FROM t_historique WHERE ref_commande = 'O''7001' AND content LIKE 'Etiqueté le%'"));
            gsm.Close();
        }
    }
}
