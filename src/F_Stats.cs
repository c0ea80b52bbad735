/*
 * Shows sales statistics in five tabs: monthly totals for a chosen year, client order amounts,
 * supplier totals and top articles, article counts with prices, and carrier shipment sums. Each
 * display handler opens the shared m_GSM connection, builds SQL text with hand-formatted
 * yyyy-MM-dd date bounds, reads the results, fills that tab's DataGridView, and then redraws the
 * tab's chart from the grid rows. Set must run before the form is shown, because the Load handler
 * already queries through m_GSM. The chart areas are created once as fields and attached to their
 * charts during Load. The pie series named "s1" are created in InitializeComponent and looked up
 * by that name everywhere else.
 */
using GsmLib;
using SoltiLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DataVisualization = System.Windows.Forms.DataVisualization;

namespace QUAROVIA {
    /// <summary>
    /// Affiche les StatS
    /// </summary>
    public class F_Stats : Form {
        //m_GSM : Connexion SQL
        //m_Months : Mois
        //m_MonthsNumber : Mois en numerique

        private LibGSM m_GSM = null;

        /// <summary>
        /// Created once and reused for every display. The name "CA" must match the ChartArea string
        /// given to each new series in DrawChartAllCA. Its X-axis custom labels are cleared and
        /// rebuilt on each display.
        /// </summary>
        private DataVisualization.Charting.ChartArea areaCA = new DataVisualization.Charting.ChartArea("CA");
        /// <summary>
        /// Attached to chart2 in InitClient. The Load handler calls InitClient once, so the area is
        /// added only once.
        /// </summary>
        private DataVisualization.Charting.ChartArea areaClient = new DataVisualization.Charting.ChartArea("CLIENT");
        /// <summary>
        /// The areas for charts 3 to 5 are attached directly in the Load handler rather than
        /// through an Init method.
        /// </summary>
        private DataVisualization.Charting.ChartArea areaFournisseur = new DataVisualization.Charting.ChartArea("FOURNISSEUR");
        private DataVisualization.Charting.ChartArea areaArticle = new DataVisualization.Charting.ChartArea("ARTICLE");
        private DataVisualization.Charting.ChartArea areaTransporteur = new DataVisualization.Charting.ChartArea("TRANSPORTEUR");

        /// <summary>
        /// Twelve display names whose order must line up index by index with m_MonthsNumber. They
        /// are used for the CA grid column headers and for the chart axis labels.
        /// </summary>
        private static string[] m_Months = { "Janvier", "Février", "Mars", "Avril", "Mai", "Juin", "Juillet", "Aout", "Septembre", "Octobre", "Novembre", "Décembre" };
        /// <summary>
        /// Two-digit strings, so they drop straight into 'yyyy-MM-dd' literals. They also serve as
        /// the switch keys that choose the last day of each month in LoadYearCaInDGV.
        /// </summary>
        private static string[] m_MonthsNumber = { "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12" };


        /// <summary>
        /// Constructeur
        /// </summary>
        public F_Stats() {
            // Only builds the controls. No data is read here, because m_GSM is not yet set at this
            // point and all loading happens in F_Stats_Load.
            InitializeComponent();
        }

        
        /// <summary>
        /// Chargement GSM
        /// </summary>
        /// <param name="GSM"></param>
        public void Set(LibGSM GSM) {
            // Keeps the reference only and opens nothing. The Load handler depends on this having
            // been called first.
            m_GSM = GSM;
        }

