/*
 * Runs a leave-request planner: it lists employees and adds new ones, offers pending requests
 * (STATUT 0) in a combo box for display or password-gated validation, and lists validated requests
 * (STATUT 1) in a second grid. Every database step goes through m_GSM, which Set must supply
 * before the form loads, and each method opens it, runs its SQL text and closes it again. Load
 * fills the employee list, pending requests, year choices and validated grid in that order.
 * Choosing a year builds a Monday-first calendar of that year in dataGridView1, and clicking a
 * validated row paints its days there in a random colour.
 */
using SoltiLib;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QUAROVIA
{
    /// <summary>
    /// Window holding the employee list, the request combo and both grids; InitializeComponent
    /// wires each button, combo and grid event to the handlers below.
    /// </summary>
    public class F_EDT : Form
    {
        #region Fields
        //VARIABLES GLOBALES

        private GsmLib.LibGSM m_GSM = null;

        /// <summary>
        /// Pending requests, cleared and rebuilt by LoadDemande; LoadDemandeInCombo reads only this
        /// list.
        /// </summary>
        private List<CDemande> m_LstDemande = new List<CDemande>();
        /// <summary>
        /// Validated requests appended by LoadDemandeIntoDGV; the validated grid is filled from
        /// GetDemandeValid's own fresh list instead.
        /// </summary>
        private List<CDemande> m_LstValidDemande = new List<CDemande>();

        /// <summary>
        /// The text typed in the validation prompt must equal this exactly before a request's
        /// status changes.
        /// </summary>
        private string m_PASSWORD = "CHANGE_ME";


        //Const
        private const string m_Lundi = "Monday";
        private const string m_Mardi = "Tuesday";
        private const string m_Mercredi = "Wednesday";
        private const string m_Jeudi = "Thursday";
        private const string m_Vendredi = "Friday";
        private const string m_Samedi = "Saturday";
        private const string m_Dimanche = "Sunday";

        //FILTRE DE LISTE DES DEMANDES
        private int m_Year = 0;

        //Liste des dates du mois en cours
        private List<DateTime> m_LstCurrentMonth = new List<DateTime>();

        #endregion

        #region Constructor
        public F_EDT()
        {
            // Only builds the controls; m_GSM stays null until Set is called, and F_EDT_Load
            // already queries through it, so Set must come before the form is shown.
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        public void Set(GsmLib.LibGSM GSM)
        {
            // Keeps the shared helper; each query method below opens and closes it around its own
            // work.
            m_GSM = GSM;
        }

        #endregion

        #region Private Methods

        private void buttonAddSalarie_Click(object sender, EventArgs e)
        {
            // Only the empty string is refused; a name made of spaces passes on to the database.
            if (textBoxSalarie.Text == "")
            {
                MessageBox.Show("Vous devez saisir un nom");
            }
            else
            {
                //Recupération parametres
                string argSalarie = textBoxSalarie.Text;
                // Doubles each single quote so the name stays inside the quoted SQL literal, e.g.
                // O'Neil becomes O''Neil.
                string argSalarieSql = argSalarie.Replace("'", "''");

                m_GSM.Open();
                string requete = "SELECT ID FROM t_salaries WHERE NOM = '" + argSalarieSql + "'";

                // A null result is taken as no employee with that exact name, so the insert runs;
                // any non-null value blocks the duplicate.
                object getID = m_GSM.GetValue(requete, true);
                if (getID == null)
                {
                    string requeteInsert = "INSERT INTO t_salaries (NOM) VALUES ('" + argSalarieSql + "')";
                    m_GSM.NonQuery(requeteInsert);
                }
                else
                {
                    MessageBox.Show("Ce salarié existe déjà !");

                }
                // Closed on both branches before reloading, because LoadSalarie opens the
                // connection again itself.
                m_GSM.Close();

                textBoxSalarie.Text = "";
                LoadSalarie();

            }


        }

        //Charge la liste des salariés
        public void LoadSalarie()
        {
            // Cleared first so repeated calls don't stack names; the query selects one column, so
            // each returned item is one employee name.
            listBoxSalarie.Items.Clear();
            string requete = "SELECT NOM FROM t_salaries";

            m_GSM.Open();
            List<object> LstSalarie = m_GSM.ExecuteReader(requete);

            if (LstSalarie.Count > 0)
            {
                foreach (object item in LstSalarie)
                {
                    listBoxSalarie.Items.Add(item);
                }
            }
            m_GSM.Close();
        }

        //Charge dans la variable m_LstDemande toutes les demande ayant un statut en cours pour gérer la validation
        public void LoadDemande()
        {
            m_LstDemande.Clear();

            // STATUT 0 marks a request not yet validated; buttonValidDemande_Click sets it to 1,
            // which drops the request from this query.
            string requeteDemande = "SELECT * FROM t_demandes WHERE STATUT = 0";

            m_GSM.Open();
            // The result is read below as one flat list of values, six per row in column order:
            // ID, name, description, start, end, status.
            List<object> LstDemande = m_GSM.ExecuteReader(requeteDemande);

            // i is the position inside the current six-value record and goes back to 0 after the
            // status value.
            int i = 0;
            string argID = "";
            string argUser = "";
            string argDesc = "";
            string argDebut = "";
            string argFin = "";
            string argType = "";

            CDemande currDemande = null;

            if (LstDemande != null && LstDemande.Count > 0)
            {
                foreach (object item in LstDemande)
                {
                    // Example: values 7, Dupont, text, start, end, 0 give one CDemande with ID 7;
                    // a trailing group of fewer than six values is dropped, since only case 5
                    // builds an object.
                    switch (i)
                    {
                        case 0://ID
                            argID = item.ToString();
                            i++;
                            break;
                        case 1://Nom
                            argUser = item.ToString();
                            i++;
                            break;
                        case 2://Desc
                            argDesc = item.ToString();
                            i++;
                            break;
                        case 3://Debut
                            argDebut = item.ToString();
                            i++;
                            break;
                        case 4://Fin
                            argFin = item.ToString();
                            i++;
                            break;
                        case 5://Statut
                            argType = item.ToString();
                            i = 0;


                            currDemande = new CDemande();
                            // Text is turned back into typed fields with ConvToInt and ConvToDate;
                            // ID and STATUT become integers, DEBUT and FIN dates.
                            currDemande.ID = SoltiLib.Tools.ConvToInt(argID);
                            currDemande.NOM = argUser;
                            currDemande.DESCRIPTION = argDesc;
                            currDemande.DEBUT = SoltiLib.Tools.ConvToDate(argDebut);
                            currDemande.FIN = SoltiLib.Tools.ConvToDate(argFin);
                            currDemande.STATUT = SoltiLib.Tools.ConvToInt(argType);


                            m_LstDemande.Add(currDemande);
                            break;
                    }
                }
            }



            m_GSM.Close();

        }

        public void LoadDemandeInCombo()
        {
            // With no pending request it returns before clearing; buttonValidDemande_Click clears
            // the items itself first, so the combo ends empty after the last validation.
            if (m_LstDemande.Count == 0)
                return;

            comboBoxDemande.Items.Clear();
            foreach (CDemande item in m_LstDemande)
            {
                // Each entry reads NOM_ID, e.g. Dupont_7; the display and validate handlers split
                // on the last underscore to recover the ID.
                comboBoxDemande.Items.Add(item.NOM + "_" + item.ID.ToString());
            }
        }

        private void F_EDT_Load(object sender, EventArgs e)
        {
            LoadSalarie();
            LoadDemande();
            // Must follow LoadDemande, which fills the list this reads.
            LoadDemandeInCombo();
            FillComboYear();
            LoadDemandeIntoDGV();
            // Columns must exist before LoadDemandeValidInDGV2 adds rows to this grid.
            InitDGV2();
            LoadDemandeValidInDGV2(GetDemandeValid());

            // Sorts on the Debut column; its cells hold DateTime values (see InitDGV2), so the
            // order is chronological, not textual.
            dataGridView2.Sort(dataGridView2.Columns[2], System.ComponentModel.ListSortDirection.Ascending);

        }


        #endregion

        private void buttonAddDemande_Click(object sender, EventArgs e)
        {

            F_AddDemande form = new F_AddDemande();
            form.Set(m_GSM);
            // ShowDialog blocks until the dialog closes, so the reload below sees any request it
            // inserted.
            form.ShowDialog();

            LoadDemande();
            LoadDemandeInCombo();
        }

        private void buttonDisplay_Click(object sender, EventArgs e)
        {
            string selectedCombo = comboBoxDemande.Text;
            //L'ID suit le dernier "_" (un nom peut en contenir) ; un texte sans "_" ne désigne aucune demande
            if (!selectedCombo.Contains("_"))
                return;

            // Example: Jean_Paul_12 gives name Jean_Paul and ID text 12.
            string[] TabParam = { selectedCombo.Substring(0, selectedCombo.LastIndexOf('_')), selectedCombo.Substring(selectedCombo.LastIndexOf('_') + 1) };
            // The ID is converted to an integer before it is concatenated into the three queries.
            int ID = SoltiLib.Tools.ConvToInt(TabParam[1]);

            string requete = "SELECT DESCRIPTION FROM t_demandes WHERE ID = " + ID;
            string requeteDebut = "SELECT DEBUT FROM t_demandes WHERE ID = " + ID;
            string requeteFin = "SELECT FIN FROM t_demandes WHERE ID = " + ID;

            m_GSM.Open();
            // Three single-value reads on one open connection; a null result simply shows as empty
            // text in the message.
            object getDesc = m_GSM.GetValue(requete, true);
            object getDebut = m_GSM.GetValue(requeteDebut, true);
            object getFin = m_GSM.GetValue(requeteFin, true);
            m_GSM.Close();

            string msg = "Date de debut : " + getDebut;
            msg += "\r\n";
            msg += "Date de fin : " + getFin;
            msg += "\r\n";
            msg += "Salarié : " + TabParam[0];
            msg += "\r\n";
            msg += "\r\n";
            msg += "Description :";
            msg += "\r\n";
            msg += getDesc;

            MessageBox.Show(msg);

        }

        private void buttonValidDemande_Click(object sender, EventArgs e)
        {
            string selectedCombo = comboBoxDemande.Text;
            // Same NOM_ID check as buttonDisplay_Click; text typed without an underscore is
            // refused.
            if (!selectedCombo.Contains("_"))
            {
                MessageBox.Show("Vous devez sélectionner une demande");
            }
            else
            {
                SoltiMessageForm form = new SoltiMessageForm();
                string pwd = form.GetString2("Mot de passe", "");
                // Plain string comparison: case and spaces must match exactly.
                if (pwd != m_PASSWORD)
                {
                    MessageBox.Show("Mot de passe incorrect");
                }
                else
                {
                    string[] TabParam = { selectedCombo.Substring(0, selectedCombo.LastIndexOf('_')), selectedCombo.Substring(selectedCombo.LastIndexOf('_') + 1) };
                    string user = TabParam[0];
                    // Converted to int and back to text, so only the integer form reaches the
                    // UPDATE.
                    string ID = SoltiLib.Tools.ConvToInt(TabParam[1]).ToString();

                    // Status 1 is what GetDemandeValid selects and LoadDemande's STATUT = 0 filter
                    // excludes, so the request moves from the combo to the validated grid.
                    string requete = "UPDATE t_demandes SET STATUT = 1 WHERE ID = " + ID;

                    m_GSM.Open();
                    m_GSM.NonQuery(requete);
                    m_GSM.Close();

                    MessageBox.Show("Demande validée");
                    comboBoxDemande.Text = "";
                    comboBoxDemande.Items.Clear();

                    // Pending list, combo and validated grid are rebuilt in this order so every
                    // view reflects the new status.
                    LoadDemande();
                    LoadDemandeInCombo();
                    LoadDemandeValidInDGV2(GetDemandeValid());

                }

            }

        }
        /// <summary>
        /// Despite its name it fills no grid: it reads the IDs of validated requests, then each
        /// full row by ID, and appends the parsed requests to m_LstValidDemande.
        /// </summary>
        public void LoadDemandeIntoDGV()
        {
            string requete = "SELECT ID FROM t_demandes WHERE STATUT = 1";

            m_GSM.Open();
            // The connection stays open across the inner per-ID queries and is closed once at the
            // end.
            List<object> LstID = m_GSM.ExecuteReader(requete);

            if (LstID.Count > 0)
            {
                foreach (object item in LstID)
                {
                    //On crée un objet demande

                    string requeteDemande = "SELECT * FROM t_demandes WHERE ID = " + item;
                    // One row per ID, parsed six values at a time exactly as in LoadDemande.
                    List<object> LstDemande = m_GSM.ExecuteReader(requeteDemande);

                    int i = 0;
                    string argID = "";
                    string argUser = "";
                    string argDesc = "";
                    string argDebut = "";
                    string argFin = "";
                    string argType = "";

                    CDemande currDemande = null;

                    foreach (object item2 in LstDemande)
                    {
                        switch (i)
                        {
                            case 0://ID
                                argID = item2.ToString();
                                i++;
                                break;
                            case 1://Nom
                                argUser = item2.ToString();
                                i++;
                                break;
                            case 2://Desc
                                argDesc = item2.ToString();
                                i++;
                                break;
                            case 3://Debut
                                argDebut = item2.ToString();
                                i++;
                                break;
                            case 4://Fin
                                argFin = item2.ToString();
                                i++;
                                break;
                            case 5://Statut
                                argType = item2.ToString();
                                i = 0;


                                currDemande = new CDemande();
                                currDemande.ID = SoltiLib.Tools.ConvToInt(argID);
                                currDemande.NOM = argUser;
                                currDemande.DESCRIPTION = argDesc;
                                currDemande.DEBUT = SoltiLib.Tools.ConvToDate(argDebut);
                                currDemande.FIN = SoltiLib.Tools.ConvToDate(argFin);
                                currDemande.STATUT = SoltiLib.Tools.ConvToInt(argType);


                                m_LstValidDemande.Add(currDemande);
                                break;
                        }
                    }

                }
            }

            m_GSM.Close();
        }


        #region DATAGRIDVIEW1

        /// <summary>
        /// Four fixed years, then every following year up to the current one inclusive, so the list
        /// grows with the clock without code changes.
        /// </summary>
        private void FillComboYear()
        {
            comboBoxYear.Items.Clear();
            comboBoxYear.Items.Add("2022");
            comboBoxYear.Items.Add("2023");
            comboBoxYear.Items.Add("2024");
            comboBoxYear.Items.Add("2025");
            for (int year = 2026; year <= DateTime.Now.Year; year++)
                comboBoxYear.Items.Add(year.ToString());
        }

        //Initialise le DGV 
        private void InitDGV(int Year)
        {
            // Rebuilt from scratch on every year change, which also drops any colouring from
            // earlier clicks.
            dataGridView1.Columns.Clear();
            dataGridView1.Rows.Clear();

            //Initialisation des colonnes
            dataGridView1.Columns.Add("Lundi", "Lundi");
            dataGridView1.Columns.Add("Mardi", "Mardi");
            dataGridView1.Columns.Add("Mercredi", "Mercredi");
            dataGridView1.Columns.Add("Jeudi", "Jeudi");
            dataGridView1.Columns.Add("Vendredi", "Vendredi");
            dataGridView1.Columns.Add("Samedi", "Samedi");
            dataGridView1.Columns.Add("Dimanche", "Dimanche");

            int rowNumber = 0;

            //On commence en Lundi car France
            DateTime firstDayOfYear = new DateTime(Year, 1, 1);
            // DayOfWeek counts Sunday as 0; mapping Sunday to 7 and subtracting one gives a
            // Monday-first column 0 to 6. Example: a year starting on Wednesday (3) starts in
            // column 2, one starting on Sunday (0 to 7) in column 6.
            int nbFirstDay = Convert.ToInt32(firstDayOfYear.DayOfWeek);
            if (nbFirstDay == 0)
                nbFirstDay = 7;
            nbFirstDay--;

            //Au maximum, tu as besoin de 54 lignes pour afficher toutes les semaines de l'année
            int limitRow = 54;
            //Ajoute 54 lignes
            for (int i = 0; i < limitRow; i++)
                dataGridView1.Rows.Add();

            //Parcourt de chaque mois
            int maxMonth = 12;
            // Row limit check: a leap year starting on Sunday puts 1 January alone in row 0 column
            // 6, 364 days then fill rows 1 to 52, and 31 December lands in row 53, the 54th row.
            for (int indexMonth = 1; indexMonth <= maxMonth; indexMonth++)
            {
                int nbDaysMonth = DateTime.DaysInMonth(Year, indexMonth);

                for (int indexDay = 1; indexDay <= nbDaysMonth; indexDay++)
                {
                    DateTime currentDate = new DateTime(Year, indexMonth, indexDay);
                    // FindDayInDGV finds a day by rebuilding this same dd/MM text, so the two
                    // formats must stay in step.
                    string currDate = currentDate.ToString("dd/MM");

                    // Past Sunday the column wraps to Monday on the next row.
                    if (nbFirstDay == 7)
                    {
                        rowNumber++;
                        nbFirstDay = 0;
                    }

                    dataGridView1.Rows[rowNumber].Cells[nbFirstDay].Value = currDate;
                    // Processes pending window messages after each of the roughly 365 cell writes
                    // so the window keeps repainting during the fill.
                    Application.DoEvents();
                    nbFirstDay++;
                }
            }
        }
        #endregion

        #region DATAGRIDVIEW2
        private void InitDGV2()
        {
            dataGridView2.Columns.Clear();

            //Initialisation des colonnes
            dataGridView2.Columns.Add("NOM", "Nom");
            dataGridView2.Columns.Add("DESCRIPTION", "Description");
            dataGridView2.Columns.Add("DEBUT", "Debut");
            dataGridView2.Columns.Add("FIN", "Fin");
            //Les dates sont gardées en DateTime (tri chronologique), affichées en date courte
            dataGridView2.Columns[2].CellTemplate.ValueType = dataGridView2.Columns[3].CellTemplate.ValueType = typeof(DateTime);
            // d is the current culture's short date pattern; the cell still holds the full
            // DateTime for sorting.
            dataGridView2.Columns[2].DefaultCellStyle.Format = dataGridView2.Columns[3].DefaultCellStyle.Format = "d";

        }

        //Lit dans la base de données toutes les demandes validées
        //Retourne une liste de demandes
        private List<CDemande> GetDemandeValid()
        {
            // Same two-step read as LoadDemandeIntoDGV, but into a new local list, so repeated
            // calls never accumulate.
            List<CDemande> LstValidDemande = new List<CDemande>();
            m_GSM.Open();

            string requete = "SELECT ID FROM t_demandes WHERE STATUT = 1";

            // IDs are read first; each is then queried alone on the same open connection.
            List<object> LstID = m_GSM.ExecuteReader(requete);

            if (LstID.Count > 0)
            {
                foreach (object item in LstID)
                {
                    //On crée un objet demande

                    string requeteDemande = "SELECT * FROM t_demandes WHERE ID = " + item;
                    // One row's six values, in the same column order as LoadDemande expects.
                    List<object> LstDemande = m_GSM.ExecuteReader(requeteDemande);

                    int i = 0;
                    string argID = "";
                    string argNom = "";
                    string argDesc = "";
                    string argDebut = "";
                    string argFin = "";
                    string argType = "";

                    CDemande currDemande = null;

                    foreach (object item2 in LstDemande)
                    {
                        switch (i)
                        {
                            case 0://ID
                                argID = item2.ToString();
                                i++;
                                break;
                            case 1://Nom
                                argNom = item2.ToString();
                                i++;
                                break;
                            case 2://Desc
                                argDesc = item2.ToString();
                                i++;
                                break;
                            case 3://Debut
                                argDebut = item2.ToString();
                                i++;
                                break;
                            case 4://Fin
                                argFin = item2.ToString();
                                i++;
                                break;
                            case 5://Statut
                                argType = item2.ToString();
                                i = 0;


                                currDemande = new CDemande();
                                currDemande.ID = SoltiLib.Tools.ConvToInt(argID);
                                currDemande.NOM = argNom;
                                currDemande.DESCRIPTION = argDesc;
                                currDemande.DEBUT = SoltiLib.Tools.ConvToDate(argDebut);
                                currDemande.FIN = SoltiLib.Tools.ConvToDate(argFin);
                                currDemande.STATUT = SoltiLib.Tools.ConvToInt(argType);


                                LstValidDemande.Add(currDemande);

                                break;

                        }
                    }
                }
            }

            m_GSM.Close();
            return LstValidDemande;
        }
        /// <summary>
        /// For each request touching the given year and month, it looks up the calendar cells of
        /// its start and end days; every other request raises its own message box.
        /// </summary>
        private void LoadDemandeValidInDGV(int Year, int Month, List<CDemande> lst)
        {
            if (lst.Count == 0)
                return;



            foreach (CDemande item in lst)
            {
                DateTime dateDebut = item.DEBUT;
                DateTime dateFin = item.FIN;

                int yearDebut = dateDebut.Year;
                int monthDebut = dateDebut.Month;

                int yearFin = dateFin.Year;
                int monthFin = dateFin.Month;

                // Rejected only when neither year matches, so a request crossing New Year into the
                // selected year passes.
                if (yearDebut != Year && yearFin != Year)
                {
                    MessageBox.Show("La demande n'est pas dans la même année sélectionner");
                }
                else
                {
                    // Months are compared without their years, as for the year test above.
                    if (monthDebut != Month && monthFin != Month)
                    {
                        MessageBox.Show("La demande n'est pas dans le même mois sélectionner");
                    }
                    else
                    {

                        CPoint pointDebut = FindDayInDGV(dateDebut.Day, dateDebut.Month);
                        CPoint pointFin = FindDayInDGV(dateFin.Day, dateFin.Month);

                    }


                }




            }





        }

        //Charge dans le datagridview les demandes validées
        private void LoadDemandeValidInDGV2(List<CDemande> lst)
        {
            // Rows are cleared before the empty check, so an empty list still empties the grid.
            dataGridView2.Rows.Clear();

            if (lst.Count == 0)
                return;

            foreach (CDemande item in lst)
            {
                // Date drops the time of day; the values stay DateTime so the Debut sort and the d
                // format apply.
                dataGridView2.Rows.Add(item.NOM,
                                       item.DESCRIPTION,
                                       item.DEBUT.Date,
                                       item.FIN.Date);

            }
        }


        //Trouve dans le daraGridView la coordonnées du jour passé en paramètre
        private CPoint FindDayInDGV(int day, int Month)
        {
            // When no cell matches, this freshly built CPoint is returned unchanged.
            CPoint point = new CPoint();

            //Index de la dernière colonne = 6;
            int maxCol = 6;
            string JourRechercher = "";
            string MonthRechercher = "";

            if (day.ToString().Length < 2)
                JourRechercher = "0" + day.ToString();
            else
                JourRechercher = day.ToString();

            if (Month.ToString().Length < 2)
                MonthRechercher = "0" + Month.ToString();
            else
                MonthRechercher = Month.ToString();


            // Zero-padded to match InitDGV's dd/MM text. Example: day 5, month 3 gives 05/03.
            string DateRechercher = JourRechercher + "/" + MonthRechercher;

            // Scans rows top to bottom and columns left to right, returning the first match;
            // InitDGV writes each day once, so that is the only one.
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                int index = 0;

                while (index <= maxCol)
                {
                    // Empty cells, before 1 January, after 31 December and in spare rows, are
                    // skipped.
                    if (row.Cells[index].Value == null)
                    {

                    }
                    else
                    {
                        if (row.Cells[index].Value.ToString() == DateRechercher)
                        {
                            point.indexRow = row.Cells[index].RowIndex;
                            point.indexCol = row.Cells[index].ColumnIndex;

                            return point;
                        }

                    }
                    index++;
                }



            }


            return point;
        }




        #region EVENTS
        private void comboBoxYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chosen year goes to m_Year, which dataGridView2_CellClick checks request dates
            // against, and the calendar is rebuilt for it.
            int SelectedValue = SoltiLib.Tools.ConvToInt(comboBoxYear.SelectedItem.ToString());
            m_Year = SelectedValue;
            InitDGV(SelectedValue);
        }

        private void ResetColorOfDGV1()
        {
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // Sets each row's default background to white.
                row.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            }
        }
        private void ResetColorOfDGV2()
        {
            foreach (DataGridViewRow row in dataGridView2.Rows)
            {
                row.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            }
        }





        //Permet de colorier les datagridview
        private void ColorWhenDateFinIsOk(CPoint pointDebut, CPoint pointFin, int durationDays, System.Drawing.Color color)
        {
            // Colours durationDays + 1 cells from pointDebut in reading order; reaching column 7
            // moves to column 0 of the next row and decrements indexDay so the wrap step uses no
            // day. Example: start at row 2 column 5 with durationDays 3 colours (2,5), (2,6),
            // (3,0), (3,1).
            int indexRow = pointDebut.indexRow;
            int indexCol = pointDebut.indexCol;


            for (int indexDay = 0; indexDay <= durationDays; indexDay++)
            {
                if (indexCol < 7)
                {
                    dataGridView1.Rows[indexRow].Cells[indexCol].Style.BackColor = color;


                    indexCol++;
                }
                else
                {

                    indexCol = 0;

                    indexDay--;

                    indexRow++;
                }

            }
        }

        //Colorie le datagridview jusqu'au dernier jour de l'année quand la date de fin n'est pas dans l'année
        private void ColorWhenDateFinIsBad(CPoint pointDebut, CPoint pointFin)
        {
            // A new Random is made on each call and one colour is picked for the whole stretch.
            Random rand = new Random();

            // Choisissez une couleur aléatoire
            System.Drawing.Color couleur = System.Drawing.Color.FromArgb(rand.Next(256), rand.Next(256), rand.Next(256));
            CPoint pointDernierJour = FindDayInDGV(31, 12);
            // The day count is the cell distance to 31 December: rows apart times 7 plus the
            // column difference. Example: start at row 50 column 2, 31/12 at row 52 column 4 gives
            // 2*7 + 2 = 16, so 17 cells are coloured.
            ColorWhenDateFinIsOk(pointDebut, pointDernierJour, (pointDernierJour.indexRow - pointDebut.indexRow) * 7 + pointDernierJour.indexCol - pointDebut.indexCol, couleur);
        }


        private void dataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only InitDGV adds rows to dataGridView1, so an empty grid means no year has been
            // chosen yet.
            if (dataGridView1.Rows.Count == 0)
            {
                MessageBox.Show("Vous devez sélectionner une année");
                return;
            }

            // A click on the column header row gives index -1.
            if (e.RowIndex == -1)
                return;


            // Cells hold DateTime values; they go through text and back through ConvToDate.
            string dateDebut = dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString();
            string dateFin = dataGridView2.Rows[e.RowIndex].Cells[3].Value.ToString();

            DateTime dateD = SoltiLib.Tools.ConvToDate(dateDebut);
            DateTime dateF = SoltiLib.Tools.ConvToDate(dateFin);

            // The start must fall in the displayed year, or FindDayInDGV would look for a day that
            // isn't on this calendar.
            if (dateD.Year != m_Year)
            {
                MessageBox.Show("L'année de la demande sélectionnée ne correspond pas à l'année sélectionné");
                return;
            }





            CPoint pointDebut = FindDayInDGV(dateD.Day, dateD.Month);
            CPoint pointFin = FindDayInDGV(dateF.Day, dateF.Month);

            // An end beyond the displayed year is handled by colouring through 31 December.
            if (dateF.Year != m_Year)
            {
                ColorWhenDateFinIsBad(pointDebut, pointFin);
            }
            else
            {
                //On va récupérer la durée en jour
                TimeSpan duration = dateF - dateD;


                Random rand = new Random();
                // Choisissez une couleur aléatoire
                System.Drawing.Color couleur = System.Drawing.Color.FromArgb(rand.Next(256), rand.Next(256), rand.Next(256));
                ColorWhenDateFinIsOk(pointDebut, pointFin, duration.Days, couleur);

                // The request row takes the same colour as its days, linking list and calendar;
                // this happens only when start and end share the selected year.
                dataGridView2.Rows[e.RowIndex].DefaultCellStyle.BackColor = couleur;
            }



        }


        #endregion



        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;

        private ListBox listBoxSalarie;
        private Label label1;
        private TextBox textBoxSalarie;
        private Button buttonAddSalarie;
        private DataGridView dataGridView1;
        private Label label2;
        private ComboBox comboBoxDemande;
        private Button buttonValidDemande;
        private Button buttonAddDemande;
        private Button buttonDisplay;
        private ComboBox comboBoxYear;
        private Label label3;
        private DataGridView dataGridView2;

        protected override void Dispose(bool disposing)
        {
            // Frees the designer container's components when disposing explicitly, then lets the
            // base form release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and hooks the handlers; both grids are read-only with
        /// AllowUserToAddRows off, so dataGridView1 holds only the rows InitDGV adds, which
        /// dataGridView2_CellClick relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.listBoxSalarie = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxSalarie = new System.Windows.Forms.TextBox();
            this.buttonAddSalarie = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxDemande = new System.Windows.Forms.ComboBox();
            this.buttonValidDemande = new System.Windows.Forms.Button();
            this.buttonAddDemande = new System.Windows.Forms.Button();
            this.buttonDisplay = new System.Windows.Forms.Button();
            this.comboBoxYear = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // listBoxSalarie
            // 
            this.listBoxSalarie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listBoxSalarie.FormattingEnabled = true;
            this.listBoxSalarie.ItemHeight = 16;
            this.listBoxSalarie.Location = new System.Drawing.Point(12, 37);
            this.listBoxSalarie.Name = "listBoxSalarie";
            this.listBoxSalarie.Size = new System.Drawing.Size(155, 644);
            this.listBoxSalarie.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(7, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 25);
            this.label1.TabIndex = 1;
            this.label1.Text = "Salariés";
            // 
            // textBoxSalarie
            // 
            this.textBoxSalarie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxSalarie.Location = new System.Drawing.Point(12, 689);
            this.textBoxSalarie.Name = "textBoxSalarie";
            this.textBoxSalarie.Size = new System.Drawing.Size(155, 22);
            this.textBoxSalarie.TabIndex = 2;
            // 
            // buttonAddSalarie
            // 
            this.buttonAddSalarie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonAddSalarie.Location = new System.Drawing.Point(12, 717);
            this.buttonAddSalarie.Name = "buttonAddSalarie";
            this.buttonAddSalarie.Size = new System.Drawing.Size(155, 35);
            this.buttonAddSalarie.TabIndex = 3;
            this.buttonAddSalarie.Text = "Ajouter";
            this.buttonAddSalarie.UseVisualStyleBackColor = true;
            this.buttonAddSalarie.Click += new System.EventHandler(this.buttonAddSalarie_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(191, 130);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 51;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.Size = new System.Drawing.Size(955, 428);
            this.dataGridView1.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(186, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 25);
            this.label2.TabIndex = 5;
            this.label2.Text = "Demandes";
            // 
            // comboBoxDemande
            // 
            this.comboBoxDemande.FormattingEnabled = true;
            this.comboBoxDemande.Location = new System.Drawing.Point(191, 37);
            this.comboBoxDemande.Name = "comboBoxDemande";
            this.comboBoxDemande.Size = new System.Drawing.Size(271, 24);
            this.comboBoxDemande.TabIndex = 6;
            // 
            // buttonValidDemande
            // 
            this.buttonValidDemande.BackColor = System.Drawing.Color.LimeGreen;
            this.buttonValidDemande.FlatAppearance.BorderSize = 0;
            this.buttonValidDemande.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonValidDemande.Location = new System.Drawing.Point(599, 31);
            this.buttonValidDemande.Name = "buttonValidDemande";
            this.buttonValidDemande.Size = new System.Drawing.Size(128, 35);
            this.buttonValidDemande.TabIndex = 7;
            this.buttonValidDemande.Text = "Valider";
            this.buttonValidDemande.UseVisualStyleBackColor = false;
            this.buttonValidDemande.Click += new System.EventHandler(this.buttonValidDemande_Click);
            // 
            // buttonAddDemande
            // 
            this.buttonAddDemande.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddDemande.Location = new System.Drawing.Point(939, 12);
            this.buttonAddDemande.Name = "buttonAddDemande";
            this.buttonAddDemande.Size = new System.Drawing.Size(207, 49);
            this.buttonAddDemande.TabIndex = 8;
            this.buttonAddDemande.Text = "Faire une demande";
            this.buttonAddDemande.UseVisualStyleBackColor = true;
            this.buttonAddDemande.Click += new System.EventHandler(this.buttonAddDemande_Click);
            // 
            // buttonDisplay
            // 
            this.buttonDisplay.Location = new System.Drawing.Point(468, 31);
            this.buttonDisplay.Name = "buttonDisplay";
            this.buttonDisplay.Size = new System.Drawing.Size(128, 35);
            this.buttonDisplay.TabIndex = 9;
            this.buttonDisplay.Text = "Afficher";
            this.buttonDisplay.UseVisualStyleBackColor = true;
            this.buttonDisplay.Click += new System.EventHandler(this.buttonDisplay_Click);
            // 
            // comboBoxYear
            // 
            this.comboBoxYear.FormattingEnabled = true;
            this.comboBoxYear.Location = new System.Drawing.Point(191, 100);
            this.comboBoxYear.Name = "comboBoxYear";
            this.comboBoxYear.Size = new System.Drawing.Size(102, 24);
            this.comboBoxYear.TabIndex = 10;
            this.comboBoxYear.SelectedIndexChanged += new System.EventHandler(this.comboBoxYear_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(186, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 25);
            this.label3.TabIndex = 11;
            this.label3.Text = "Années";
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Location = new System.Drawing.Point(191, 564);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowHeadersWidth = 51;
            this.dataGridView2.RowTemplate.Height = 24;
            this.dataGridView2.Size = new System.Drawing.Size(955, 188);
            this.dataGridView2.TabIndex = 24;
            this.dataGridView2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellClick);
            // 
            // F_EDT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1162, 764);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBoxYear);
            this.Controls.Add(this.buttonDisplay);
            this.Controls.Add(this.buttonAddDemande);
            this.Controls.Add(this.buttonValidDemande);
            this.Controls.Add(this.comboBoxDemande);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.buttonAddSalarie);
            this.Controls.Add(this.textBoxSalarie);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBoxSalarie);
            this.Name = "F_EDT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "F_EDT";
            this.Load += new System.EventHandler(this.F_EDT_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion


    }


}
