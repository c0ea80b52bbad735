/*
 * Holds shared helpers for the order tables: quoting text for SQL literals, pulling supplier stock
 * files over SFTP into local CSV files, purging old sent orders and orphaned history, a
 * password-guarded bulk delete, and the rule that marks an order Complet or Incomplet. Most
 * methods open and close the LibGSM connection themselves. CompletIncomplet does not, so it must
 * run on a connection the caller has already opened. Queries are built as text, and values placed
 * inside single quotes go through EscapeSql first.
 */
using GsmLib;
using Renci.SshNet;
using SoltiLib;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace QUAROVIA
{
    public class Other
    {
        /// <summary>
        /// Collects the t_commandes_aurelia IDs that CompletIncomplet has just marked Complet.
        /// Nothing in this class clears it, so readers must empty it themselves after use.
        /// </summary>
        public static List<String> m_LstIdRefCmdToPrint = new List<string>();

        public static void LaunchGSM()
        {
            SoltiLib.Tools.Launcher("GSM.exe", true);
        }

        /// <summary>
        /// Makes a value usable inside single quotes by first doubling backslashes and then turning
        /// each ' into '', so O'Brien becomes O''Brien. A null input gives null back.
        /// </summary>
        public static String EscapeSql(String value)
        {
            return value?.Replace("\\", "\\\\").Replace("'", "''");
        }

        public static void NbrVisiteSuiviCmd(LibGSM m_GSM)
        {
            String sql = $"SELECT nbr FROM t_visite_suivi_cmd";
            m_GSM.Open();
            object res = m_GSM.GetValue(sql);
            m_GSM.Close();
            MessageBox.Show($"Nombre de personne ayant cliqué sur le bouton pour consulter : {res}");
        }

        public static void MajPRASCO()
        {
            // Host, port, user and password come from the SFTP_SUPPLIER config section, with
            // fallbacks when keys are absent. The port text is converted with ConvToInt.
            using (SftpClient sftpClient = new SftpClient(CConfig.GetValue("SFTP_SUPPLIER", "HOST", "sftp.supplier.example"), Tools.ConvToInt(CConfig.GetValue("SFTP_SUPPLIER", "PORT", "2222")), CConfig.GetValue("SFTP_SUPPLIER", "USER", "sftp_user"), CConfig.GetValue("SFTP_SUPPLIER", "PASSWORD", "<SFTP_PASSWORD>")))
            {
                sftpClient.Connect();

                // Download File
                using (var fileStream = File.Create("ARTICLE_PRASCO.csv"))
                {
                    // File.Create truncates any existing ARTICLE_PRASCO.csv in the working
                    // directory, so each run replaces the previous download with the remote
                    // Inventory.csv.
                    sftpClient.DownloadFile("Inventory.csv", fileStream);
                }
                sftpClient.Disconnect();
            }
        }

        /// <summary>
        /// Same download as MajPRASCO with the same SFTP_SUPPLIER settings, but it fetches
        /// Inventory_ROMA.csv into ARTICLE_PRASCO_ROME.csv.
        /// </summary>
        public static void MajPRASCO_ROME()
        {
            using (SftpClient sftpClient = new SftpClient(CConfig.GetValue("SFTP_SUPPLIER", "HOST", "sftp.supplier.example"), Tools.ConvToInt(CConfig.GetValue("SFTP_SUPPLIER", "PORT", "2222")), CConfig.GetValue("SFTP_SUPPLIER", "USER", "sftp_user"), CConfig.GetValue("SFTP_SUPPLIER", "PASSWORD", "<SFTP_PASSWORD>")))
            {
                sftpClient.Connect();

                // Download File
                using (var fileStream = File.Create("ARTICLE_PRASCO_ROME.csv"))
                {
                    sftpClient.DownloadFile("Inventory_ROMA.csv", fileStream);
                }
                sftpClient.Disconnect();
            }
        }

        /// <summary>
        /// Same download pattern using the SFTP_ISAM config section, writing stato-articoli.csv
        /// over ARTICLE_ISAM.csv.
        /// </summary>
        public static void MajISAM()
        {
            using (SftpClient sftpClient = new SftpClient(CConfig.GetValue("SFTP_ISAM", "HOST", "203.0.113.10"), Tools.ConvToInt(CConfig.GetValue("SFTP_ISAM", "PORT", "2222")), CConfig.GetValue("SFTP_ISAM", "USER", "ftp_user"), CConfig.GetValue("SFTP_ISAM", "PASSWORD", "<SFTP_PASSWORD_ISAM>")))
            {
                sftpClient.Connect();

                // Download File
                using (var fileStream = File.Create("ARTICLE_ISAM.csv"))
                {
                    sftpClient.DownloadFile("stato-articoli.csv", fileStream);
                }
                sftpClient.Disconnect();
            }
        }

        /// <summary>
        /// Reads a dd/MM/yyyy text split on '/', taking the first part as the day, the second as
        /// the month and the third as the year, and returns midnight of that day. Fewer than three
        /// parts throws, and so does an impossible day or month through the DateTime constructor.
        /// </summary>
        public static DateTime convertStatutDate(string date)
        {
            string[] d = date.Split('/');
            int j = d[0].ConvToInt();
            int m = d[1].ConvToInt();
            int y = d[2].ConvToInt();
            return new DateTime(y, m, j);
        }

        public static void DeleteSendOrder1Month(LibGSM m_GSM)
        {
            m_GSM.Open();
            try
            {
                String sql = $"SELECT DISTINCT ref_commande FROM t_commandes_aurelia";
                List<object> lst = m_GSM.ExecuteReader(sql);
                if (lst.Count > 0)
                {
                    var i = 0;
                    foreach (object o in lst)
                    {
                        string sql2 = $"SELECT statut FROM t_commandes_aurelia WHERE ref_commande = '{EscapeSql(Convert.ToString(o))}'";
                        var res2 = m_GSM.GetValue(sql2).ToString();
                        if (res2.Contains("Envoyé le"))
                        {
                            // A status such as "Envoyé le dd/MM/yyyy" loses its prefix and is
                            // trimmed, so convertStatutDate receives only the date part.
                            var res3 = res2.Replace("Envoyé le", "");
                            res3 = res3.Trim();
                            DateTime stockDateForFilterOperation = convertStatutDate(res3);
                            DateTime myDate = System.DateTime.Now;
                            // Days counts whole elapsed days, so a reference is removed only once
                            // 31 or more full days have passed since its sent date. Both its order
                            // rows and its raw rows are deleted.
                            if ((myDate - stockDateForFilterOperation).Days > 30)
                            {
                                string sql3 = $"DELETE FROM t_commandes_aurelia WHERE ref_commande = '{EscapeSql(Convert.ToString(o))}'";
                                string sql4 = $"DELETE FROM t_commandes_aurelia_raw WHERE ref_commande = '{EscapeSql(Convert.ToString(o))}'";
                                m_GSM.NonQuery(sql3);
                                m_GSM.NonQuery(sql4);
                                i++;
                            }
                        }
                    }
                    // The count appears only when the table held at least one reference. An empty
                    // table gives no message.
                    MessageBox.Show(i.ToString() + " commandes supprimées");
                }
            }
            finally
            {
                m_GSM.Close();
            }
        }

        /// <summary>
        /// Removes history rows whose ref_commande no longer has any line in t_commandes_aurelia,
        /// such as orders deleted by DeleteSendOrder1Month or ResetData. References that still
        /// exist keep all their history.
        /// </summary>
        public static void PurgeHistorique(LibGSM m_GSM)
        {
            m_GSM.Open();
            String sql = $"SELECT DISTINCT ref_commande FROM t_historique";
            List<object> lst = m_GSM.ExecuteReader(sql);
            foreach (object o in lst)
            {
                string sql3 = $"SELECT ID FROM t_commandes_aurelia WHERE ref_commande = '{EscapeSql(Convert.ToString(o))}'";
                List<object> lst2 = m_GSM.ExecuteReader(sql3);
                if (lst2.Count == 0)
                {
                    string sql2 = $"DELETE FROM t_historique WHERE ref_commande = '{EscapeSql(Convert.ToString(o))}'";
                    m_GSM.NonQuery(sql2);
                }
            }
            m_GSM.Close();
            MessageBox.Show("Purge de t_historique terminée");
        }

        /// <summary>
        /// Asks for the password stored under DIVERS/RESET_PASSWORD and then for confirmation. Only
        /// after both does it delete every reference whose date_commande is on or before the picked
        /// day, from the order table and its raw copy.
        /// </summary>
        public static void ResetData(LibGSM m_GSM, DateTimePicker dateTimePickerReset, Form form)
        {
            SoltiLib.SoltiMessageForm userInput = new SoltiLib.SoltiMessageForm();
            var answer = userInput.GetString2("Mot de passe ?", "");
            if (answer != CConfig.GetValue("DIVERS", "RESET_PASSWORD"))
            {
                MessageBox.Show("Mot de passe incorrect");
                return;
            }
            DateTime dt = dateTimePickerReset.Value;
            if (!SoltiLib.Local.MyQuestion(form, $"Supprimer tout à partir du {dt.ToShortDateString()} ?")) return;

            m_GSM.Open();
            // The date is compared as a yyyy-MM-dd literal, and <= includes the picked day itself.
            String sql = $"SELECT DISTINCT(ref_commande) FROM t_commandes_aurelia WHERE date_commande <= '{dt.ToString("yyyy-MM-dd")}'";
            List<object> lst = m_GSM.ExecuteReader(sql);
            if (lst.Count > 0)
            {
                foreach (object o in lst)
                {
                    string sql2 = $"DELETE FROM t_commandes_aurelia WHERE ref_commande = '{EscapeSql(Convert.ToString(o))}'";
                    string sql3 = $"DELETE FROM t_commandes_aurelia_raw WHERE ref_commande = '{EscapeSql(Convert.ToString(o))}'";

                    // A nonzero NonQuery result is handled as a failure and passed to
                    // m_GSM.Error(), matching Preparation, which treats 0 as success. The loop
                    // then carries on with the next reference.
                    int res = m_GSM.NonQuery(sql2);
                    if (res != 0) m_GSM.Error();

                    int res2 = m_GSM.NonQuery(sql3);
                    if (res2 != 0) m_GSM.Error();
                }
            }
            else MessageBox.Show("Aucune commande en dessous du " + dt.ToShortDateString());
            m_GSM.Close();
            MessageBox.Show("Supprésion terminé");
        }

        /// <summary>
        /// Decides whether all still-open lines of an order are fully reserved. Sent, closed,
        /// cancelled, packed or manually confirmed lines leave both the list and the expected
        /// count, and each remaining line whose quantite_livrable equals quantite_reservee counts
        /// in nbrc. Example: three lines, one sent and two fully reserved, give expected 2 and nbrc
        /// 2, so both become Complet and are queued for printing. If one were short, only idOrder
        /// would be marked Incomplet.
        /// </summary>
        public static void CompletIncomplet(LibGSM m_GSM, String ref_commande, int idOrder)
        {
            String sql = $"SELECT ID FROM t_commandes_aurelia WHERE ref_commande = '{EscapeSql(ref_commande)}'";
            List<object> lst = m_GSM.ExecuteReader(sql);
            int nbrAttenduCompletOrIncomplet = lst.Count;
            
            var nbrc = 0;
            // Iterates over a copy because lines are removed from lst inside the loop, and
            // removing from the list being enumerated would throw.
            foreach (object o in lst.ToList())
            {
                CAureliaOrder aureliaOrder = m_GSM.GetAureliaOrder(o.ConvToInt(), false);
                if (aureliaOrder.statut.Contains("Envoyé le") ||
                    aureliaOrder.statut.Contains("Cloturée le") ||
                    aureliaOrder.statut.Contains("Annulé le") ||
                    aureliaOrder.statut.Contains("Colis embalé") ||
                    aureliaOrder.statut.Contains("Confirmé manuellement le")

                    ) { lst.Remove(o); nbrAttenduCompletOrIncomplet--; continue; }

                if (aureliaOrder.quantite_livrable == aureliaOrder.quantite_reservee) nbrc++;
            }

            // When every line is already finished, both counts are 0, the list is empty and no row
            // is updated.
            if (nbrAttenduCompletOrIncomplet == nbrc)
            {
                foreach (object o in lst)
                {
                    string sql3 = $"UPDATE t_commandes_aurelia SET statut = 'Complet {System.DateTime.Now.ToString()}' WHERE ID = {o}";
                    m_GSM.NonQuery(sql3);
                    m_LstIdRefCmdToPrint.Add(o.ToString());
                }
            } else
            {
                string sql2 = $"UPDATE t_commandes_aurelia SET statut = 'Incomplet {System.DateTime.Now.ToString()}' WHERE ID = {idOrder}";
                m_GSM.NonQuery(sql2);
            }
        }

        public static String GetFirstDate(LibGSM m_GSM, String tableName)
        {
            // Returns the Dates value of the first row the database yields, or null when the table
            // is empty.
            String sql = $"SELECT Dates FROM {tableName} LIMIT 1";
            m_GSM.Open();
            object res = m_GSM.GetValue(sql);
            m_GSM.Close();
            return res?.ToString();
        }
    }
}