        /// <summary>
        /// Protège une valeur avant de l'insérer dans une requête
        /// </summary>
        /// <param name="value">Valeur</param>
        /// <returns>Valeur échappée</returns>
        private static string EscapeSql(object value) {
            // A null value becomes an empty string, so the surrounding quotes still form a valid
            // literal ''.
            if (value == null)
                return "";
            // Doubles backslashes and single quotes, so a value such as l'article becomes
            // l''article and a\b becomes a\\b before it is placed between quotes.
            return value.ToString().Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Chargement du formulaire
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F_Stats_Load(object sender, EventArgs e) {
            // InitCA attaches areaCA and fills the year list. InitClient and
            // InitComboBoxDisplayFournisseur each run their own query with their own Open/Close
            // pair, so these steps run one after another.
            InitCA();
            InitClient();
            InitComboBoxDisplayFournisseur();
            // Charts 3 to 5 already have their "s1" pie series from InitializeComponent and only
            // need their areas attached here.
            chart3.ChartAreas.Add(areaFournisseur);
            chart4.ChartAreas.Add(areaArticle);
            chart5.ChartAreas.Add(areaTransporteur);
            // Fills the fixed list of carriers, after the supplier combo has been filled from the
            // database.
            InitComboBoxTransporteur();
            // Only the CA, client and supplier tabs have a first-date label. Each call asks
            // Other.GetFirstDate about the table that tab queries.
            GetFirstDate("t_power_bi_1", labelFirstDateCA);
            GetFirstDate("t_power_bi_2", labelFirstDateClients);
            GetFirstDate("t_power_bi_3", labelFirstDateFrs);
        }

        /// <summary>
        /// Récupére la 1er date d'enregistrement pour un tableau
        /// </summary>
        /// <param name="tableName">Nom du tableau</param>
        /// <param name="label">Label a modifier</param>
        public void GetFirstDate(string tableName, Label label) {
            // The returned text is cut at the first space, so a value such as "01/03/2022
            // 00:00:00" shows as "01/03/2022".
            string date = Other.GetFirstDate(m_GSM, tableName);
            // A null or empty result shows "???" instead of a date.
            if (date == null || date == "")
                label.Text = "1er enregistrement : ???";
            else {
                string[] d = date.Split(' ');
                label.Text = "1er enregistrement : " + d[0];
            }
        }
        
        /// <summary>
        /// Initialisation du groupe CA
        /// </summary>
        public void InitCA() {
            // The year list is filled before the area is attached. Clearing Legends removes the
            // Legend1 that InitializeComponent added to chart1, so the yearly column chart shows
            // no legend.
            InitComboYearCA();
            chart1.ChartAreas.Add(areaCA);
            chart1.Legends.Clear();
            chart1.Titles.Add("Chiffres d'affaires");
        }

        /// <summary>
        /// Ajout des années a selectionner
        /// </summary>
        public void InitComboYearCA() {
            // Adds the years 2022 to 2030 inclusive, nine entries in all, as text.
            for (int i = 2022; i < 2031; i++)
                comboBoxYearCA.Items.Add(i.ToString());
        }

        /// <summary>
        /// Selection d'une année
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDisplayCA_Click(object sender, EventArgs e) {
            // Requires an item picked from the list, because only a selected entry sets
            // SelectedIndex.
            if (comboBoxYearCA.SelectedIndex == -1) {
                MessageBox.Show("Sélectionnez une année");
            } else {
                // The twelve columns must exist before LoadYearCaInDGV adds its twelve-cell row.
                // The old series and custom labels are removed before redrawing, so repeated
                // clicks do not stack columns or labels.
                InitDGVYearCA();
                List<string> ca = LoadYearCaInDGV(comboBoxYearCA.Text);
                chart1.Series.Clear();
                // Without this clear, AddCustomLabels would add another twelve labels on top of
                // the previous ones at every click.
                areaCA.AxisX.CustomLabels.Clear();
                DrawChartAllCA(ca);
            }
        }

        /// <summary>
        /// Initialisation du tableau pour les CA
        /// </summary>
        public void InitDGVYearCA() {
            // The headers combine the month and the year text, for example "Mars 2024".
            string year = comboBoxYearCA.Text;
            dataGridViewCA.Columns.Clear();
            foreach (var month in m_Months)
                dataGridViewCA.Columns.Add(month + " " + year, month + " " + year);
        }

        /// <summary>
        /// Chargement des donnée dans le tableau DataGridView
        /// </summary>
        /// <param name="year">année</param>
        /// <returns>Retourne la liste des CA pour cette annees</returns>
        public List<string> LoadYearCaInDGV(string year) {
            // NumberStyles.None accepts digits only, with no sign, no spaces and no separators.
            // "2024" parses, while " 2024" and "-5" fail.
            int yearNumber;
            bool validYear = int.TryParse(year, NumberStyles.None, CultureInfo.InvariantCulture, out yearNumber);
            // The year is rebuilt from the parsed integer, so only digits reach the SQL text. For
            // example "02024" becomes "2024". On failure yearNumber is 0, but no query is run
            // because of the check inside the loop.
            year = yearNumber.ToString(CultureInfo.InvariantCulture);

            // Opened even when the year is invalid. It is closed after the row is added.
            m_GSM.Open();

            //Récupérationd es CA a partir du GSM
            List<string> listCA = new List<string>();
            // Exactly one entry is added per month in every case, so listCA always holds twelve
            // values in month order, matching the twelve grid columns and the twelve axis labels.
            foreach (string month in m_MonthsNumber) {
                if (!validYear) {
                    // An invalid year gives twelve "0" values without any database access.
                    listCA.Add("0");
                    continue;
                }
                // The condition appended below starts with "(", so it can follow WHERE without a
                // space.
                string request = "SELECT SUM(CA) as Total FROM t_power_bi_1 WHERE";
                switch (month) {
                    case "01":
                    case "03":
                    case "05":
                    case "07":
                    case "08":
                    case "10":
                    case "12":
                        // Months with 31 days. Both bounds are plain dates, for example
                        // '2024-01-01' to '2024-01-31'.
                        request += "(Dates >= '" + year + "-" + month + "-01') AND (Dates <= '" + year + "-" + month + "-31')";
                        break;
                    case "02":
                        // DateTime.IsLeapYear throws for years outside 1 to 9999, so the range
                        // check runs first. Traced: 2024 gives "29", 2023 gives "28", 2100 gives
                        // "28", and a parsed 0 gives "28".
                        string lastDay = yearNumber > 0 && yearNumber < 10000 && DateTime.IsLeapYear(yearNumber) ? "29" : "28";
                        request += "(Dates >= '" + year + "-" + month + "-01') AND (Dates <= '" + year + "-" + month + "-" + lastDay + "')";
                        break;
                    case "04":
                    case "06":
                    case "09":
                    case "11":
                        // Months with 30 days end on day 30.
                        request += "(Dates >= '" + year + "-" + month + "-01') AND (Dates <= '" + year + "-" + month + "-30')";
                        break;
                }
                // A null result is stored as "0", so a month with no rows still gets its column in
                // the grid and the chart.
                object o = m_GSM.GetValue(request, true);
                if (o != null) {
                    // Comma decimals are turned into dots, so "1234,56" becomes "1234.56". Both
                    // the grid cell and the chart value get the dotted form.
                    if (o.ToString().Contains(","))
                        listCA.Add(o.ToString().Replace(",", "."));
                    else
                        listCA.Add(o.ToString());
                } else {
                    listCA.Add("0");
                }
            }

            // A single row whose twelve cells follow the column order created by InitDGVYearCA.
            dataGridViewCA.Rows.Add(listCA.ToArray());
            
            m_GSM.Close();
            // Returns the same strings that were put in the grid, so the chart shows exactly what
            // the row shows.
            return listCA;
        }

        /// <summary>
        /// Affiche le graphique
        /// </summary>
        /// <param name="list">Liste de CA pour une année</param>
        public void DrawChartAllCA(List<string> list) {
            // A fresh series is built at each display. The caller has already cleared
            // chart1.Series.
            DataVisualization.Charting.Series series = new DataVisualization.Charting.Series();

            // Only Y values are bound, so the twelve columns take the positions 1 to 12. The
            // custom labels in AddCustomLabels are centred on these positions.
            series.Points.DataBindY(list);
            series.ChartType = DataVisualization.Charting.SeriesChartType.Column;
            // Must equal the name given to areaCA, or the series would not be placed in that area.
            series.ChartArea = "CA";
            series.LegendText = "CA";
            chart1.Series.Add(series);
            // An interval of 1 gives one axis slot per month.
            areaCA.AxisX.Interval = 1;
            AddCustomLabels();
        }

        /// <summary>
        /// Affichage des mois labels
        /// </summary>
        public void AddCustomLabels() {
            // Each label spans one unit centred on a column. The first covers 0.5 to 1.5 around
            // position 1, and the twelfth covers 11.5 to 12.5 around position 12.
            double start = 0.5, end = 1.5;
            foreach (string s in m_Months) {
                // Row index 0 puts the month names on the first label row under the axis.
                // LabelMarkStyle.Box draws a box around each label.
                areaCA.AxisX.CustomLabels.Add(new DataVisualization.Charting.CustomLabel(start, end, s, 0, DataVisualization.Charting.LabelMarkStyle.Box));
                start += 1;
                end += 1;
            }
        }

        /// <summary>
        /// Reset le groupe CA
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonResetCA_Click(object sender, EventArgs e) {
            // Leaves the year selection and the axis custom labels in place. The next display
            // clears those labels again before drawing.
            chart1.Series.Clear();
            dataGridViewCA.Columns.Clear();
            
        }

        /// <summary>
        /// Initialise le groupe Client
        /// </summary>
        public void InitClient() {
            // The client mail list is loaded from the database before the count choices are added.
            // The area and the title are added once, so a second call would duplicate them.
            InitComboBoxClient();
            InitComboDisplayClient();
            chart2.ChartAreas.Add(areaClient);
            chart2.Titles.Add("Montant commande client");
        }

        /// <summary>
        /// Intialisation de la combo box avec les clients
        /// </summary>
        public void InitComboBoxClient() {
            // Loads every Mail value from t_clients into the combo through the shared connection.
            string request = "SELECT Mail FROM t_clients";
            m_GSM.Open();
            // FillComboBox needs the connection opened just above.
            m_GSM.FillComboBox(comboBoxMailClient, request);
            m_GSM.Close();
        }
        
        /// <summary>
        /// Affiche le graphique
        /// </summary>
        /// <param name="client">Nom client</param>
        /// <param name="montant">Montant commande</param>
        public void DrawChartSingleClient(string client, string montant) {
            // "s1" is the pie series named in InitializeComponent, so renaming it there breaks
            // every chart2 call. The amount is passed as text in dotted decimal form.
            chart2.Series["s1"].IsValueShownAsLabel = true;
            chart2.Series["s1"].Points.AddXY(client, montant);
        }

        /// <summary>
        /// Click sur le boutton pour afficher 1 client
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDisplayClient_Click(object sender, EventArgs e) {
            // true replaces the grid and the pie with this one client.
            DisplaySingleClient(true);
        }

        /// <summary>
        /// Init tableau datagridview
        /// </summary>
        private void InitDGVClient() {
            // Three columns, in the order in which DisplaySingleClient adds mail, SUM(montant) and
            // COUNT(ID).
            dataGridViewClient.Columns.Clear();
            dataGridViewClient.Columns.Add("Mail", "Mail client");
            dataGridViewClient.Columns.Add("Montant", "Montant total commande");
            dataGridViewClient.Columns.Add("Nbr", "Nbr article commandé");
        }

        /// <summary>
        /// Init tableau datagridview
        /// </summary>
        private void InitDGVClient2() {
            // A two-column layout used by the ranking, which has no article count.
            dataGridViewClient.Columns.Clear();
            dataGridViewClient.Columns.Add("Mail", "Mail client");
            dataGridViewClient.Columns.Add("Montant", "Montant total");
        }

        /// <summary>
        /// Click sur le boutton afficher avec multiple client
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDisplayMultipleClient_Click(object sender, EventArgs e) {
            // false appends this client to the rows and slices already shown.
            DisplaySingleClient(false);
        }

        /// <summary>
        /// Affiche le client
        /// </summary>
        /// <param name="clear">Reset le tableau et le chart</param>
        private void DisplaySingleClient(bool clear) {
            // Reads Text rather than the selected item, so a mail typed by hand is also queried.
            string mail = comboBoxMailClient.Text;
            if (mail == "") {
                MessageBox.Show("Vous devez sélectionnez un client");
            } else {
                // With clear false, rows and points are appended to what is already shown, so the
                // same client can appear more than once; a grid without columns is started first.
                if (clear || dataGridViewClient.ColumnCount == 0)
                    InitDGVClient();
                // The mail is escaped before it is placed between quotes.
                string request = "SELECT SUM(montant) FROM t_power_bi_2 WHERE client = '" + EscapeSql(mail) + "'";
                m_GSM.Open();
                object o = m_GSM.GetValue(request, true);
                // When the sum comes back null, nothing is added, but the columns may already have
                // been rebuilt above.
                if (o != null) {
                    // The count query runs only when a sum was found, on the same open connection.
                    string request2 = "SELECT COUNT(ID) FROM t_power_bi_2 WHERE client = '" + EscapeSql(mail) + "'";
                    object o2 = m_GSM.GetValue(request2, true);
                    string montant = o.ToString();
                    if (montant.Contains(","))
                        montant = montant.Replace(",", ".");
                    // Only replace mode drops the earlier slices. Append mode adds a slice next to
                    // the existing ones.
                    if (clear)
                        chart2.Series["s1"].Points.Clear();
                    // The grid gets the raw sum object, while the chart gets the dotted string
                    // built above.
                    dataGridViewClient.Rows.Add(mail, o, o2);
                    DrawChartSingleClient(mail, montant);
                }
                m_GSM.Close();
            }
        }

        /// <summary>
        /// Reset le groupe Client
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonResetClient_Click(object sender, EventArgs e) {
            // Removing the columns leaves an empty grid, which DisplaySingleClient detects through
            // ColumnCount when it starts a new one.
            chart2.Series["s1"].Points.Clear();
            dataGridViewClient.Columns.Clear();
        }

        /// <summary>
        /// Initialise la combobox de nombre client afficher
        /// </summary>
        private void InitComboDisplayClient() {
            // Suggested counts only. Any number typed in the combo is also accepted by the parse
            // in the ranking handler.
            comboBoxNbrDisplayClient.Items.Add("5");
            comboBoxNbrDisplayClient.Items.Add("10");
            comboBoxNbrDisplayClient.Items.Add("15");
            comboBoxNbrDisplayClient.Items.Add("20");
        }

        /// <summary>
        /// Click sur le boutton pour trier par commande les plus elever avec un intervalle de temps
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonClientBiggerCommande_Click(object sender, EventArgs e) {
            // Ranks clients by total amount over the picked range. The connection stays open
            // through the grid and chart rebuild and is closed at the end.
            m_GSM.Open();
            List<string> listClientTrie = new List<string>();
            string stringNbrResult = comboBoxNbrDisplayClient.Text;
            string request = "SELECT client, SUM(montant) FROM t_power_bi_2";
            // Only year, month and day are kept, and each part is zero-padded by hand, so 3 March
            // 2024 gives '2024-03-03'. The start bound uses >= and the end bound uses <=.
            DateTime dateDebut = dateTimePickerClientDebut.Value;
            string annee1 = dateDebut.Year.ToString();
            string mois1 = dateDebut.Month.ToString();
            if (mois1.Length == 1)
                mois1 = "0" + mois1;
            string day1 = dateDebut.Day.ToString();
            if (day1.Length == 1)
                day1 = "0" + day1;
            DateTime dateFin = dateTimePickerClientFin.Value;
            string annee2 = dateFin.Year.ToString();
            string mois2 = dateFin.Month.ToString();
            if (mois2.Length == 1)
                mois2 = "0" + mois2;
            string day2 = dateFin.Day.ToString();
            if (day2.Length == 1)
                day2 = "0" + day2;
            request += " WHERE (dates >= '" + annee1 + "-" + mois1 + "-" + day1 + "')";
            request += " AND ";
            request += "(dates <= '" + annee2 + "-" + mois2 + "-" + day2 + "')";
            request += " GROUP BY client ORDER BY SUM(montant) DESC";
            int limit;
            // An empty or non-numeric count falls back to LIMIT 100. "7" gives LIMIT 7. Because
            // the value goes through int.TryParse, only a number reaches the SQL text.
            if (comboBoxNbrDisplayClient.Text == "" || !int.TryParse(stringNbrResult, out limit))
                request += " LIMIT 100";
            else
                request += " LIMIT " + limit;

            // The reader result is treated as a flat list of column values, two per row in SELECT
            // order.
            List<object> obj = m_GSM.ExecuteReader(request);
            if (obj != null) {
                // Two states join each pair into "client;sum". For example, the values a, 120 and
                // b, 80 give "a;120" and "b;80".
                int state = 0;
                string result = "";
                foreach (var o in obj) {
                    if (state == 0) {
                        result += o.ToString();
                        ++state;
                    } else if (state == 1) {
                        result += ";";
                        result += o.ToString();
                        listClientTrie.Add(result);
                        result = "";
                        state = 0;
                    }
                }

                // The columns are replaced only when the reader returned a list.
                InitDGVClient2();
                foreach (string ll in listClientTrie) {
                    // Index 0 holds the client and index 1 the sum, as joined above.
                    string[] tt = ll.Split(';');
                    if (tt[1].Contains(","))
                        tt[1] = tt[1].Replace(",", ".");
                    dataGridViewClient.Rows.Add(tt[0], tt[1]);
                }
            }
            // The pie is rebuilt from whatever rows the grid holds. If the reader returned null,
            // these are the earlier rows. AllowUserToAddRows is false on this grid, so there is no
            // empty new-row whose Value would be null.
            chart2.Series["s1"].Points.Clear();
            foreach (DataGridViewRow row in dataGridViewClient.Rows)
                DrawChartSingleClient(row.Cells[0].Value.ToString(), row.Cells[1].Value.ToString());
            
            m_GSM.Close();
        }

        /// <summary>
        /// Intialise la combobox de fournisseur
        /// </summary>
        private void InitComboBoxDisplayFournisseur() {
            // Fixed choices for how many articles per supplier are listed.
            comboBoxNbrDisplayFournisseur.Items.Add("5");
            comboBoxNbrDisplayFournisseur.Items.Add("10");
            comboBoxNbrDisplayFournisseur.Items.Add("15");
            comboBoxNbrDisplayFournisseur.Items.Add("20");

            m_GSM.Open();
            // One entry per distinct supplier name in t_produits. These names are later matched
            // exactly against the query rows.
            string request = "SELECT DISTINCT FOURNISSEUR FROM t_produits";
            m_GSM.FillComboBox2(comboBoxNameFournisseur, request, true);
            m_GSM.Close();
        }

        /// <summary>
        /// Iniatlise le DGV de fournisseur
        /// </summary>
        private void InitDGVFournisseur2() {
            // Columns for supplier, total amount and article count, matching the three values read
            // per row.
            dataGridViewSupplier.Columns.Clear();
            dataGridViewSupplier.Columns.Add("Fournisseur", "Fournisseur");
            dataGridViewSupplier.Columns.Add("Montant", "Montant total");
            dataGridViewSupplier.Columns.Add("Nombre", "Nombre d'article commandé");
        }

        /// <summary>
        /// Iniatlise le DGV de fournisseur
        /// </summary>
        private void InitDGVFournisseur3() {
            // Columns for supplier, article reference and count, matching the per-article query.
            dataGridViewSupplier.Columns.Clear();
            dataGridViewSupplier.Columns.Add("Fournisseur", "Fournisseur");
            dataGridViewSupplier.Columns.Add("Article", "Article");
            dataGridViewSupplier.Columns.Add("Nombre", "Nombre d'article commandé");
        }

        /// <summary>
        /// Affichage sous forme de camembert les fournisseur
        /// </summary>
        /// <param name="fournisseur">Fournisseur</param>
        /// <param name="montant">Montant</param>
        public void DrawFournisseur(string fournisseur, string montant) {
            // Skips the "TOTAL" row appended to the supplier grid, so the pie shows only real
            // suppliers and is not weighted by the sum of all of them.
            if (fournisseur != "TOTAL") {
                chart3.Series["s1"].IsValueShownAsLabel = true;
                chart3.Series["s1"].Points.AddXY(fournisseur, montant);
            }
        }

        /// <summary>
        /// Affichage sous forme de camembert les articles d'un fournisseur
        /// </summary>
        /// <param name="article">Article</param>
        /// <param name="total">Nombre d'article commandé</param>
        public void DrawFournisseur2(string article, string total) {
            // The per-article grid has no total row, so every row becomes a slice.
            chart3.Series["s1"].IsValueShownAsLabel = true;
            chart3.Series["s1"].Points.AddXY(article, total);
        }

        /// <summary>
        /// Affiche les fournisseur en fonction d'une JOURNEE
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDisplayFournisseur_Click(object sender, EventArgs e) {
            // Totals amount and article count per supplier over the picked days, then appends a
            // TOTAL row.
            m_GSM.Open();
            DateTime dateDebut = dateTimePickerDebutFournisseur.Value;
            // Keeps the unshifted start, which the same-day check and the single-date query use.
            DateTime dateDebutTemp = dateDebut;
            // The start moves back one day, while the query uses '>' on the start and '<=' on the
            // end. Choosing the 10th to the 12th gives dates > the 9th and <= the 12th.
            dateDebut = dateDebut - new TimeSpan(1, 0, 0, 0);
            DateTime dateFin = dateTimePickerFinFournisseur.Value;
            DateTime dateFinTemp = dateFin;

            // Formatted from the shifted start, with the same zero padding as the end date below.
            string annee1 = dateDebut.Year.ToString();
            string mois1 = dateDebut.Month.ToString();
            if (mois1.Length == 1)
                mois1 = "0" + mois1;
            string day1 = dateDebut.Day.ToString();
            if (day1.Length == 1)
                day1 = "0" + day1;

            string annee2 = dateFin.Year.ToString();
            string mois2 = dateFin.Month.ToString();
            if (mois2.Length == 1)
                mois2 = "0" + mois2;
            string day2 = dateFin.Day.ToString();
            if (day2.Length == 1)
                day2 = "0" + day2;

            // Three columns per row, folded three at a time in the loop below.
            string request = "SELECT fournisseur, SUM(montant), COUNT(ID) FROM t_power_bi_3 WHERE ";
            request += "(dates > '" + annee1 + "-" + mois1 + "-" + day1 + "')";
            request += " AND ";
            request += "(dates <= '" + annee2 + "-" + mois2 + "-" + day2 + "')";
            request += " GROUP BY fournisseur ORDER BY SUM(montant) DESC";
            // The same-day case is decided on the short date text, so any time of day on the
            // pickers is ignored.
            if (dateDebutTemp.ToShortDateString() == dateFinTemp.ToShortDateString()) {
                // Rebuilt from scratch, so the range text above is discarded and only stored dates
                // equal to the day picked are matched.
                request = "SELECT fournisseur, SUM(montant), COUNT(ID) FROM t_power_bi_3 WHERE ";
                // The custom format yields year-month-day with literal dashes, the same shape as
                // the hand-padded strings.
                request += "(dates = '" + dateDebutTemp.ToString("yyyy-MM-dd") + "')";
                request += " GROUP BY fournisseur ORDER BY SUM(montant) DESC";
            }
            List<object> obj = m_GSM.ExecuteReader(request);
            // Three states join each row into "supplier;sum;count". For example, A, 150, 4 gives
            // "A;150;4".
            int state = 0;
            string result = "";
            List<string> list = new List<string>();
            foreach (var o in obj) {
                if (state == 0) {
                    result += o.ToString();
                    ++state;
                } else if (state == 1) {
                    result += ";";
                    result += o.ToString();
                    state = 2;
                } else if (state == 2) {
                    result += ";";
                    result += o.ToString();
                    list.Add(result);
                    result = "";
                    state = 0;
                }
            }

            // Replaces the columns with the three-column totals layout before the rows are added.
            InitDGVFournisseur2();
            foreach (string l in list) {
                string[] tt = l.Split(';');
                if (tt[1].Contains(","))
                    tt[1] = tt[1].Replace(",", ".");
                dataGridViewSupplier.Rows.Add(tt[0], tt[1], tt[2]);
            }
            // Both sums are taken from the grid cells after the comma replacement. Column 1 holds
            // the amount and column 2 the count.
            decimal total = 0, total2 = 0;
            foreach (DataGridViewRow row in dataGridViewSupplier.Rows) {
                total += Tools.ConvToDecimal3(row.Cells[1].Value);
                total2 += Tools.ConvToDecimal3(row.Cells[2].Value);
            }
            // The total row is added last. With AllowUserToAddRows false, RowCount - 1 is exactly
            // this row, which is then coloured.
            dataGridViewSupplier.Rows.Add("TOTAL", total, total2);
            dataGridViewSupplier.Rows[dataGridViewSupplier.RowCount - 1].DefaultCellStyle.BackColor = Color.LimeGreen;

            // The slices come from the grid, where DrawFournisseur skips the TOTAL row.
            chart3.Series["s1"].Points.Clear();
            foreach (DataGridViewRow row in dataGridViewSupplier.Rows)
                DrawFournisseur(row.Cells[0].Value.ToString(), row.Cells[1].Value.ToString());

            m_GSM.Close();
        }

        /// <summary>
        /// Reset le groupe Fournisseur
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonResetSupplier_Click(object sender, EventArgs e) {
            // Removing the columns also leaves the TOTAL colouring behind, since the next display
            // rebuilds the grid from empty.
            chart3.Series["s1"].Points.Clear();
            dataGridViewSupplier.Columns.Clear();
        }

        /// <summary>
        /// Affiche les fournisseur avec les articles les plus commandé par fournisseur
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDisplayFournisseurArticle_Click(object sender, EventArgs e) {
            // A supplier name is needed because the rows are filtered by name after the query.
            if (comboBoxNameFournisseur.Text == "") {
                MessageBox.Show("Vous devez sélectionner un fournisseur");
            } else {
                m_GSM.Open();

                DateTime dateDebut = dateTimePickerDebutFournisseurArticle.Value;
                // The start is shifted back one day for the range branch, which uses > on the
                // start and <= on the end, as in the supplier totals.
                dateDebut = dateDebut - new TimeSpan(1, 0, 0, 0);
                
                DateTime dateFin = dateTimePickerFinFournisseurArticle.Value;
                // Read as text and converted later by Tools.ConvToInt to cap the rows shown.
                string nbr = comboBoxNbrDisplayFournisseur.Text;

                // The trailing space lets the WHERE text be appended directly.
                string request = "SELECT fournisseur, ref_oxatis, COUNT(ID) FROM t_power_bi_3 ";

                string annee1 = dateDebut.Year.ToString();
                string mois1 = dateDebut.Month.ToString();
                if (mois1.Length == 1)
                    mois1 = "0" + mois1;
                string day1 = dateDebut.Day.ToString();
                if (day1.Length == 1)
                    day1 = "0" + day1;
                string annee2 = dateFin.Year.ToString();
                string mois2 = dateFin.Month.ToString();
                if (mois2.Length == 1)
                    mois2 = "0" + mois2;
                string day2 = dateFin.Day.ToString();
                if (day2.Length == 1)
                    day2 = "0" + day2;

                //recuperation de la requete
                if (dateTimePickerDebutFournisseurArticle.Value == dateTimePickerFinFournisseurArticle.Value) {
                
                    // The same-day branch takes the parts again from the unshifted picker values.
                    // Here sameness is tested on the full DateTime values, time of day included.
                    annee1 = dateTimePickerDebutFournisseurArticle.Value.Year.ToString();
                    mois1 = dateTimePickerDebutFournisseurArticle.Value.Month.ToString();
                    if (mois1.Length == 1)
                        mois1 = "0" + mois1;
                    day1 = dateTimePickerDebutFournisseurArticle.Value.Day.ToString();
                    if (day1.Length == 1)
                        day1 = "0" + day1;

                    annee2 = dateTimePickerFinFournisseurArticle.Value.Year.ToString();
                    mois2 = dateTimePickerFinFournisseurArticle.Value.Month.ToString();
                    if (mois2.Length == 1)
                        mois2 = "0" + mois2;
                    day2 = dateTimePickerFinFournisseurArticle.Value.Day.ToString();
                    if (day2.Length == 1)
                        day2 = "0" + day2;



                    // One calendar day, from midnight to just before 23:59:59 of that day.
                    request += " WHERE (dates >= '" + annee1 + "-" + mois1 + "-" + day1 + " 00:00:00')";
                    request += " AND ";
                    request += "(dates < '" + annee2 + "-" + mois2 + "-" + day2 + " 23:59:59')";
                } else {
                    // For a range, the shifted start with > and the end with <= together include
                    // both picked days.
                    request += " WHERE (dates > '" + annee1 + "-" + mois1 + "-" + day1 + "')";
                    request += " AND ";
                    request += "(dates <= '" + annee2 + "-" + mois2 + "-" + day2 + "')";
                }
                // Rows are grouped per supplier and reference and ordered by count, so after
                // filtering the most ordered articles come first.
                request += " GROUP BY fournisseur, ref_oxatis ORDER BY COUNT(ID) DESC";

                List<object> obj = m_GSM.ExecuteReader(request);
                int state = 0;
                string result = "";
                List<string> list = new List<string>();
                foreach (var o in obj) {
                    if (state == 0) {
                        result += o.ToString();
                        ++state;
                    } else if (state == 1) {
                        result += ";";
                        result += o.ToString();
                        state = 2;
                    } else if (state == 2) {
                        result += ";";
                        result += o.ToString();
                        list.Add(result);
                        result = "";
                        state = 0;
                    }
                }

                //trie par fournisseur
                List<string> triee = new List<string>();
                // The query returns every supplier, and only this loop narrows the rows down to
                // the selected one, keeping their count order.
                foreach (string s in list) {
                    // The line is "supplier;ref;count", so only the rows whose supplier is exactly
                    // the selected name are kept.
                    if (s.StartsWith(comboBoxNameFournisseur.Text + ";"))
                        triee.Add(s);
                }

                InitDGVFournisseur3();
                // Stops at the smaller of the chosen count and the matches. "5" with twelve
                // matches shows five rows.
                for (int i = 0; i < Tools.ConvToInt(nbr) && i < triee.Count; i++) {
                    string[] tt = triee[i].Split(';');
                    dataGridViewSupplier.Rows.Add(tt[0], tt[1], tt[2]);
                }

                // The pie uses the article column and the count column. The supplier column is the
                // same on every row.
                chart3.Series["s1"].Points.Clear();
                foreach (DataGridViewRow row in dataGridViewSupplier.Rows)
                    DrawFournisseur2(row.Cells[1].Value.ToString(), row.Cells[2].Value.ToString());



                m_GSM.Close();
            }
        }

        /// <summary>
        /// Iniatlise le DGV des articles
        /// </summary>
        private void InitDGVArticle() {
            // The Montant column stays empty until the second pass fills it with SUM(price).
            dataGridViewArticle.Columns.Clear();
            dataGridViewArticle.Columns.Add("Reference", "Reference");
            dataGridViewArticle.Columns.Add("Quantite", "Quantite");
            dataGridViewArticle.Columns.Add("Montant", "Montant");
        }

        /// <summary>
        /// Affichage sous forme de camembert les articles
        /// </summary>
        /// <param name="article">Article</param>
        /// <param name="total">Quantite</param>
        public void DrawArticle(string article, string total) {
            // Slice labels are hidden, and the legend text carries the count instead, for example
            // "REF (12)".
            chart4.Series["s1"].IsValueShownAsLabel = false;
            chart4.Series["s1"].Points.AddXY(article + " (" + total + ")", total);
        }

        /// <summary>
        /// Affiche les articles en fonction d'un interval
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDisplayArticle_Click(object sender, EventArgs e) {
            // Lists the most counted article references over the range, then adds a price total
            // for each reference shown.
            m_GSM.Open();

            DateTime dateDebut = dateTimePickerArticleDebut.Value;
            // Shifted back one day to pair with the > bound below.
            dateDebut = dateDebut - new TimeSpan(1, 0, 0, 0);
            
            DateTime dateFin = dateTimePickerArticleFin.Value;
            string nbr = comboBoxNbrDisplayArticle.Text;
            // An empty count shows up to 100 references.
            if (nbr == "")
                nbr = "100";

            // The trailing space lets the WHERE text follow directly.
            string request = "SELECT DISTINCT Reference, COUNT(ID) FROM t_article_aurelia ";
            
            string annee1 = dateDebut.Year.ToString();
            string mois1 = dateDebut.Month.ToString();
            if (mois1.Length == 1)
                mois1 = "0" + mois1;
            string day1 = dateDebut.Day.ToString();
            if (day1.Length == 1)
                day1 = "0" + day1;
            string annee2 = dateFin.Year.ToString();
            string mois2 = dateFin.Month.ToString();
            if (mois2.Length == 1)
                mois2 = "0" + mois2;
            string day2 = dateFin.Day.ToString();
            if (day2.Length == 1)
                day2 = "0" + day2;
            // The start bound is exclusive and the end bound inclusive, so both picked days are
            // covered after the shift.
            request += "WHERE (Dates > '" + annee1 + "-" + mois1 + "-" + day1 + "')";
            request += " AND ";
            request += "(Dates <= '" + annee2 + "-" + mois2 + "-" + day2 + "')";
            
            request += " GROUP BY Reference ORDER BY COUNT(ID) DESC";

            // Folded two values at a time into "reference;count", as in the client ranking.
            List<object> obj = m_GSM.ExecuteReader(request);
            int state = 0;
            string result = "";
            List<string> list = new List<string>();
            foreach (var o in obj) {
                if (state == 0) {
                    result += o.ToString();
                    ++state;
                } else if (state == 1) {
                    result += ";";
                    result += o.ToString();
                    list.Add(result);
                    result = "";
                    state = 0;
                }
            }
            
            InitDGVArticle();
            // Caps the rows at the chosen count or at the number of results, whichever is smaller.
            for (int i = 0; i < Tools.ConvToInt(nbr) && i < list.Count; i++) {
                string[] tt = list[i].Split(';');
                dataGridViewArticle.Rows.Add(tt[0], tt[1]);
            }

            //On rajoute le prix total pour cette article
            List<string> list2 = new List<string>();
            // This is a second pass that queries SUM(price) for each displayed reference.
            foreach (DataGridViewRow row in dataGridViewArticle.Rows) {
                // Uses the same shifted start and the same end as the first query, formatted with
                // a custom pattern, so the price covers the same rows as the count.
                string request2 = "SELECT SUM(price) as total FROM t_article_aurelia ";
                request2 += "WHERE(Dates > '" + dateDebut.ToString("yyyy-MM-dd") + "') AND ";
                request2 += "(Dates <= '" + dateFin.ToString("yyyy-MM-dd") + "') AND ";
                request2 += "Reference = '" + EscapeSql(row.Cells[0].Value) + "'";
                // A null price joins as empty text, so the row "REF;3;" splits into three parts
                // with an empty third part.
                object price = m_GSM.GetValue(request2, true);
                // The rows are collected first because the grid is cleared below and then
                // refilled.
                string total = row.Cells[0].Value + ";" + row.Cells[1].Value + ";" + price;
                list2.Add(total);
            }
            // The two-cell rows from the first pass are replaced by three-cell rows that carry the
            // price.
            dataGridViewArticle.Rows.Clear();
            foreach (string l in list2) {
                string[] tt = l.Split(';');
                dataGridViewArticle.Rows.Add(tt[0], tt[1], tt[2]);
            }

            // The pie gets one slice per reference, sized by its count.
            chart4.Series["s1"].Points.Clear();
            foreach (DataGridViewRow row in dataGridViewArticle.Rows)
                DrawArticle(row.Cells[0].Value.ToString(), row.Cells[1].Value.ToString());

            
            m_GSM.Close();
        }

        /// <summary>
        /// Détection entré pour search article
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxSearchArticle_KeyPress(object sender, KeyPressEventArgs e) {
            // The Enter key runs the same search as the search button.
            if (e.KeyChar == '\r') {
                m_GSM.Open();

                DateTime dateDebut = dateTimePickerArticleDebut.Value;
                // Same shifted start and > bound as the article listing.
                dateDebut = dateDebut - new TimeSpan(1, 0, 0, 0);
                
                DateTime dateFin = dateTimePickerArticleFin.Value;

                // Filtered to one reference and grouped by it, so at most one row comes back.
                string request = "SELECT Reference, COUNT(ID) FROM t_article_aurelia ";
                
                string annee1 = dateDebut.Year.ToString();
                string mois1 = dateDebut.Month.ToString();
                if (mois1.Length == 1)
                    mois1 = "0" + mois1;
                string day1 = dateDebut.Day.ToString();
                if (day1.Length == 1)
                    day1 = "0" + day1;
                string annee2 = dateFin.Year.ToString();
                string mois2 = dateFin.Month.ToString();
                if (mois2.Length == 1)
                    mois2 = "0" + mois2;
                string day2 = dateFin.Day.ToString();
                if (day2.Length == 1)
                    day2 = "0" + day2;
                request += "WHERE (Dates > '" + annee1 + "-" + mois1 + "-" + day1 + "')";
                request += " AND ";
                request += "(Dates <= '" + annee2 + "-" + mois2 + "-" + day2 + "')";
                
                request += " AND ";
                // The reference text is escaped before it is quoted.
                request += "Reference = '" + EscapeSql(textBoxSearchArticle.Text) + "'";
                request += " GROUP BY Reference ORDER BY COUNT(ID) DESC";

                // Folded into "reference;count" pairs, as in the listing.
                List<object> obj = m_GSM.ExecuteReader(request);
                int state = 0;
                string result = "";
                List<string> list = new List<string>();
                foreach (var o in obj) {
                    if (state == 0) {
                        result += o.ToString();
                        ++state;
                    } else if (state == 1) {
                        result += ";";
                        result += o.ToString();
                        list.Add(result);
                        result = "";
                        state = 0;
                    }
                }

                InitDGVArticle();
                // Here the search lists every matching row without the display-count cap.
                for (int i = 0; i < list.Count; i++) {
                    // Same two-cell first pass, replaced below by rows with the price.
                    string[] tt = list[i].Split(';');
                    dataGridViewArticle.Rows.Add(tt[0], tt[1]);
                }

                //On rajoute le prix total pour cette article
                List<string> list2 = new List<string>();
                // Adds a SUM(price) query per row, with the same date bounds as the count.
                foreach (DataGridViewRow row in dataGridViewArticle.Rows) {
                    string request2 = "SELECT SUM(price) as total FROM t_article_aurelia ";
                    request2 += "WHERE(Dates > '" + dateDebut.ToString("yyyy-MM-dd") + "') AND ";
                    request2 += "(Dates <= '" + dateFin.ToString("yyyy-MM-dd") + "') AND ";
                    request2 += "Reference = '" + EscapeSql(row.Cells[0].Value) + "'";
                    object price = m_GSM.GetValue(request2, true);
                    string total = row.Cells[0].Value + ";" + row.Cells[1].Value + ";" + price;
                    list2.Add(total);
                }
                // The rows are rebuilt with three cells, including the price.
                dataGridViewArticle.Rows.Clear();
                foreach (string l in list2) {
                    string[] tt = l.Split(';');
                    dataGridViewArticle.Rows.Add(tt[0], tt[1], tt[2]);
                }
                
                // Redraws the pie from the rebuilt rows.
                chart4.Series["s1"].Points.Clear();
                foreach (DataGridViewRow row in dataGridViewArticle.Rows)
                    DrawArticle(row.Cells[0].Value.ToString(), row.Cells[1].Value.ToString());


                m_GSM.Close();
            }

        
        }

        /// <summary>
        /// Bouton pour rechercher les articles
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSearchArticle_Click(object sender, EventArgs e) {
            // Does the same work as the Enter-key path, so a change to one should be made to the
            // other.
            m_GSM.Open();

            DateTime dateDebut = dateTimePickerArticleDebut.Value;
            dateDebut = dateDebut - new TimeSpan(1, 0, 0, 0);
            
            DateTime dateFin = dateTimePickerArticleFin.Value;

            // One reference, matched exactly after escaping, over the shifted range.
            string request = "SELECT Reference, COUNT(ID) FROM t_article_aurelia ";
            
            string annee1 = dateDebut.Year.ToString();
            string mois1 = dateDebut.Month.ToString();
            if (mois1.Length == 1)
                mois1 = "0" + mois1;
            string day1 = dateDebut.Day.ToString();
            if (day1.Length == 1)
                day1 = "0" + day1;
            string annee2 = dateFin.Year.ToString();
            string mois2 = dateFin.Month.ToString();
            if (mois2.Length == 1)
                mois2 = "0" + mois2;
            string day2 = dateFin.Day.ToString();
            if (day2.Length == 1)
                day2 = "0" + day2;
            request += "WHERE (Dates > '" + annee1 + "-" + mois1 + "-" + day1 + "')";
            request += " AND ";
            request += "(Dates <= '" + annee2 + "-" + mois2 + "-" + day2 + "')";
            
            request += " AND ";
            request += "Reference = '" + EscapeSql(textBoxSearchArticle.Text) + "'";
            request += " GROUP BY Reference ORDER BY COUNT(ID) DESC";

            // The flat reader list is folded into "reference;count" pairs.
            List<object> obj = m_GSM.ExecuteReader(request);
            int state = 0;
            string result = "";
            List<string> list = new List<string>();
            foreach (var o in obj) {
                if (state == 0) {
                    result += o.ToString();
                    ++state;
                } else if (state == 1) {
                    result += ";";
                    result += o.ToString();
                    list.Add(result);
                    result = "";
                    state = 0;
                }
            }
            
            InitDGVArticle();
            // Lists every row returned, with no cap.
            for (int i = 0; i < list.Count; i++) {
                string[] tt = list[i].Split(';');
                dataGridViewArticle.Rows.Add(tt[0], tt[1]);
            }

            //On rajoute le prix total pour cette article
            List<string> list2 = new List<string>();
            // Second pass for the price of each listed reference.
            foreach (DataGridViewRow row in dataGridViewArticle.Rows) {
                string request2 = "SELECT SUM(price) as total FROM t_article_aurelia ";
                request2 += "WHERE(Dates > '" + dateDebut.ToString("yyyy-MM-dd") + "') AND ";
                request2 += "(Dates <= '" + dateFin.ToString("yyyy-MM-dd") + "') AND ";
                request2 += "Reference = '" + EscapeSql(row.Cells[0].Value) + "'";
                object price = m_GSM.GetValue(request2, true);
                string total = row.Cells[0].Value + ";" + row.Cells[1].Value + ";" + price;
                list2.Add(total);
            }
            // The rows are replaced by three-cell rows that include the price.
            dataGridViewArticle.Rows.Clear();
            foreach (string l in list2) {
                string[] tt = l.Split(';');
                dataGridViewArticle.Rows.Add(tt[0], tt[1], tt[2]);
            }

            // The pie legend shows each reference with its count.
            chart4.Series["s1"].Points.Clear();
            foreach (DataGridViewRow row in dataGridViewArticle.Rows)
                DrawArticle(row.Cells[0].Value.ToString(), row.Cells[1].Value.ToString());


            m_GSM.Close();
        }

        /// <summary>
        /// Iniatlise le DGV de transporteur
        /// </summary>
        private void InitDGVTransporteur() {
            // Two columns, for the carrier name and its summed count.
            dataGridViewTransporteur.Columns.Clear();
            dataGridViewTransporteur.Columns.Add("Transporteur", "Transporteur");
            dataGridViewTransporteur.Columns.Add("Nombre", "Nombre");
        }

        /// <summary>
        /// Initialisation de la combobox pour selectionner le transporteur
        /// </summary>
        private void InitComboBoxTransporteur() {
            // Clearing first means a repeated call does not list the carriers twice.
            comboBoxTransporteur.Items.Clear();
            comboBoxTransporteur.Items.Add("FRANCE_EXPRESS");
            comboBoxTransporteur.Items.Add("DPD");
            comboBoxTransporteur.Items.Add("GEODIS");
            comboBoxTransporteur.Items.Add("COLISSIMO");
        }

        /// <summary>
        /// Affiche les transporteurs en fonction des expéditions
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDisplayTransporteur_Click(object sender, EventArgs e) {
            // Sums the nbr column for one carrier over the picked days.
            m_GSM.Open();
            // .Date drops the time of day, so two pickers on the same day at different times
            // compare equal.
            DateTime dateDebut = dateTimePickerDebutTransporteur.Value.Date;
            DateTime dateFin = dateTimePickerFinTransporteur.Value.Date;
            bool idem = false;
            if (dateDebut == dateFin)
                idem = true;

            string request = "";
            string annee1 = dateDebut.Year.ToString();
            string mois1 = dateDebut.Month.ToString();
            if (mois1.Length == 1)
                mois1 = "0" + mois1;
            string day1 = dateDebut.Day.ToString();
            if (day1.Length == 1)
                day1 = "0" + day1;
            string annee2 = dateFin.Year.ToString();
            string mois2 = dateFin.Month.ToString();
            if (mois2.Length == 1)
                mois2 = "0" + mois2;
            string day2 = dateFin.Day.ToString();
            if (day2.Length == 1)
                day2 = "0" + day2;
            // In the range case both bounds are inclusive, with no one-day shift, unlike the
            // supplier and article queries.
            if (!idem) {
                request = "SELECT SUM(nbr) FROM t_expediteur ";
                request += "WHERE (Dates >= '" + annee1 + "-" + mois1 + "-" + day1 + "')";
                request += " AND ";
                request += "(Dates <= '" + annee2 + "-" + mois2 + "-" + day2 + "')";
                request += " AND ";
                // The carrier text is escaped before it is quoted.
                request += "transporteur = '" + EscapeSql(comboBoxTransporteur.Text) + "'";
            } else {
                // A single day is matched by equality on the date text.
                request = "SELECT SUM(nbr) FROM t_expediteur ";
                request += "WHERE (Dates = '" + annee1 + "-" + mois1 + "-" + day1 + "') AND ";
                request += "transporteur = '" + EscapeSql(comboBoxTransporteur.Text) + "'";
            }
            // A null sum means that nothing matched, and that case is handled by a message.
            object o = m_GSM.GetValue(request, true);

            // Each branch closes the connection itself, since the two paths end differently.
            if (o == null) {
                MessageBox.Show("Rien pour ce transporteur");
                m_GSM.Close();
            } else {
                InitDGVTransporteur();
                // The grid holds only the current carrier after this.
                dataGridViewTransporteur.Rows.Clear();
                dataGridViewTransporteur.Rows.Add(comboBoxTransporteur.Text, o);
                
                chart5.Series["s1"].Points.Clear();
                // The loop draws the single row as one slice whose legend shows the count, for
                // example "DPD (42)".
                foreach (DataGridViewRow row in dataGridViewTransporteur.Rows) {
                    chart5.Series["s1"].IsValueShownAsLabel = false;
                    chart5.Series["s1"].Points.AddXY(row.Cells[0].Value + " (" + row.Cells[1].Value + ")", row.Cells[1].Value);
                }

                m_GSM.Close();
            }
        }

        /// <summary>
        /// Bouton reset pour les articles
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonResetArticle_Click(object sender, EventArgs e) {
            // Removing the columns clears the article grid, and the next display rebuilds them.
            chart4.Series["s1"].Points.Clear();
            dataGridViewArticle.Columns.Clear();
        }
        
        /// <summary>
        /// Boutton reset pour les transporteurs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonResetTransporteur_Click(object sender, EventArgs e) {
            // Clears the carrier slice and the grid columns.
            chart5.Series["s1"].Points.Clear();
            dataGridViewTransporteur.Columns.Clear();
        }

