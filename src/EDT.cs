/*
 * Builds a year calendar in a grid, one week per row from Monday to Sunday, and loads pending
 * (STATUT 0) and approved (STATUT 1) requests from t_demandes and employee names from t_salaries.
 * An approved request's days are painted on the calendar in a random color. Static state links the
 * steps: m_Year is set when a year is picked and checked on each request click, and m_LstDemande
 * holds pending requests for the combo. The combo text "NOM_ID" is split back into name and ID
 * when a request is shown or approved. Each database method opens the connection itself and closes
 * it at its end.
 */
using GsmLib;
using SoltiLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace QUAROVIA
{
    public class EDT
    {
        /// <summary>
        /// ValidDemandeClick compares the typed text against this value and goes on to approve only
        /// on an exact match.
        /// </summary>
        public static String m_PASSWORD = "<PASSWORD>";
        /// <summary>
        /// Pending requests (STATUT 0), refilled by LoadDemande and listed in the combo as
        /// "NOM_ID".
        /// </summary>
        public static List<CDemande> m_LstDemande = new List<CDemande>();
        /// <summary>
        /// Approved requests appended by LoadDemandeIntoDGV; nothing in this class clears it.
        /// </summary>
        public static List<CDemande> m_LstValidDemande = new List<CDemande>();
        /// <summary>
        /// Year currently drawn in the calendar grid, 0 until a year is picked; DgvDemandeCellClick
        /// refuses requests whose start or end year differs.
        /// </summary>
        public static int m_Year = 0;


        /// <summary>
        /// Paints durationDays + 1 consecutive day cells from pointDebut, left to right, wrapping
        /// to column 0 of the next row after Sunday. Example: start at column 5 with durationDays 3
        /// paints columns 5 and 6 of that row, then columns 0 and 1 of the next.
        /// </summary>
        public static void ColorWhenDateFinIsOk(DataGridView dataGridViewEDT,CPoint pointDebut, int durationDays, Color color)
        {
           int indexRow = pointDebut.indexRow;
           int indexCol = pointDebut.indexCol;

           for(int i = 0; i <= durationDays; i++)
           {
                if(indexCol < 7)
                {
                   dataGridViewEDT.Rows[indexRow].Cells[indexCol].Style.BackColor = color;
                   indexCol++;
                }
                else
                {
                    // A wrap only moves to the next week without painting, so i is stepped back to
                    // keep the wrap from counting as a day.
                    indexCol = 0;
                    i--;
                    indexRow++;
                }
           }
        }

        /// <summary>
        /// Scans rows top to bottom and columns 0 to 6 for the cell whose text is the "dd/MM" form
        /// of the given day and month, and returns the first match or a CPoint still at (-1, -1).
        /// </summary>
        public static CPoint FindDayInDGV(DataGridView dataGridViewEDT,int day,int Month)
        {
            CPoint point = new CPoint();
            int cols = 6;

            String STRday = "";
            String STRmonth = "";

            // Pads to two digits to match the "dd/MM" text InitDGV writes: day 5 of month 3 gives
            // "05/03".
            if (day.ToString().Length < 2)
                STRday = "0" + day.ToString();
            else
                STRday = day.ToString();

            if (Month.ToString().Length < 2)
                STRmonth = "0" + Month.ToString();
            else
                STRmonth = Month.ToString();

          

            String date = STRday + "/" + STRmonth;

            foreach (DataGridViewRow row in dataGridViewEDT.Rows )
            {
                int colsIndex = 0;

                while(colsIndex <= cols)
                {
                    // Cells before the first day and after the last day of the year stay empty and
                    // are skipped.
                    if(row.Cells[colsIndex].Value == null)
                    {
                    }
                    else if(row.Cells[colsIndex].Value.ToString() == date)
                    {
                        point.indexRow = row.Cells[colsIndex].RowIndex;
                        point.indexCol = row.Cells[colsIndex].ColumnIndex;

                        return point;
                    }
                    colsIndex++;
                    
                }
            }

            return point;
        }

        /// <summary>
        /// Handles a click in the approved request grid: reads start and end from columns 2 and 3,
        /// then paints the request's days in the calendar and its own row with one shared random
        /// color.
        /// </summary>
        public static void DgvDemandeCellClick(DataGridView dataGridViewEDT,DataGridView dataGridViewDemande, DataGridViewCellEventArgs e)
        {
            // InitDGV is what adds rows, so an empty calendar means no year has been picked yet.
            if(dataGridViewEDT.Rows.Count == 0)
            {
                MessageBox.Show("Vous devez sélectionner une année");
            }
            else
            {
                int index = e.RowIndex;

                // RowIndex is -1 for a header click, which has no request behind it.
                if (index == -1) { return; }

                String start = dataGridViewDemande.Rows[index].Cells[2].Value.ToString();
                String end = dataGridViewDemande.Rows[index].Cells[3].Value.ToString();

                DateTime STARTdt = Tools.ConvToDate(start);
                DateTime ENDdt = Tools.ConvToDate(end);

                if(STARTdt.Year != m_Year)
                {
                    MessageBox.Show("L'année de la demande sélectionnée ne correspond pas à l'année sélectionné");
                    return;
                }




                //look for the CPoint on the months
                CPoint pointStart = FindDayInDGV(dataGridViewEDT, STARTdt.Day, STARTdt.Month);

                CPoint pointEnd = FindDayInDGV(dataGridViewEDT, ENDdt.Day, ENDdt.Month);
                // A request ending in another year is not painted at all, even when its start lies
                // in the grid.
                if(ENDdt.Year != m_Year)
                    return;

                // dt.Days counts whole days from start to end, so the 10th to the 12th gives 2 and
                // ColorWhenDateFinIsOk paints three cells, end day included.
                TimeSpan dt = ENDdt - STARTdt;

                // A fresh color on each click keeps several requests apart, and the same color on
                // the request row acts as its legend.
                Random random = new Random();
                Color randomColor = Color.FromArgb(random.Next(256), random.Next(256), random.Next(256));
                ColorWhenDateFinIsOk(dataGridViewEDT, pointStart, dt.Days, randomColor);

                dataGridViewDemande.Rows[index].DefaultCellStyle.BackColor = randomColor;
            }

        }

        /// <summary>
        /// m_Year is stored before the grid is rebuilt, so later clicks compare against the year
        /// now shown.
        /// </summary>
        public static void ComboYearIndexChanged(ComboBox comboBoxYear, DataGridView dataGridViewEDT)
        {
            int year = Tools.ConvToInt(comboBoxYear.SelectedItem.ToString());
            m_Year = year;


            InitDGV(dataGridViewEDT,year);

        }

        /// <summary>
        /// Rebuilds the calendar: seven columns Monday to Sunday and 54 empty rows, then writes
        /// every day of the year as "dd/MM" in order, moving down a row after each Sunday.
        /// </summary>
        public static void InitDGV(DataGridView dataGridViewEDT, int Year)
        {
            dataGridViewEDT.Columns.Clear();
            dataGridViewEDT.Rows.Clear();

            dataGridViewEDT.Columns.Add("Lundi", "Lundi");
            dataGridViewEDT.Columns.Add("Mardi", "Mardi");
            dataGridViewEDT.Columns.Add("Mercredi", "Mercredi");
            dataGridViewEDT.Columns.Add("Jeudi", "Jeudi");
            dataGridViewEDT.Columns.Add("Vendredi", "Vendredi");
            dataGridViewEDT.Columns.Add("Samedi", "Samedi");
            dataGridViewEDT.Columns.Add("Dimanche", "Dimanche");

            int index = 0;

            DateTime dt = new DateTime(Year, 1, 1);

            // DayOfWeek runs from Sunday 0 to Saturday 6; turning Sunday into 7 and subtracting
            // one gives Monday 0 up to Sunday 6, so a year starting on a Wednesday (3) begins in
            // column 2.
            int indexCol = (int)dt.DayOfWeek;

            if (indexCol == 0)
                indexCol = 7;

            //On recule la colonne de l'indice "indexCol"
            indexCol--;

            // 54 is the most a year can need: a leap year starting on a Sunday puts 1 day in the
            // first row, 364 days in the next 52 rows and its last day in the row after those.
            for (int i = 0; i < 54; i++)
                dataGridViewEDT.Rows.Add();

            for (int month = 1; month <= 12; month++)
            {
                int daysInMonth = DateTime.DaysInMonth(Year, month);

                for (int d = 1; d <= daysInMonth; d++)
                {
                    DateTime dtt = new DateTime(Year, month, d);

                    String STR = dtt.ToString("dd/MM");

                    if (indexCol == 7)
                    {
                        index++;
                        indexCol = 0;
                    }

                    dataGridViewEDT.Rows[index].Cells[indexCol].Value = STR;

                    // Lets the window handle pending messages while the 365 or 366 cells are being
                    // filled.
                    Application.DoEvents();

                    indexCol++;

                }

            }

        }

        /// <summary>
        /// Adds every approved request (STATUT 1) to m_LstValidDemande, using one query for the IDs
        /// and then one full-row query per ID.
        /// </summary>
        public static void LoadDemandeIntoDGV(LibGSM m_GSM)
        {
            String query = "SELECT ID FROM t_demandes WHERE STATUT = 1";
            m_GSM.Open();

            List<object> lst = m_GSM.ExecuteReader(query);
            if (lst.Count > 0)
            {
                foreach (Object o in lst)
                {
                    String qForm = "SELECT * FROM t_demandes WHERE ID = " + o?.ToString();

                    List<object> lst2 = m_GSM.ExecuteReader(qForm);

                    int loop = 0;

                    String ID = "";
                    String NOM = "";
                    String DESC = "";
                    String DEBUT = "";
                    String FIN = "";
                    String STATUT = "";

                    CDemande item = null;

                    // The result comes as one flat list: each six values make a request in the
                    // column order ID, NOM, DESCRIPTION, DEBUT, FIN, STATUT, and a trailing group
                    // of fewer than six is dropped.
                    foreach (Object o2 in lst2)
                    {
                        switch (loop)
                        {
                            case 0:
                                ID = o2.ToString();
                                loop++;
                                break;
                            case 1:
                                NOM = o2.ToString();
                                loop++;
                                break;
                            case 2:
                                DESC = o2.ToString();
                                loop++;
                                break;
                            case 3:
                                DEBUT = o2.ToString();
                                loop++;
                                break;
                            case 4:
                                FIN = o2.ToString();
                                loop++;
                                break;
                            case 5:
                                STATUT = o2.ToString();
                                loop = 0;

                                item = new CDemande();
                                item.ID = Tools.ConvToInt(ID);
                                item.NOM = NOM;
                                item.DESCRIPTION = DESC;
                                item.DEBUT = Tools.ConvToDate(DEBUT);
                                item.FIN = Tools.ConvToDate(FIN);
                                item.STATUT = Tools.ConvToInt(STATUT);

                                // Appended without clearing first, so entries from earlier calls
                                // stay in the list.
                                m_LstValidDemande.Add(item);
                                break;
                        }
                    }

                }
            }

            m_GSM.Close();
        }

        /// <summary>
        /// Leaves the combo as it is when no pending request exists; otherwise replaces its items
        /// with "NOM_ID" entries, which Display and ValidDemandeClick split at the last "_".
        /// </summary>
        public static void LoadDemandeInCombo(ComboBox comboBoxDemande)
        {
            if (m_LstDemande.Count == 0)
                return;
            comboBoxDemande.Items.Clear();
            foreach (CDemande demande in m_LstDemande)
                comboBoxDemande.Items.Add(demande.NOM + "_" + demande.ID.ToString());
        }


        /// <summary>
        /// Lists a fixed run of four years, then each later year up to the current one, so the list
        /// grows as the clock advances.
        /// </summary>
        public static void FillComboYear(ComboBox comboBoxYear)
        {
            comboBoxYear.Items.Clear();

            comboBoxYear.Items.Add("2022");
            comboBoxYear.Items.Add("2023");
            comboBoxYear.Items.Add("2024");
            comboBoxYear.Items.Add("2025");
            for (int year = 2026; year <= DateTime.Now.Year; year++)
                comboBoxYear.Items.Add(year.ToString());


        }

        /// <summary>
        /// Column order matters: DgvDemandeCellClick reads the start and end dates from indexes 2
        /// and 3.
        /// </summary>
        public static void InitDGV2(DataGridView dataGridViewDemande)
        {

            dataGridViewDemande.Columns.Clear();
            dataGridViewDemande.Columns.Add("NOM", "Nom");
            dataGridViewDemande.Columns.Add("DESCRIPTION", "Description");
            dataGridViewDemande.Columns.Add("DEBUT", "Debut");
            dataGridViewDemande.Columns.Add("FIN", "Fin");
        }

        /// <summary>
        /// Replaces the list box content with every NOM found in t_salaries.
        /// </summary>
        public static void LoadSalarie(LibGSM m_GSM, ListBox listBoxSalarie)
        {
            listBoxSalarie.Items.Clear();
            String query = "SELECT NOM FROM t_salaries";
            m_GSM.Open();

            List<object> lst = m_GSM.ExecuteReader(query);

            if (lst.Count > 0)
            {
                foreach (Object o in lst)
                    listBoxSalarie.Items.Add(o);
            }

            m_GSM.Close();
        }

        /// <summary>
        /// Clears m_LstDemande and refills it with pending requests (STATUT 0), turning each six
        /// consecutive values of the flat result into one CDemande.
        /// </summary>
        public static void LoadDemande(LibGSM m_GSM)
        {
            String Query = "SELECT * FROM t_demandes WHERE STATUT = 0";
            m_GSM.Open();

            List<object> lst = m_GSM.ExecuteReader(Query);
            int index = 0;
            String ID = "";
            String nom = "";
            String desc = "";
            String start = "";
            String end = "";
            String statut = "";

            CDemande item = null;

            m_LstDemande.Clear();

            if (lst != null && lst.Count > 0)
            {

                foreach (object o in lst)
                {
                    switch (index)
                    {
                        case 0:
                            ID = o.ToString();
                            index++;
                            break;
                        case 1:
                            nom = o.ToString();
                            index++;
                            break;
                        case 2:
                            desc = o.ToString();
                            index++;
                            break;
                        case 3:
                            start = o.ToString();
                            index++;
                            break;
                        case 4:
                            end = o.ToString();
                            index++;
                            break;
                        case 5:
                            statut = o.ToString();
                            index = 0;


                            item = new CDemande();
                            item.ID = Tools.ConvToInt(ID);
                            item.NOM = nom;
                            item.DESCRIPTION = desc;
                            item.DEBUT = Tools.ConvToDate(start);
                            item.FIN = Tools.ConvToDate(end);
                            item.STATUT = Tools.ConvToInt(statut);

                            m_LstDemande.Add(item);

                            break;
                    }
                }
            }

            m_GSM.Close();
        }


        /// <summary>
        /// Reads approved requests the same way as LoadDemandeIntoDGV, but into a new list handed
        /// back to the caller, leaving the static lists untouched.
        /// </summary>
        public static List<CDemande> GetDemandeValid(LibGSM m_GSM)
        {
            List<CDemande> lst = new List<CDemande>();
            m_GSM.Open();

            String query = "SELECT ID FROM t_demandes WHERE STATUT = 1";

            List<object> lst2 = m_GSM.ExecuteReader(query);
            if (lst2.Count > 0)
            {
                foreach (object o in lst2)
                {
                    String qForm = "SELECT * FROM t_demandes WHERE ID = " + o?.ToString();

                    List<object> lst3 = m_GSM.ExecuteReader(qForm);

                    int loop = 0;

                    String ID = "";
                    String NOM = "";
                    String DESC = "";
                    String DEBUT = "";
                    String FIN = "";
                    String STATUT = "";

                    CDemande item = null;

                    foreach (Object o2 in lst3)
                    {
                        switch (loop)
                        {
                            case 0:
                                ID = o2.ToString();
                                loop++;
                                break;
                            case 1:
                                NOM = o2.ToString();
                                loop++;
                                break;
                            case 2:
                                DESC = o2.ToString();
                                loop++;
                                break;
                            case 3:
                                DEBUT = o2.ToString();
                                loop++;
                                break;
                            case 4:
                                FIN = o2.ToString();
                                loop++;
                                break;
                            case 5:
                                STATUT = o2.ToString();
                                loop = 0;

                                item = new CDemande();
                                item.ID = Tools.ConvToInt(ID);
                                item.NOM = NOM;
                                item.DESCRIPTION = DESC;
                                item.DEBUT = Tools.ConvToDate(DEBUT);
                                item.FIN = Tools.ConvToDate(FIN);
                                item.STATUT = Tools.ConvToInt(STATUT);

                                lst.Add(item);
                                break;
                        }
                    }
                }
            }

            m_GSM.Close();
            return lst;
        }

        public static void LoadDemandeValidInDGV2(DataGridView dataGridViewDemande, List<CDemande> lst)
        {
            // An empty list returns before the clear, so rows already in the grid stay shown.
            if (lst.Count == 0)
                return;

            dataGridViewDemande.Rows.Clear();

            foreach (CDemande demande in lst)
                dataGridViewDemande.Rows.Add(demande.NOM, demande.DESCRIPTION, demande.DEBUT.ToShortDateString(), demande.FIN.ToShortDateString());
        }

        public static void AddSalarieClick(LibGSM m_GSM, TextBox textBoxSalarie, ListBox listBoxSalarie)
        {
            // Only the exact empty text is refused; a name of spaces goes on to the database.
            if (textBoxSalarie.Text == "")
            {
                MessageBox.Show("Vous devez saisir un nom");
                return;
            }

            String nomToSave = textBoxSalarie.Text;
            // Doubles backslashes and single quotes for the SQL string literal: O'Neil becomes
            // O''Neil.
            String nomSql = nomToSave.Replace("\\", "\\\\").Replace("'", "''");

            m_GSM.Open();

            String query = "SELECT ID FROM t_salaries WHERE NOM = '" + nomSql + "'";
            object ret = m_GSM.GetValue(query, true);

            // A null result means no row has that name, so the insert runs; a duplicate only shows
            // a message.
            if (ret == null)
            {
                String query2 = "INSERT INTO t_salaries (NOM) VALUES ('" + nomSql + "')";
                m_GSM.NonQuery(query2);

            }
            else
            {
                MessageBox.Show("Ce salarié existe déjà !");
            }

            m_GSM.Close();

            textBoxSalarie.Text = "";

            // LoadSalarie opens and closes the connection on its own, after this method's Close.
            LoadSalarie(m_GSM, listBoxSalarie);
        }

        /// <summary>
        /// Shows the dates, employee and description of the request picked in the combo, reading
        /// the ID after the last "_" (a name may hold one); a text without "_" names no request.
        /// </summary>
        public static void Display(LibGSM m_GSM, ComboBox comboBoxDemande)
        {
            String str = comboBoxDemande.Text;






            if (!str.Contains("_"))
                return;

            // Splitting at the last "_" keeps underscores that belong to the name: "A_B_12" gives
            // "A_B" and "12".
            String[] parts = { str.Substring(0, str.LastIndexOf('_')), str.Substring(str.LastIndexOf('_') + 1) };

            int ID = Tools.ConvToInt(parts[1]);

            String query = "SELECT DESCRIPTION FROM t_demandes WHERE ID = " + ID.ToString();
            String query2 = "SELECT DEBUT FROM t_demandes WHERE ID = " + ID.ToString();
            String query3 = "SELECT FIN FROM t_demandes WHERE ID = " + ID.ToString();
            m_GSM.Open();
            object ret = m_GSM.GetValue(query, true);
            object ret2 = m_GSM.GetValue(query2, true);
            object ret3 = m_GSM.GetValue(query3, true);

            m_GSM.Close();

            // A query that returns null leaves empty text after its label.
            String stringInfo = "Date de debut : " + ret2?.ToString();
            stringInfo += "\r\n";
            stringInfo += "Date de fin : " + ret3?.ToString();
            stringInfo += "\r\n";
            stringInfo += "Salarié : " + parts[0];
            stringInfo += "\r\n";
            stringInfo += "\r\n";
            stringInfo += "Description :";
            stringInfo += "\r\n";
            stringInfo += ret?.ToString();
            MessageBox.Show(stringInfo);
        }


        /// <summary>
        /// After the password check, sets the chosen request (its ID after the last "_") to
        /// STATUT 1, then refreshes the pending combo and the approved grid.
        /// </summary>
        public static void ValidDemandeClick(LibGSM m_GSM, ComboBox comboBoxDemande, DataGridView dataGridViewDemande)
        {
            String str = comboBoxDemande.Text;

            if (!str.Contains("_"))
            {
                MessageBox.Show("Vous devez sélectionner une demande");
                return;
            }
            SoltiMessageForm dlg = new SoltiMessageForm();

            String password = dlg.GetString2("Mot de passe", "");

            if (password != m_PASSWORD)
            {
                MessageBox.Show("Mot de passe incorrect");
                return;
            }

            // Same split as in Display: "X_7" gives name "X" and ID "7", which passes through
            // Tools.ConvToInt before going into the query.
            String[] parts = { str.Substring(0, str.LastIndexOf('_')), str.Substring(str.LastIndexOf('_') + 1) };

            String nom = parts[0];
            String ID = parts[1];

            String query = "UPDATE t_demandes SET STATUT = 1 WHERE ID = " + Tools.ConvToInt(ID).ToString();

            m_GSM.Open();

            m_GSM.NonQuery(query);

            m_GSM.Close();

            MessageBox.Show("Demande validée");

            // LoadDemandeInCombo leaves the combo untouched when no pending request remains, so
            // the items are cleared here to drop the request just approved.
            comboBoxDemande.Text = "";

            comboBoxDemande.Items.Clear();

            // LoadDemande must run first, because LoadDemandeInCombo reads m_LstDemande and only
            // LoadDemande refills it.
            LoadDemande(m_GSM);

            LoadDemandeInCombo(comboBoxDemande);

            LoadDemandeValidInDGV2(dataGridViewDemande, GetDemandeValid(m_GSM));
        }

        /// <summary>
        /// ShowDialog blocks until the add form closes, so the pending list and combo are reloaded
        /// only after that.
        /// </summary>
        public static void AddDemandeClick(LibGSM m_GSM, ComboBox comboBoxDemande)
        {
            F_AddDemande form = new F_AddDemande();

            form.Set(m_GSM);

            form.ShowDialog();

            LoadDemande(m_GSM);

            LoadDemandeInCombo(comboBoxDemande);
        }

    }
}
