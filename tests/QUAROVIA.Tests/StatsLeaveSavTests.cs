/*
 * Drives the statistics window, the leave planning code, the review counters and the after-sales
 * call code against seeded tables. Each test inserts its own rows and then reads grids, labels and
 * tables back. Most checks rest on small sums of those rows and on exact date bounds.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GsmLib;
using Xunit;
using static QUAROVIA.Tests.TestDb;
using static QUAROVIA.Tests.Ui;

namespace QUAROVIA.Tests
{
    /// <summary>Statistics window, leave planning, reviews and after-sales calls.</summary>
    public class StatsLeaveSavTests
    {
        /// <summary>
        /// Returns a cell's value as text, or null when the cell holds no value.
        /// </summary>
        static string Cell(DataGridView g, int row, int col) => g.Rows[row].Cells[col].Value?.ToString();

        [Fact]
        public void StatsViewsShowTheFiguresOfTheDatabase()
        {
            LibGSM gsm = Open("t_power_bi_1", "t_power_bi_2", "t_power_bi_3", "t_article_aurelia", "t_expediteur", "t_clients", "t_produits");
            // February totals 100.5 + 10 = 110.5, and March gets 7.
            Sql(gsm, "INSERT INTO t_power_bi_1 (Dates, CA) VALUES ('2024-02-29', 100.5), ('2024-02-01', 10), ('2024-03-01', 7)");
            Sql(gsm, "INSERT INTO t_power_bi_2 (client, montant, dates) VALUES ('b@x.fr', 20, '2024-05-02'), ('a@x.fr', 50, '2024-05-03'), ('b@x.fr', 5.5, '2024-05-04')");
            Sql(gsm, "INSERT INTO t_power_bi_3 (fournisseur, ref_oxatis, montant, dates) VALUES ('PRASCO', 'A1', 100, '2024-06-10'), ('PRASCO', 'A1', 50, '2024-06-11'), ('ISAM', 'B1', 35, '2024-06-11')");
            Sql(gsm, "INSERT INTO t_article_aurelia (Dates, Reference, Quantite, price) VALUES ('2024-06-10', 'A1', 1, 19.9), ('2024-06-11', 'A1', 1, 19.9), ('2024-06-12', 'A1', 1, 19.9)");
            Sql(gsm, "INSERT INTO t_expediteur (dates, nbr, transporteur) VALUES ('2024-06-10', 12, 'FRANCE_EXPRESS'), ('2024-06-11', 7, 'FRANCE_EXPRESS'), ('2024-06-11', 4, 'DPD')");
            Sql(gsm, "INSERT INTO t_produits (Reference, Fournisseur) VALUES ('A1', 'PRASCO')");
            F_Stats frm = new F_Stats();
            frm.Set(gsm);
            frm.Show();
            try
            {
                // Both labels show the earliest date of their table.
                Assert.Equal("1er enregistrement : 01/02/2024", Control<Label>(frm, "labelFirstDateCA").Text);
                Assert.Equal("1er enregistrement : 02/05/2024", Control<Label>(frm, "labelFirstDateClients").Text);

                Control<ComboBox>(frm, "comboBoxYearCA").Text = "2024";
                Click(frm, "buttonDisplayCA_Click");
                DataGridView ca = Control<DataGridView>(frm, "dataGridViewCA");
                // Row 0 has one column per month: January 0, February 110.50, March 7.00.
                Assert.Equal(new[] { "0", "110.50", "7.00" }, new[] { Cell(ca, 0, 0), Cell(ca, 0, 1), Cell(ca, 0, 2) });
                // Chart point 1 is February, with the same 110.5.
                Assert.Equal(110.5, Control<System.Windows.Forms.DataVisualization.Charting.Chart>(frm, "chart1").Series[0].Points[1].YValue);

                // Appending a client to the grid before anything is shown starts the grid.
                Control<ComboBox>(frm, "comboBoxMailClient").Text = "a@x.fr";
                Click(frm, "buttonDisplayMultipleClient_Click");
                // Column 2 of the client's row counts that client's single order.
                Assert.Equal(new[] { "a@x.fr", "1" }, new[] { Cell(Control<DataGridView>(frm, "dataGridViewClient"), 0, 0), Cell(Control<DataGridView>(frm, "dataGridViewClient"), 0, 2) });

                Control<DateTimePicker>(frm, "dateTimePickerClientDebut").Value = new DateTime(2024, 5, 1);
                Control<DateTimePicker>(frm, "dateTimePickerClientFin").Value = new DateTime(2024, 5, 31);
                Click(frm, "buttonClientBiggerCommande_Click");
                DataGridView cl = Control<DataGridView>(frm, "dataGridViewClient");
                Assert.Equal(new[] { "a@x.fr", "50.00", "b@x.fr", "25.50" }, new[] { Cell(cl, 0, 0), Cell(cl, 0, 1), Cell(cl, 1, 0), Cell(cl, 1, 1) });

                // One day: that day's suppliers, not the day before.
                Control<DateTimePicker>(frm, "dateTimePickerDebutFournisseur").Value = new DateTime(2024, 6, 11);
                Control<DateTimePicker>(frm, "dateTimePickerFinFournisseur").Value = new DateTime(2024, 6, 11);
                Click(frm, "buttonDisplayFournisseur_Click");
                DataGridView su = Control<DataGridView>(frm, "dataGridViewSupplier");
                // Only the 11th counts, so PRASCO shows its 50 and not its 150. The TOTAL row is
                // 50 + 35 = 85, written without decimals.
                Assert.Equal(new[] { "PRASCO", "50.00", "ISAM", "35.00", "TOTAL", "85" }, new[] { Cell(su, 0, 0), Cell(su, 0, 1), Cell(su, 1, 0), Cell(su, 1, 1), Cell(su, 2, 0), Cell(su, 2, 1) });

                // One day of one supplier's articles: that day's rows.
                Control<ComboBox>(frm, "comboBoxNameFournisseur").Text = "PRASCO";
                Control<ComboBox>(frm, "comboBoxNbrDisplayFournisseur").Text = "5";
                Control<DateTimePicker>(frm, "dateTimePickerDebutFournisseurArticle").Value = new DateTime(2024, 6, 11);
                Control<DateTimePicker>(frm, "dateTimePickerFinFournisseurArticle").Value = new DateTime(2024, 6, 11);
                Click(frm, "buttonDisplayFournisseurArticle_Click");
                // A1 sold one piece on the 11th.
                Assert.Equal(new[] { "PRASCO", "A1", "1" }, new[] { Cell(su, 0, 0), Cell(su, 0, 1), Cell(su, 0, 2) });

                // A range ends on its last day: the 12th is left out of the 10th to the 11th.
                Control<DateTimePicker>(frm, "dateTimePickerArticleDebut").Value = new DateTime(2024, 6, 10);
                Control<DateTimePicker>(frm, "dateTimePickerArticleFin").Value = new DateTime(2024, 6, 11);
                Click(frm, "buttonDisplayArticle_Click");
                DataGridView ar = Control<DataGridView>(frm, "dataGridViewArticle");
                // Two sales of 19.9 on the 10th and 11th make 39,80, and the one on the 12th is
                // left out.
                Assert.Equal(new[] { "A1", "2", "39,80" }, new[] { Cell(ar, 0, 0), Cell(ar, 0, 1), Cell(ar, 0, 2) });

                Control<ComboBox>(frm, "comboBoxTransporteur").Text = "FRANCE_EXPRESS";
                Control<DateTimePicker>(frm, "dateTimePickerDebutTransporteur").Value = new DateTime(2024, 6, 10);
                Control<DateTimePicker>(frm, "dateTimePickerFinTransporteur").Value = new DateTime(2024, 6, 11);
                Click(frm, "buttonDisplayTransporteur_Click");
                // 12 + 7 parcels over the two days make 19, and the DPD row is ignored.
                Assert.Equal("19", Cell(Control<DataGridView>(frm, "dataGridViewTransporteur"), 0, 1));
            }
            finally { frm.Close(); }
        }

        [Fact]
        public void LeaveRequestAcrossAMonthEndColoursItsDays()
        {
            LibGSM gsm = Open("t_salaries", "t_demandes");
            TextBox name = new TextBox { Text = "Alice" };
            ListBox staff = new ListBox();
            EDT.AddSalarieClick(gsm, name, staff);
            // The same name is typed again.
            name.Text = "Alice";
            // Adding an existing employee shows one message and leaves a single item in the list.
            Assert.Single(Run(() => EDT.AddSalarieClick(gsm, name, staff)));
            Assert.Single(staff.Items);

            // STATUT 1 is what makes GetDemandeValid load this request for the grid. The request
            // runs from 30 January to 3 February, across the month end.
            Sql(gsm, "INSERT INTO t_demandes (NOM, DESCRIPTION, DEBUT, FIN, STATUT) VALUES ('Alice', 'Vacances', '2025-01-30', '2025-02-03', 1)");
            DataGridView cal = new DataGridView { AllowUserToAddRows = false }, dem = new DataGridView { AllowUserToAddRows = false };
            ComboBox year = new ComboBox();
            EDT.FillComboYear(year);
            Assert.Contains(DateTime.Now.Year.ToString(), year.Items.Cast<string>());
            year.SelectedItem = "2025";
            // Builds the 2025 calendar before the request is painted on it.
            EDT.ComboYearIndexChanged(year, cal);
            EDT.InitDGV2(dem);
            EDT.LoadDemandeValidInDGV2(dem, EDT.GetDemandeValid(gsm));
            // Clicking the request's row paints its days in the row's colour.
            EDT.DgvDemandeCellClick(cal, dem, new DataGridViewCellEventArgs(0, 0));

            Color c = dem.Rows[0].DefaultCellStyle.BackColor;
            // Splits "dd/MM" into day and month, finds that cell of the calendar and returns its
            // colour.
            Func<string, Color> colour = day => { CPoint p = EDT.FindDayInDGV(cal, int.Parse(day.Substring(0, 2)), int.Parse(day.Substring(3))); return cal.Rows[p.indexRow].Cells[p.indexCol].Style.BackColor; };
            Assert.All(new[] { "30/01", "31/01", "01/02", "02/02", "03/02" }, d => Assert.Equal(c, colour(d)));
            // The days just before and just after the request keep another colour.
            Assert.NotEqual(c, colour("29/01"));
            Assert.NotEqual(c, colour("04/02"));
        }

        [Fact]
        public void LeaveRequestDetailsAreThoseOfTheChosenRequest()
        {
            LibGSM gsm = Open("t_salaries", "t_demandes");
            // STATUT 0 shows that the details list does not depend on approval.
            Sql(gsm, "INSERT INTO t_demandes (NOM, DESCRIPTION, DEBUT, FIN, STATUT) VALUES ('Jean_Luc', 'Vacances', '2025-03-03', '2025-03-05', 0)");
            F_EDT frm = new F_EDT();
            frm.Set(gsm);
            frm.Show();
            try
            {
                ComboBox demande = Control<ComboBox>(frm, "comboBoxDemande");
                demande.Text = (string)demande.Items[0];
                Assert.Contains("Salarié : Jean_Luc\r\n\r\nDescription :\r\nVacances", Assert.Single(Run(() => Click(frm, "buttonDisplay_Click"))));
                // "Jean" is only a prefix of the stored name, so the display shows nothing.
                demande.Text = "Jean";
                Assert.Empty(Run(() => Click(frm, "buttonDisplay_Click")));
            }
            finally { frm.Close(); }
        }

        [Fact]
        public void ReviewsAreCountedAndDeleted()
        {
            LibGSM gsm = Open("t_avis_site");
            // C4 is already handled (statut 1). The open reviews are one positive and two
            // negative.
            Sql(gsm, "INSERT INTO t_avis_site (type, remarque, ref_commande, dates, statut) VALUES ('Positif', 'ok', 'C1', NOW(), 0), ('Négatif', 'ko', 'C2', NOW(), 0), ('Négatif', 'ko', 'C3', NOW(), 0), ('Négatif', 'vu', 'C4', NOW(), 1)");
            Label pos = new Label { Text = "x" }, neg = new Label();
            // The first label receives the count and the second is cleared, even when it held
            // text. With false, the open negatives are counted: C2 and C3 give 2.
            AvisSuiviCmd.CountAvis(gsm, neg, pos, false);
            Assert.Equal(("Avis négatif : 2", ""), (neg.Text, pos.Text));
            AvisSuiviCmd.CountAvis(gsm, pos, neg, true);
            Assert.Equal(("Avis positif : 1", ""), (pos.Text, neg.Text));

            using (Form host = new Form())
            {
                // With full-row selection, setting the current cell also selects its row.
                DataGridView grid = new DataGridView { SelectionMode = DataGridViewSelectionMode.FullRowSelect, AllowUserToAddRows = false };
                host.Controls.Add(grid);
                host.Show();
                // Rows are newest first: C4, C3, C2, C1.
                AvisSuiviCmd.LoadDataSuiviCmd(gsm, grid, "SELECT * FROM t_avis_site ORDER BY ID DESC");
                Assert.Equal(4, grid.Rows.Count);
                grid.CurrentCell = grid.Rows[0].Cells[1];
                // Deletes row 0, which is C4.
                AvisSuiviCmd.DeleteAvis(gsm, grid);
                // The selected row is deleted, not the one holding the current cell.
                AvisSuiviCmd.LoadDataSuiviCmd(gsm, grid, "SELECT * FROM t_avis_site ORDER BY ID DESC");
                grid.CurrentCell = grid.Rows[0].Cells[1];
                grid.ClearSelection();
                // After the reload the rows are C3, C2, C1. Row 1, C2, is selected while the
                // current cell stays on row 0.
                grid.Rows[1].Selected = true;
                AvisSuiviCmd.DeleteAvis(gsm, grid);
            }
            Assert.Null(Value(gsm, "SELECT ID FROM t_avis_site WHERE ref_commande = 'C4'"));
            // C4 and C2 are gone, leaving C3 and C1.
            Assert.Equal("C3|C1", string.Join("|", Read(gsm, "SELECT ref_commande FROM t_avis_site ORDER BY ID DESC")));
        }

        [Fact]
        public void AfterSalesCallIsRecordedOnlyForAnOrderNotHandled()
        {
            LibGSM gsm = Open("t_commandes_aurelia", "t_avis_site", "t_sav", "t_choice_sav", "t_historique", "t_interlocuteur_sav");
            // C1 is reserved with an open negative review, while C2 is sent and its review is
            // handled.
            AddOrderLine(gsm, "C1", "A1", 1, "Réservée");
            AddOrderLine(gsm, "C2", "A1", 1, "Envoyé le 01/01/2025");
            Sql(gsm, "INSERT INTO t_avis_site (type, remarque, ref_commande, dates, statut) VALUES ('Négatif', 'vu', 'C2', NOW(), 1), ('Négatif', 'ko', 'C1', NOW(), 0)");
            ComboBox question = new ComboBox(), person = new ComboBox { Text = "Marc" };
            TextBox refCmd = new TextBox(), note = new TextBox(), answer = new TextBox { Text = "Oui" };
            Panel choices = new Panel();
            Button add = new Button(), end = new Button();
            DataGridView sav = new DataGridView(), histo = new DataGridView();
            Label calls = new Label();

            question.Text = "Satisfait ?";
            // Stores the question with its answer Oui, which later becomes a choice to tick.
            ShippingBo.AddSavToBdd(gsm, question, answer);
            ShippingBo.LoadQuestionInCombo(gsm, question);
            Assert.Equal(new object[] { "Satisfait ?" }, question.Items.Cast<object>().ToArray());

            AvisSuiviCmd.ActiveControl(question, choices, add, false, end);
            foreach (string handled in new[] { "C2", "C9" })
            {
                refCmd.Text = handled;
                // A handled order (C2) and an unknown one (C9) each give one message, clear the
                // box and keep the add button disabled.
                Assert.Single(Run(() => AvisSuiviCmd.ValidRefCmd(gsm, refCmd, question, choices, add, sav, histo, end)));
                Assert.Equal(("", false), (refCmd.Text, add.Enabled));
            }
            refCmd.Text = "C1";
            AvisSuiviCmd.ValidRefCmd(gsm, refCmd, question, choices, add, sav, histo, end);
            // C1 has an open review, so calls can be added for it.
            Assert.True(add.Enabled);

            question.Text = "Satisfait ?";
            // Builds the question's answers as radio buttons in the panel.
            AvisSuiviCmd.IndexChangedComboSAV(gsm, question.Text, choices);
            ((RadioButton)choices.Controls[0]).Checked = true;
            // Keeps only the date part of the SQL date time.
            string today = SoltiLib.Tools.DateTimeSharpToSQLMy(DateTime.Now).Split(' ')[0];
            AvisSuiviCmd.AddSav(gsm, refCmd.Text, question, refCmd, choices, add, sav, histo, person, today, calls, note);
            // The recorded call carries the order, the question, the ticked answer and the person.
            Assert.Equal("C1|Satisfait ?|Oui|Marc", string.Join("|", Read(gsm, "SELECT ref_commande, question, contenu, interlocuteur FROM t_sav")));
            Assert.Equal("Nombre d'appel aujourd'hui : 1", calls.Text);
            // A second click with nothing chosen or written saves nothing.
            Assert.Equal(new[] { "Vous devez cocher une case ou remplir une note" }, Run(() => AvisSuiviCmd.AddSav(gsm, refCmd.Text, question, refCmd, choices, add, sav, histo, person, today, calls, note)));
            // The refused second click leaves a single call in t_sav.
            Assert.Equal(1L, Value(gsm, "SELECT COUNT(*) FROM t_sav"));

            AvisSuiviCmd.EndSav(gsm, "C1");
            AvisSuiviCmd.AddInterlocuteur(gsm, "Julie");
            // Ending the call marks the order's review as handled.
            Assert.Equal(true, Value(gsm, "SELECT statut FROM t_avis_site WHERE ref_commande = 'C1'"));
            Assert.Equal("Julie", Value(gsm, "SELECT interlocuteur FROM t_interlocuteur_sav"));

            // An order with no review at all is open to a call.
            AddOrderLine(gsm, "C3", "A1", 1, "Réservée");
            AvisSuiviCmd.ActiveControl(question, choices, add, false, end);
            refCmd.Text = "C3";
            AvisSuiviCmd.ValidRefCmd(gsm, refCmd, question, choices, add, sav, histo, end);
            // C3 has no review at all and is still open to a call.
            Assert.True(add.Enabled);
        }
    }
}