        /// <summary>
        /// Container for designer components, which is disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer components only when called from Dispose(true), and then runs the
        /// base form disposal.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the five tabs and their controls. It creates the pie series "s1" for charts 2 to
        /// 5 and gives chart1 no series, since DrawChartAllCA adds one at each display. It also
        /// wires the Load, Click and KeyPress handlers.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Legend legend4 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Legend legend5 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Stats));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageCA = new System.Windows.Forms.TabPage();
            this.labelFirstDateCA = new System.Windows.Forms.Label();
            this.buttonResetCA = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridViewCA = new System.Windows.Forms.DataGridView();
            this.buttonDisplayCA = new System.Windows.Forms.Button();
            this.comboBoxYearCA = new System.Windows.Forms.ComboBox();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabPageClients = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dateTimePickerClientDebut = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxNbrDisplayClient = new System.Windows.Forms.ComboBox();
            this.buttonClientBiggerCommande = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dateTimePickerClientFin = new System.Windows.Forms.DateTimePicker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBoxMailClient = new System.Windows.Forms.ComboBox();
            this.buttonDisplayClient = new System.Windows.Forms.Button();
            this.buttonDisplayMultipleClient = new System.Windows.Forms.Button();
            this.buttonResetClient = new System.Windows.Forms.Button();
            this.dataGridViewClient = new System.Windows.Forms.DataGridView();
            this.chart2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabPageFournisseur = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.comboBoxNameFournisseur = new System.Windows.Forms.ComboBox();
            this.buttonDisplayFournisseurArticle = new System.Windows.Forms.Button();
            this.comboBoxNbrDisplayFournisseur = new System.Windows.Forms.ComboBox();
            this.dateTimePickerDebutFournisseurArticle = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerFinFournisseurArticle = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.buttonDisplayFournisseur = new System.Windows.Forms.Button();
            this.dateTimePickerDebutFournisseur = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerFinFournisseur = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.buttonResetSupplier = new System.Windows.Forms.Button();
            this.dataGridViewSupplier = new System.Windows.Forms.DataGridView();
            this.chart3 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabPageArticle = new System.Windows.Forms.TabPage();
            this.dataGridViewArticle = new System.Windows.Forms.DataGridView();
            this.chart4 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.buttonSearchArticle = new System.Windows.Forms.Button();
            this.comboBoxNbrDisplayArticle = new System.Windows.Forms.ComboBox();
            this.textBoxSearchArticle = new System.Windows.Forms.TextBox();
            this.buttonDisplayArticle = new System.Windows.Forms.Button();
            this.dateTimePickerArticleDebut = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerArticleFin = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.buttonResetArticle = new System.Windows.Forms.Button();
            this.tabPageTransporteur = new System.Windows.Forms.TabPage();
            this.dataGridViewTransporteur = new System.Windows.Forms.DataGridView();
            this.chart5 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.buttonResetTransporteur = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.comboBoxTransporteur = new System.Windows.Forms.ComboBox();
            this.buttonDisplayTransporteur = new System.Windows.Forms.Button();
            this.dateTimePickerDebutTransporteur = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerFinTransporteur = new System.Windows.Forms.DateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.labelFirstDateClients = new System.Windows.Forms.Label();
            this.labelFirstDateFrs = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPageCA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.tabPageClients.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).BeginInit();
            this.tabPageFournisseur.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSupplier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart3)).BeginInit();
            this.tabPageArticle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewArticle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart4)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.tabPageTransporteur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTransporteur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart5)).BeginInit();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageCA);
            this.tabControl1.Controls.Add(this.tabPageClients);
            this.tabControl1.Controls.Add(this.tabPageFournisseur);
            this.tabControl1.Controls.Add(this.tabPageArticle);
            this.tabControl1.Controls.Add(this.tabPageTransporteur);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1196, 758);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageCA
            // 
            this.tabPageCA.Controls.Add(this.labelFirstDateCA);
            this.tabPageCA.Controls.Add(this.buttonResetCA);
            this.tabPageCA.Controls.Add(this.label1);
            this.tabPageCA.Controls.Add(this.dataGridViewCA);
            this.tabPageCA.Controls.Add(this.buttonDisplayCA);
            this.tabPageCA.Controls.Add(this.comboBoxYearCA);
            this.tabPageCA.Controls.Add(this.chart1);
            this.tabPageCA.Location = new System.Drawing.Point(4, 25);
            this.tabPageCA.Name = "tabPageCA";
            this.tabPageCA.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCA.Size = new System.Drawing.Size(1188, 729);
            this.tabPageCA.TabIndex = 0;
            this.tabPageCA.Text = "Chiffres d'affaires";
            this.tabPageCA.UseVisualStyleBackColor = true;
            // 
            // labelFirstDateCA
            // 
            this.labelFirstDateCA.AutoSize = true;
            this.labelFirstDateCA.Location = new System.Drawing.Point(311, 22);
            this.labelFirstDateCA.Name = "labelFirstDateCA";
            this.labelFirstDateCA.Size = new System.Drawing.Size(65, 17);
            this.labelFirstDateCA.TabIndex = 14;
            this.labelFirstDateCA.Text = "FirstDate";
            // 
            // buttonResetCA
            // 
            this.buttonResetCA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonResetCA.BackColor = System.Drawing.Color.Red;
            this.buttonResetCA.FlatAppearance.BorderSize = 0;
            this.buttonResetCA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonResetCA.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonResetCA.Location = new System.Drawing.Point(1062, 7);
            this.buttonResetCA.Name = "buttonResetCA";
            this.buttonResetCA.Size = new System.Drawing.Size(120, 53);
            this.buttonResetCA.TabIndex = 13;
            this.buttonResetCA.Text = "Reset";
            this.buttonResetCA.UseVisualStyleBackColor = false;
            this.buttonResetCA.Click += new System.EventHandler(this.buttonResetCA_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 17);
            this.label1.TabIndex = 12;
            this.label1.Text = "Année";
            // 
            // dataGridViewCA
            // 
            this.dataGridViewCA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewCA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCA.Location = new System.Drawing.Point(6, 652);
            this.dataGridViewCA.Name = "dataGridViewCA";
            this.dataGridViewCA.RowHeadersWidth = 51;
            this.dataGridViewCA.RowTemplate.Height = 24;
            this.dataGridViewCA.Size = new System.Drawing.Size(1176, 71);
            this.dataGridViewCA.TabIndex = 11;
            // 
            // buttonDisplayCA
            // 
            this.buttonDisplayCA.Location = new System.Drawing.Point(185, 7);
            this.buttonDisplayCA.Name = "buttonDisplayCA";
            this.buttonDisplayCA.Size = new System.Drawing.Size(120, 53);
            this.buttonDisplayCA.TabIndex = 10;
            this.buttonDisplayCA.Text = "Afficher";
            this.buttonDisplayCA.UseVisualStyleBackColor = true;
            this.buttonDisplayCA.Click += new System.EventHandler(this.buttonDisplayCA_Click);
            // 
            // comboBoxYearCA
            // 
            this.comboBoxYearCA.FormattingEnabled = true;
            this.comboBoxYearCA.Location = new System.Drawing.Point(58, 22);
            this.comboBoxYearCA.Name = "comboBoxYearCA";
            this.comboBoxYearCA.Size = new System.Drawing.Size(121, 24);
            this.comboBoxYearCA.TabIndex = 8;
            // 
            // chart1
            // 
            this.chart1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(9, 66);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(1173, 580);
            this.chart1.TabIndex = 5;
            this.chart1.Text = "chart1";
            // 
            // tabPageClients
            // 
            this.tabPageClients.Controls.Add(this.labelFirstDateClients);
            this.tabPageClients.Controls.Add(this.groupBox2);
            this.tabPageClients.Controls.Add(this.groupBox1);
            this.tabPageClients.Controls.Add(this.buttonResetClient);
            this.tabPageClients.Controls.Add(this.dataGridViewClient);
            this.tabPageClients.Controls.Add(this.chart2);
            this.tabPageClients.Location = new System.Drawing.Point(4, 25);
            this.tabPageClients.Name = "tabPageClients";
            this.tabPageClients.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageClients.Size = new System.Drawing.Size(1188, 729);
            this.tabPageClients.TabIndex = 1;
            this.tabPageClients.Text = "Clients";
            this.tabPageClients.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dateTimePickerClientDebut);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.comboBoxNbrDisplayClient);
            this.groupBox2.Controls.Add(this.buttonClientBiggerCommande);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.dateTimePickerClientFin);
            this.groupBox2.Location = new System.Drawing.Point(287, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(360, 114);
            this.groupBox2.TabIndex = 27;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Top client";
            // 
            // dateTimePickerClientDebut
            // 
            this.dateTimePickerClientDebut.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerClientDebut.Location = new System.Drawing.Point(59, 21);
            this.dateTimePickerClientDebut.Name = "dateTimePickerClientDebut";
            this.dateTimePickerClientDebut.Size = new System.Drawing.Size(125, 22);
            this.dateTimePickerClientDebut.TabIndex = 17;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 17);
            this.label2.TabIndex = 18;
            this.label2.Text = "Début";
            // 
            // comboBoxNbrDisplayClient
            // 
            this.comboBoxNbrDisplayClient.FormattingEnabled = true;
            this.comboBoxNbrDisplayClient.Location = new System.Drawing.Point(79, 64);
            this.comboBoxNbrDisplayClient.Name = "comboBoxNbrDisplayClient";
            this.comboBoxNbrDisplayClient.Size = new System.Drawing.Size(105, 24);
            this.comboBoxNbrDisplayClient.TabIndex = 24;
            // 
            // buttonClientBiggerCommande
            // 
            this.buttonClientBiggerCommande.Location = new System.Drawing.Point(193, 49);
            this.buttonClientBiggerCommande.Name = "buttonClientBiggerCommande";
            this.buttonClientBiggerCommande.Size = new System.Drawing.Size(153, 48);
            this.buttonClientBiggerCommande.TabIndex = 16;
            this.buttonClientBiggerCommande.Text = "Plus grosse commande";
            this.buttonClientBiggerCommande.UseVisualStyleBackColor = true;
            this.buttonClientBiggerCommande.Click += new System.EventHandler(this.buttonClientBiggerCommande_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 17);
            this.label4.TabIndex = 25;
            this.label4.Text = "Affichage";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(190, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(27, 17);
            this.label3.TabIndex = 19;
            this.label3.Text = "Fin";
            // 
            // dateTimePickerClientFin
            // 
            this.dateTimePickerClientFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerClientFin.Location = new System.Drawing.Point(221, 21);
            this.dateTimePickerClientFin.Name = "dateTimePickerClientFin";
            this.dateTimePickerClientFin.Size = new System.Drawing.Size(125, 22);
            this.dateTimePickerClientFin.TabIndex = 20;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBoxMailClient);
            this.groupBox1.Controls.Add(this.buttonDisplayClient);
            this.groupBox1.Controls.Add(this.buttonDisplayMultipleClient);
            this.groupBox1.Location = new System.Drawing.Point(9, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(272, 114);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Client";
            // 
            // comboBoxMailClient
            // 
            this.comboBoxMailClient.FormattingEnabled = true;
            this.comboBoxMailClient.Location = new System.Drawing.Point(6, 25);
            this.comboBoxMailClient.Name = "comboBoxMailClient";
            this.comboBoxMailClient.Size = new System.Drawing.Size(252, 24);
            this.comboBoxMailClient.TabIndex = 12;
            // 
            // buttonDisplayClient
            // 
            this.buttonDisplayClient.Location = new System.Drawing.Point(6, 65);
            this.buttonDisplayClient.Name = "buttonDisplayClient";
            this.buttonDisplayClient.Size = new System.Drawing.Size(105, 36);
            this.buttonDisplayClient.TabIndex = 13;
            this.buttonDisplayClient.Text = "Afficher";
            this.buttonDisplayClient.UseVisualStyleBackColor = true;
            this.buttonDisplayClient.Click += new System.EventHandler(this.buttonDisplayClient_Click);
            // 
            // buttonDisplayMultipleClient
            // 
            this.buttonDisplayMultipleClient.Location = new System.Drawing.Point(117, 65);
            this.buttonDisplayMultipleClient.Name = "buttonDisplayMultipleClient";
            this.buttonDisplayMultipleClient.Size = new System.Drawing.Size(141, 36);
            this.buttonDisplayMultipleClient.TabIndex = 22;
            this.buttonDisplayMultipleClient.Text = "Afficher à la suite";
            this.buttonDisplayMultipleClient.UseVisualStyleBackColor = true;
            this.buttonDisplayMultipleClient.Click += new System.EventHandler(this.buttonDisplayMultipleClient_Click);
            // 
            // buttonResetClient
            // 
            this.buttonResetClient.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonResetClient.BackColor = System.Drawing.Color.Red;
            this.buttonResetClient.FlatAppearance.BorderSize = 0;
            this.buttonResetClient.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonResetClient.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonResetClient.Location = new System.Drawing.Point(1062, 9);
            this.buttonResetClient.Name = "buttonResetClient";
            this.buttonResetClient.Size = new System.Drawing.Size(120, 46);
            this.buttonResetClient.TabIndex = 23;
            this.buttonResetClient.Text = "Reset";
            this.buttonResetClient.UseVisualStyleBackColor = false;
            this.buttonResetClient.Click += new System.EventHandler(this.buttonResetClient_Click);
            // 
            // dataGridViewClient
            // 
            this.dataGridViewClient.AllowUserToAddRows = false;
            this.dataGridViewClient.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewClient.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewClient.Location = new System.Drawing.Point(728, 126);
            this.dataGridViewClient.Name = "dataGridViewClient";
            this.dataGridViewClient.RowHeadersWidth = 51;
            this.dataGridViewClient.RowTemplate.Height = 24;
            this.dataGridViewClient.Size = new System.Drawing.Size(454, 597);
            this.dataGridViewClient.TabIndex = 15;
            // 
            // chart2
            // 
            this.chart2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            legend2.Name = "Legend1";
            this.chart2.Legends.Add(legend2);
            this.chart2.Location = new System.Drawing.Point(9, 126);
            this.chart2.Name = "chart2";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Pie;
            series1.Legend = "Legend1";
            series1.Name = "s1";
            this.chart2.Series.Add(series1);
            this.chart2.Size = new System.Drawing.Size(713, 597);
            this.chart2.TabIndex = 14;
            this.chart2.Text = "chart2";
            // 
            // tabPageFournisseur
            // 
            this.tabPageFournisseur.Controls.Add(this.labelFirstDateFrs);
            this.tabPageFournisseur.Controls.Add(this.groupBox4);
            this.tabPageFournisseur.Controls.Add(this.groupBox3);
            this.tabPageFournisseur.Controls.Add(this.buttonResetSupplier);
            this.tabPageFournisseur.Controls.Add(this.dataGridViewSupplier);
            this.tabPageFournisseur.Controls.Add(this.chart3);
            this.tabPageFournisseur.Location = new System.Drawing.Point(4, 25);
            this.tabPageFournisseur.Name = "tabPageFournisseur";
            this.tabPageFournisseur.Size = new System.Drawing.Size(1188, 729);
            this.tabPageFournisseur.TabIndex = 2;
            this.tabPageFournisseur.Text = "Fournisseurs";
            this.tabPageFournisseur.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.comboBoxNameFournisseur);
            this.groupBox4.Controls.Add(this.buttonDisplayFournisseurArticle);
            this.groupBox4.Controls.Add(this.comboBoxNbrDisplayFournisseur);
            this.groupBox4.Controls.Add(this.dateTimePickerDebutFournisseurArticle);
            this.groupBox4.Controls.Add(this.dateTimePickerFinFournisseurArticle);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Location = new System.Drawing.Point(222, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(342, 120);
            this.groupBox4.TabIndex = 31;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Article";
            // 
            // comboBoxNameFournisseur
            // 
            this.comboBoxNameFournisseur.FormattingEnabled = true;
            this.comboBoxNameFournisseur.Location = new System.Drawing.Point(187, 19);
            this.comboBoxNameFournisseur.Name = "comboBoxNameFournisseur";
            this.comboBoxNameFournisseur.Size = new System.Drawing.Size(138, 24);
            this.comboBoxNameFournisseur.TabIndex = 35;
            // 
            // buttonDisplayFournisseurArticle
            // 
            this.buttonDisplayFournisseurArticle.Location = new System.Drawing.Point(187, 56);
            this.buttonDisplayFournisseurArticle.Name = "buttonDisplayFournisseurArticle";
            this.buttonDisplayFournisseurArticle.Size = new System.Drawing.Size(138, 48);
            this.buttonDisplayFournisseurArticle.TabIndex = 30;
            this.buttonDisplayFournisseurArticle.Text = "Afficher";
            this.buttonDisplayFournisseurArticle.UseVisualStyleBackColor = true;
            this.buttonDisplayFournisseurArticle.Click += new System.EventHandler(this.buttonDisplayFournisseurArticle_Click);
            // 
            // comboBoxNbrDisplayFournisseur
            // 
            this.comboBoxNbrDisplayFournisseur.FormattingEnabled = true;
            this.comboBoxNbrDisplayFournisseur.Location = new System.Drawing.Point(56, 77);
            this.comboBoxNbrDisplayFournisseur.Name = "comboBoxNbrDisplayFournisseur";
            this.comboBoxNbrDisplayFournisseur.Size = new System.Drawing.Size(125, 24);
            this.comboBoxNbrDisplayFournisseur.TabIndex = 34;
            // 
            // dateTimePickerDebutFournisseurArticle
            // 
            this.dateTimePickerDebutFournisseurArticle.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDebutFournisseurArticle.Location = new System.Drawing.Point(56, 21);
            this.dateTimePickerDebutFournisseurArticle.Name = "dateTimePickerDebutFournisseurArticle";
            this.dateTimePickerDebutFournisseurArticle.Size = new System.Drawing.Size(125, 22);
            this.dateTimePickerDebutFournisseurArticle.TabIndex = 30;
            // 
            // dateTimePickerFinFournisseurArticle
            // 
            this.dateTimePickerFinFournisseurArticle.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerFinFournisseurArticle.Location = new System.Drawing.Point(56, 49);
            this.dateTimePickerFinFournisseurArticle.Name = "dateTimePickerFinFournisseurArticle";
            this.dateTimePickerFinFournisseurArticle.Size = new System.Drawing.Size(125, 22);
            this.dateTimePickerFinFournisseurArticle.TabIndex = 33;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 54);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(27, 17);
            this.label8.TabIndex = 32;
            this.label8.Text = "Fin";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(46, 17);
            this.label7.TabIndex = 31;
            this.label7.Text = "Début";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.buttonDisplayFournisseur);
            this.groupBox3.Controls.Add(this.dateTimePickerDebutFournisseur);
            this.groupBox3.Controls.Add(this.dateTimePickerFinFournisseur);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Location = new System.Drawing.Point(8, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(208, 117);
            this.groupBox3.TabIndex = 30;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Fournisseur";
            // 
            // buttonDisplayFournisseur
            // 
            this.buttonDisplayFournisseur.Location = new System.Drawing.Point(20, 76);
            this.buttonDisplayFournisseur.Name = "buttonDisplayFournisseur";
            this.buttonDisplayFournisseur.Size = new System.Drawing.Size(174, 27);
            this.buttonDisplayFournisseur.TabIndex = 29;
            this.buttonDisplayFournisseur.Text = "Afficher";
            this.buttonDisplayFournisseur.UseVisualStyleBackColor = true;
            this.buttonDisplayFournisseur.Click += new System.EventHandler(this.buttonDisplayFournisseur_Click);
            // 
            // dateTimePickerDebutFournisseur
            // 
            this.dateTimePickerDebutFournisseur.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDebutFournisseur.Location = new System.Drawing.Point(69, 20);
            this.dateTimePickerDebutFournisseur.Name = "dateTimePickerDebutFournisseur";
            this.dateTimePickerDebutFournisseur.Size = new System.Drawing.Size(125, 22);
            this.dateTimePickerDebutFournisseur.TabIndex = 25;
            // 
            // dateTimePickerFinFournisseur
            // 
            this.dateTimePickerFinFournisseur.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerFinFournisseur.Location = new System.Drawing.Point(69, 48);
            this.dateTimePickerFinFournisseur.Name = "dateTimePickerFinFournisseur";
            this.dateTimePickerFinFournisseur.Size = new System.Drawing.Size(125, 22);
            this.dateTimePickerFinFournisseur.TabIndex = 28;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 17);
            this.label6.TabIndex = 26;
            this.label6.Text = "Début";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(27, 17);
            this.label5.TabIndex = 27;
            this.label5.Text = "Fin";
            // 
            // buttonResetSupplier
            // 
            this.buttonResetSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonResetSupplier.BackColor = System.Drawing.Color.Red;
            this.buttonResetSupplier.FlatAppearance.BorderSize = 0;
            this.buttonResetSupplier.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonResetSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonResetSupplier.Location = new System.Drawing.Point(1061, 12);
            this.buttonResetSupplier.Name = "buttonResetSupplier";
            this.buttonResetSupplier.Size = new System.Drawing.Size(120, 36);
            this.buttonResetSupplier.TabIndex = 24;
            this.buttonResetSupplier.Text = "Reset";
            this.buttonResetSupplier.UseVisualStyleBackColor = false;
            this.buttonResetSupplier.Click += new System.EventHandler(this.buttonResetSupplier_Click);
            // 
            // dataGridViewSupplier
            // 
            this.dataGridViewSupplier.AllowUserToAddRows = false;
            this.dataGridViewSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewSupplier.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSupplier.Location = new System.Drawing.Point(713, 126);
            this.dataGridViewSupplier.Name = "dataGridViewSupplier";
            this.dataGridViewSupplier.RowHeadersWidth = 51;
            this.dataGridViewSupplier.RowTemplate.Height = 24;
            this.dataGridViewSupplier.Size = new System.Drawing.Size(468, 600);
            this.dataGridViewSupplier.TabIndex = 16;
            // 
            // chart3
            // 
            this.chart3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chart3.Cursor = System.Windows.Forms.Cursors.Arrow;
            legend3.Name = "Legend1";
            this.chart3.Legends.Add(legend3);
            this.chart3.Location = new System.Drawing.Point(8, 126);
            this.chart3.Name = "chart3";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Pie;
            series2.Legend = "Legend1";
            series2.Name = "s1";
            this.chart3.Series.Add(series2);
            this.chart3.Size = new System.Drawing.Size(699, 600);
            this.chart3.TabIndex = 15;
            this.chart3.Text = "chart3";
            // 
            // tabPageArticle
            // 
            this.tabPageArticle.Controls.Add(this.dataGridViewArticle);
            this.tabPageArticle.Controls.Add(this.chart4);
            this.tabPageArticle.Controls.Add(this.groupBox5);
            this.tabPageArticle.Controls.Add(this.buttonResetArticle);
            this.tabPageArticle.Location = new System.Drawing.Point(4, 25);
            this.tabPageArticle.Name = "tabPageArticle";
            this.tabPageArticle.Size = new System.Drawing.Size(1188, 729);
            this.tabPageArticle.TabIndex = 3;
            this.tabPageArticle.Text = "Articles";
            this.tabPageArticle.UseVisualStyleBackColor = true;
            // 
            // dataGridViewArticle
            // 
            this.dataGridViewArticle.AllowUserToAddRows = false;
            this.dataGridViewArticle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewArticle.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewArticle.Location = new System.Drawing.Point(717, 148);
            this.dataGridViewArticle.Name = "dataGridViewArticle";
            this.dataGridViewArticle.RowHeadersWidth = 51;
            this.dataGridViewArticle.RowTemplate.Height = 24;
            this.dataGridViewArticle.Size = new System.Drawing.Size(468, 578);
            this.dataGridViewArticle.TabIndex = 33;
            // 
            // chart4
            // 
            this.chart4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chart4.Cursor = System.Windows.Forms.Cursors.Arrow;
            legend4.Name = "Legend1";
            this.chart4.Legends.Add(legend4);
            this.chart4.Location = new System.Drawing.Point(3, 148);
            this.chart4.Name = "chart4";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Pie;
            series3.Legend = "Legend1";
            series3.Name = "s1";
            this.chart4.Series.Add(series3);
            this.chart4.Size = new System.Drawing.Size(699, 578);
            this.chart4.TabIndex = 32;
            this.chart4.Text = "chart4";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.buttonSearchArticle);
            this.groupBox5.Controls.Add(this.comboBoxNbrDisplayArticle);
            this.groupBox5.Controls.Add(this.textBoxSearchArticle);
            this.groupBox5.Controls.Add(this.buttonDisplayArticle);
            this.groupBox5.Controls.Add(this.dateTimePickerArticleDebut);
            this.groupBox5.Controls.Add(this.dateTimePickerArticleFin);
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Location = new System.Drawing.Point(3, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(551, 139);
            this.groupBox5.TabIndex = 31;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Article";
            // 
            // buttonSearchArticle
            // 
            this.buttonSearchArticle.Location = new System.Drawing.Point(215, 91);
            this.buttonSearchArticle.Name = "buttonSearchArticle";
            this.buttonSearchArticle.Size = new System.Drawing.Size(188, 27);
            this.buttonSearchArticle.TabIndex = 37;
            this.buttonSearchArticle.Text = "Rechercher";
            this.buttonSearchArticle.UseVisualStyleBackColor = true;
            this.buttonSearchArticle.Click += new System.EventHandler(this.buttonSearchArticle_Click);
            // 
            // comboBoxNbrDisplayArticle
            // 
            this.comboBoxNbrDisplayArticle.FormattingEnabled = true;
            this.comboBoxNbrDisplayArticle.Location = new System.Drawing.Point(215, 19);
            this.comboBoxNbrDisplayArticle.Name = "comboBoxNbrDisplayArticle";
            this.comboBoxNbrDisplayArticle.Size = new System.Drawing.Size(138, 24);
            this.comboBoxNbrDisplayArticle.TabIndex = 36;
            // 
            // textBoxSearchArticle
            // 
            this.textBoxSearchArticle.Location = new System.Drawing.Point(23, 93);
            this.textBoxSearchArticle.Name = "textBoxSearchArticle";
            this.textBoxSearchArticle.Size = new System.Drawing.Size(188, 22);
            this.textBoxSearchArticle.TabIndex = 0;
            this.textBoxSearchArticle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxSearchArticle_KeyPress);
            // 
            // buttonDisplayArticle
            // 
            this.buttonDisplayArticle.Location = new System.Drawing.Point(371, 19);
            this.buttonDisplayArticle.Name = "buttonDisplayArticle";
            this.buttonDisplayArticle.Size = new System.Drawing.Size(143, 27);
            this.buttonDisplayArticle.TabIndex = 29;
            this.buttonDisplayArticle.Text = "Afficher";
            this.buttonDisplayArticle.UseVisualStyleBackColor = true;
            this.buttonDisplayArticle.Click += new System.EventHandler(this.buttonDisplayArticle_Click);
            // 
            // dateTimePickerArticleDebut
            // 
            this.dateTimePickerArticleDebut.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerArticleDebut.Location = new System.Drawing.Point(69, 20);
            this.dateTimePickerArticleDebut.Name = "dateTimePickerArticleDebut";
            this.dateTimePickerArticleDebut.Size = new System.Drawing.Size(125, 22);
            this.dateTimePickerArticleDebut.TabIndex = 25;
            // 
            // dateTimePickerArticleFin
            // 
            this.dateTimePickerArticleFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerArticleFin.Location = new System.Drawing.Point(69, 54);
            this.dateTimePickerArticleFin.Name = "dateTimePickerArticleFin";
            this.dateTimePickerArticleFin.Size = new System.Drawing.Size(125, 22);
            this.dateTimePickerArticleFin.TabIndex = 28;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(20, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(46, 17);
            this.label9.TabIndex = 26;
            this.label9.Text = "Début";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(20, 54);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(27, 17);
            this.label10.TabIndex = 27;
            this.label10.Text = "Fin";
            // 
            // buttonResetArticle
            // 
            this.buttonResetArticle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonResetArticle.BackColor = System.Drawing.Color.Red;
            this.buttonResetArticle.FlatAppearance.BorderSize = 0;
            this.buttonResetArticle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonResetArticle.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonResetArticle.Location = new System.Drawing.Point(1055, 16);
            this.buttonResetArticle.Name = "buttonResetArticle";
            this.buttonResetArticle.Size = new System.Drawing.Size(120, 36);
            this.buttonResetArticle.TabIndex = 25;
            this.buttonResetArticle.Text = "Reset";
            this.buttonResetArticle.UseVisualStyleBackColor = false;
            this.buttonResetArticle.Click += new System.EventHandler(this.buttonResetArticle_Click);
            // 
            // tabPageTransporteur
            // 
            this.tabPageTransporteur.Controls.Add(this.dataGridViewTransporteur);
            this.tabPageTransporteur.Controls.Add(this.chart5);
            this.tabPageTransporteur.Controls.Add(this.buttonResetTransporteur);
            this.tabPageTransporteur.Controls.Add(this.groupBox6);
            this.tabPageTransporteur.Location = new System.Drawing.Point(4, 25);
            this.tabPageTransporteur.Name = "tabPageTransporteur";
            this.tabPageTransporteur.Size = new System.Drawing.Size(1188, 729);
            this.tabPageTransporteur.TabIndex = 4;
            this.tabPageTransporteur.Text = "Transporteur";
            this.tabPageTransporteur.UseVisualStyleBackColor = true;
            // 
            // dataGridViewTransporteur
            // 
            this.dataGridViewTransporteur.AllowUserToAddRows = false;
            this.dataGridViewTransporteur.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewTransporteur.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTransporteur.Location = new System.Drawing.Point(717, 106);
            this.dataGridViewTransporteur.Name = "dataGridViewTransporteur";
            this.dataGridViewTransporteur.RowHeadersWidth = 51;
            this.dataGridViewTransporteur.RowTemplate.Height = 24;
            this.dataGridViewTransporteur.Size = new System.Drawing.Size(468, 620);
            this.dataGridViewTransporteur.TabIndex = 35;
            // 
            // chart5
            // 
            this.chart5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chart5.Cursor = System.Windows.Forms.Cursors.Arrow;
            legend5.Name = "Legend1";
            this.chart5.Legends.Add(legend5);
            this.chart5.Location = new System.Drawing.Point(3, 106);
            this.chart5.Name = "chart5";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Pie;
            series4.Legend = "Legend1";
            series4.Name = "s1";
            this.chart5.Series.Add(series4);
            this.chart5.Size = new System.Drawing.Size(699, 620);
            this.chart5.TabIndex = 34;
            this.chart5.Text = "chart5";
            // 
            // buttonResetTransporteur
            // 
            this.buttonResetTransporteur.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonResetTransporteur.BackColor = System.Drawing.Color.Red;
            this.buttonResetTransporteur.FlatAppearance.BorderSize = 0;
            this.buttonResetTransporteur.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonResetTransporteur.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonResetTransporteur.Location = new System.Drawing.Point(1065, 6);
            this.buttonResetTransporteur.Name = "buttonResetTransporteur";
            this.buttonResetTransporteur.Size = new System.Drawing.Size(120, 36);
            this.buttonResetTransporteur.TabIndex = 33;
            this.buttonResetTransporteur.Text = "Reset";
            this.buttonResetTransporteur.UseVisualStyleBackColor = false;
            this.buttonResetTransporteur.Click += new System.EventHandler(this.buttonResetTransporteur_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.comboBoxTransporteur);
            this.groupBox6.Controls.Add(this.buttonDisplayTransporteur);
            this.groupBox6.Controls.Add(this.dateTimePickerDebutTransporteur);
            this.groupBox6.Controls.Add(this.dateTimePickerFinTransporteur);
            this.groupBox6.Controls.Add(this.label11);
            this.groupBox6.Controls.Add(this.label12);
            this.groupBox6.Location = new System.Drawing.Point(3, 3);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(399, 97);
            this.groupBox6.TabIndex = 32;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Transporteur";
            // 
            // comboBoxTransporteur
            // 
            this.comboBoxTransporteur.FormattingEnabled = true;
            this.comboBoxTransporteur.Location = new System.Drawing.Point(23, 57);
            this.comboBoxTransporteur.Name = "comboBoxTransporteur";
            this.comboBoxTransporteur.Size = new System.Drawing.Size(202, 24);
            this.comboBoxTransporteur.TabIndex = 36;
            // 
            // buttonDisplayTransporteur
            // 
            this.buttonDisplayTransporteur.Location = new System.Drawing.Point(241, 55);
            this.buttonDisplayTransporteur.Name = "buttonDisplayTransporteur";
            this.buttonDisplayTransporteur.Size = new System.Drawing.Size(143, 27);
            this.buttonDisplayTransporteur.TabIndex = 29;
            this.buttonDisplayTransporteur.Text = "Afficher";
            this.buttonDisplayTransporteur.UseVisualStyleBackColor = true;
            this.buttonDisplayTransporteur.Click += new System.EventHandler(this.buttonDisplayTransporteur_Click);
            // 
            // dateTimePickerDebutTransporteur
            // 
            this.dateTimePickerDebutTransporteur.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDebutTransporteur.Location = new System.Drawing.Point(69, 20);
            this.dateTimePickerDebutTransporteur.Name = "dateTimePickerDebutTransporteur";
            this.dateTimePickerDebutTransporteur.Size = new System.Drawing.Size(125, 22);
            this.dateTimePickerDebutTransporteur.TabIndex = 25;
            // 
            // dateTimePickerFinTransporteur
            // 
            this.dateTimePickerFinTransporteur.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerFinTransporteur.Location = new System.Drawing.Point(259, 20);
            this.dateTimePickerFinTransporteur.Name = "dateTimePickerFinTransporteur";
            this.dateTimePickerFinTransporteur.Size = new System.Drawing.Size(125, 22);
            this.dateTimePickerFinTransporteur.TabIndex = 28;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(20, 23);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(46, 17);
            this.label11.TabIndex = 26;
            this.label11.Text = "Début";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(210, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(27, 17);
            this.label12.TabIndex = 27;
            this.label12.Text = "Fin";
            // 
            // labelFirstDateClients
            // 
            this.labelFirstDateClients.AutoSize = true;
            this.labelFirstDateClients.Location = new System.Drawing.Point(653, 24);
            this.labelFirstDateClients.Name = "labelFirstDateClients";
            this.labelFirstDateClients.Size = new System.Drawing.Size(65, 17);
            this.labelFirstDateClients.TabIndex = 28;
            this.labelFirstDateClients.Text = "FirstDate";
            // 
            // labelFirstDateFrs
            // 
            this.labelFirstDateFrs.AutoSize = true;
            this.labelFirstDateFrs.Location = new System.Drawing.Point(570, 12);
            this.labelFirstDateFrs.Name = "labelFirstDateFrs";
            this.labelFirstDateFrs.Size = new System.Drawing.Size(65, 17);
            this.labelFirstDateFrs.TabIndex = 32;
            this.labelFirstDateFrs.Text = "FirstDate";
            // 
            // F_Stats
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1220, 782);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "F_Stats";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Statistiques";
            this.Load += new System.EventHandler(this.F_Stats_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPageCA.ResumeLayout(false);
            this.tabPageCA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.tabPageClients.ResumeLayout(false);
            this.tabPageClients.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).EndInit();
            this.tabPageFournisseur.ResumeLayout(false);
            this.tabPageFournisseur.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSupplier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart3)).EndInit();
            this.tabPageArticle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewArticle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart4)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabPageTransporteur.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTransporteur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart5)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageCA;
        private System.Windows.Forms.TabPage tabPageClients;
        private System.Windows.Forms.TabPage tabPageFournisseur;
        /// <summary>
        /// The yearly column chart. Its series is replaced at each display, and its area and title
        /// come from InitCA.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.Button buttonDisplayCA;
        private System.Windows.Forms.ComboBox comboBoxYearCA;
        private System.Windows.Forms.DataGridView dataGridViewCA;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonDisplayClient;
        private System.Windows.Forms.ComboBox comboBoxMailClient;
        /// <summary>
        /// The client grid has AllowUserToAddRows false, which the chart rebuild relies on when it
        /// reads every row's cell values.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewClient;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart2;
        private System.Windows.Forms.DateTimePicker dateTimePickerClientFin;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateTimePickerClientDebut;
        private System.Windows.Forms.Button buttonClientBiggerCommande;
        private System.Windows.Forms.Button buttonDisplayMultipleClient;
        private System.Windows.Forms.Button buttonResetCA;
        private System.Windows.Forms.Button buttonResetClient;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxNbrDisplayClient;
        /// <summary>
        /// The supplier grid, shared by the totals view and the per-article view, which swap its
        /// columns.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewSupplier;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart3;
        private System.Windows.Forms.Button buttonResetSupplier;
        private System.Windows.Forms.DateTimePicker dateTimePickerFinFournisseur;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dateTimePickerDebutFournisseur;
        private System.Windows.Forms.Button buttonDisplayFournisseur;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button buttonDisplayFournisseurArticle;
        private System.Windows.Forms.ComboBox comboBoxNbrDisplayFournisseur;
        private System.Windows.Forms.DateTimePicker dateTimePickerDebutFournisseurArticle;
        private System.Windows.Forms.DateTimePicker dateTimePickerFinFournisseurArticle;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBoxNameFournisseur;
        private System.Windows.Forms.TabPage tabPageArticle;
        private System.Windows.Forms.Button buttonResetArticle;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button buttonDisplayArticle;
        private System.Windows.Forms.DateTimePicker dateTimePickerArticleDebut;
        private System.Windows.Forms.DateTimePicker dateTimePickerArticleFin;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// The article grid, whose third column is filled by the per-reference price queries.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewArticle;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart4;
        private System.Windows.Forms.ComboBox comboBoxNbrDisplayArticle;
        private System.Windows.Forms.Button buttonSearchArticle;
        private System.Windows.Forms.TextBox textBoxSearchArticle;
        private System.Windows.Forms.TabPage tabPageTransporteur;
        private System.Windows.Forms.Button buttonResetTransporteur;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ComboBox comboBoxTransporteur;
        private System.Windows.Forms.Button buttonDisplayTransporteur;
        private System.Windows.Forms.DateTimePicker dateTimePickerDebutTransporteur;
        private System.Windows.Forms.DateTimePicker dateTimePickerFinTransporteur;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// The carrier grid, which holds one row per display.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewTransporteur;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart5;
        private System.Windows.Forms.Label labelFirstDateCA;
        private System.Windows.Forms.Label labelFirstDateClients;
        private System.Windows.Forms.Label labelFirstDateFrs;
    }
}
