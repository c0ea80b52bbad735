/*
 * Imports shop orders from the JSON store written by WriteStore into the order, history and client
 * tables. The tests go through the tools tab, the import window and the import call itself, and
 * they read the label receiver details from the same store. StoredOrder reads the store back so a
 * test can see the progress state the import wrote. The date-range test covers line merging,
 * skipped orders and orders already present in the order or archive tables. The automatic-mode
 * test swaps the configuration file and must restore it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GsmLib;
using Newtonsoft.Json.Linq;
using Xunit;
using static QUAROVIA.Tests.TestDb;
using static QUAROVIA.Tests.Ui;

namespace QUAROVIA.Tests
{
    /// <summary>The shop order imports (tools tab and import window) and the label address.</summary>
    public class ShopOrdersTests
    {
        static JObject StoredOrder(int oxId)
        {
            // Parses the whole store on each call and returns the order with that OxId, or null
            // when there is none.
            foreach (JObject o in JArray.Parse(File.ReadAllText(StorePath)))
                if ((int)o["OxId"] == oxId) return o;
            return null;
        }

        [Fact]
        public void DateRangeImportBringsPaidOrdersMergedByArticleCodeAndSkipsTheOthers()
        {
            LibGSM gsm = Open("t_commandes_aurelia", "t_archive", "t_historique", "t_clients");
            // A fixed day keeps the import range independent of when the test runs.
            DateTime day = new DateTime(2026, 11, 20, 10, 0, 0);
            // Items come as name and quantity pairs. "PA 12 rouge" 2 and "PA 12 bleu" 3 must merge
            // into one PA 12 line of 5, and " FL 300 x", despite its leading space, becomes FL
            // 300. Order 7102 is built with 10 instead of 40 and must be skipped.
            WriteStore(Order(7101, 40, day, "PA 12 rouge", 2, "PA 12 bleu", 3, " FL 300 x", 1),
                       Order(7102, 10, day, "GO 5 z", 1),
                       Order(7103, 40, day, "CS 1 a", 1),
                       Order(7104, 40, day, "CS 1 a", 1),
                       Order(7105, 40, day, "CS 1 a", 1));
            // 7103 is already an order, so the import must not add a second line for it.
            AddOrderLine(gsm, "7103", "CS 1", 1, "Envoyé le 20/11/2026");
            // 17104 contains 7104 but is another order, so 7104 is still imported.
            AddOrderLine(gsm, "17104", "CS 1", 1, "Envoyé le 20/11/2026");
            // The archived 7105#1 is a split of 7105, so 7105 counts as already handled.
            Sql(gsm, "INSERT INTO t_archive (ID, ref_commande, commande_items, statut) VALUES (1, '7105#1', 'CS 1', 'Envoyé le 20/11/2026')");

            _MAIN_FORM form = new _MAIN_FORM();
            form.m_GSM = gsm;
            // The range covers the one day, from midnight to 23:00.
            Control<DateTimePicker>(form, "dateTimePickerOxatisStart").Value = day.Date;
            Control<DateTimePicker>(form, "dateTimePickerOxatisEnd").Value = day.Date;
            Control<DateTimePicker>(form, "dateTimePickerOxatisTimeStart").Value = day.Date;
            Control<DateTimePicker>(form, "dateTimePickerOxatisTimeEnd").Value = day.Date.AddHours(23);
            Run(() => Click(form, "buttontestImportOxatis_Click"));

            gsm.Open();
            List<object> lines = gsm.ExecuteReader("SELECT commande_items, quantite_livrable, statut FROM t_commandes_aurelia WHERE ref_commande = '7101' ORDER BY commande_items");
            Assert.Equal(new List<object> { "FL 300", 1, "Importé le " + DateTime.Now.ToShortDateString(), "PA 12", 5, "Importé le " + DateTime.Now.ToShortDateString() }, lines);
            // One history row is written per imported line.
            Assert.Equal(2L, gsm.GetValue("SELECT COUNT(*) FROM t_historique WHERE ref_commande = '7101'"));
            Assert.Equal("Martin", gsm.GetValue("SELECT Nom FROM t_clients WHERE Mail = 'client7101@example.org'"));
            Assert.Null(gsm.GetValue("SELECT ID FROM t_commandes_aurelia WHERE ref_commande = '7102'"));
            Assert.Equal(1L, gsm.GetValue("SELECT COUNT(*) FROM t_commandes_aurelia WHERE ref_commande = '7103'"));
            // A reference inside a longer one is another order; a split one is the same order.
            Assert.Equal(1L, gsm.GetValue("SELECT COUNT(*) FROM t_commandes_aurelia WHERE ref_commande = '7104'"));
            Assert.Equal(0L, gsm.GetValue("SELECT COUNT(*) FROM t_commandes_aurelia WHERE ref_commande = '7105'"));
            gsm.Close();
            // The imported order's store entry moves to the valid-order state, while the skipped
            // 7102 stays at 0.
            Assert.Equal(API_Oxatis.m_ProgressStateCommandeValide, (int)StoredOrder(7101)["ProgressStateID"]);
            Assert.Equal(0, (int)StoredOrder(7102)["ProgressStateID"]);
        }

        [Fact]
        public void InAutomaticModeEachImportedLineIsReservedFromStock()
        {
            LibGSM gsm = Open("t_commandes_aurelia", "t_archive", "t_historique", "t_clients", "t_produits");
            AddProduct(gsm, "3700000000017", "SUP-1", "FP 9", "PRASCO", 10);
            WriteStore(Order(7401, 40, DateTime.Now.AddHours(-1), "FP 9 vert", 2));
            // A copy of the configuration file with AUTO switched on is loaded for this test only.
            File.WriteAllText("GSM_AUTO.ini", File.ReadAllText("GSM.ini").Replace("AUTO=0", "AUTO=1"));
            SoltiLib.CConfig.Open("GSM_AUTO.ini");
            Commande.m_GSM = gsm;
            try
            {
                Run(() => { API_Oxatis.Set(gsm); API_Oxatis.ImportOrderFromOxatis(DateTime.Now.AddDays(-1), DateTime.Now, null); });
            }
            finally
            {
                // The normal configuration is restored even when the import throws.
                SoltiLib.CConfig.Open("GSM.ini");
            }
            // The 2 ordered pieces are reserved from the 10 in stock, and the line is marked
            // STOCK.
            Assert.Equal(new List<object> { 2, "STOCK" }, Read(gsm, "SELECT quantite_reservee, commentaire FROM t_commandes_aurelia WHERE ref_commande = '7401'"));
        }

        [Fact]
        public void ImportWindowImportsTheLastFourteenDaysAndAnEmptyRangeSaysSo()
        {
            LibGSM gsm = Open("t_commandes_aurelia", "t_archive", "t_historique", "t_clients");
            WriteStore(Order(7201, 40, DateTime.Now.AddDays(-2), "SR 4 a", 1), Order(7202, 40, DateTime.Now.AddDays(-20), "SR 4 a", 1));

            F_API_Oxatis f = new F_API_Oxatis();
            f.Set(gsm);
            try
            {
                // Showing the window runs the import and leaves timer1 running.
                Run(f.Show);
                Assert.True(Control<Timer>(f, "timer1").Enabled);
            }
            finally { f.Close(); }

            // Only the order from two days ago falls within fourteen days. The one from twenty
            // days ago stays out.
            Assert.Equal(new List<object> { "7201" }, Read(gsm, "SELECT ref_commande FROM t_commandes_aurelia"));

            // A range with no orders reports it in a message.
            List<string> shown = Run(() => API_Oxatis.ImportOrderFromOxatis(DateTime.Now.AddYears(-5), DateTime.Now.AddYears(-4), null));
            Assert.Contains(shown, s => s.Contains("Aucune commande"));
        }

        [Fact]
        public void LabelAddressFallsBackToBillingNamesAndMobilePhone()
        {
            JObject order = Order(7301, 40, DateTime.Now, "PA 1 a", 1);
            JObject withShipping = Order(7302, 40, DateTime.Now, "PA 1 a", 1);
            withShipping["ShippingFirstName"] = "Paul";
            withShipping["ShippingLastName"] = "Durand";
            withShipping["ShippingPhone"] = "0400000000";
            WriteStore(order, withShipping);

            // Without shipping fields the receiver name and phone come from the billing name and
            // the mobile number.
            CInfoLabel billing = API_Oxatis.GetInfoForLabel("7301");
            Assert.Equal("Martin Anne", billing.receiverAdressName);
            Assert.Equal("0600000000", billing.receiverAdressPhoneNumber);
            CInfoLabel shipping = API_Oxatis.GetInfoForLabel("7302");
            // With shipping fields the name is built as last name then first name.
            Assert.Equal("Durand Paul", shipping.receiverAdressName);
            Assert.Equal("0400000000", shipping.receiverAdressPhoneNumber);
        }
    }
}
