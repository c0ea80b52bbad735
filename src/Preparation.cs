/*
 * Marks every line of a scanned order reference as 'Colis en préparation' and writes one
 * t_historique row per line ID with the same text. It then reports success on the label and clears
 * the text box for the next scan.
 */
using GsmLib;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QUAROVIA
{
    public class Preparation
    {
        public static void PrepareKeyPress(LibGSM m_GSM, TextBox textBoxPrepare, Label labelResult)
        {
            string sql = $"UPDATE t_commandes_aurelia SET statut = 'Colis en préparation {System.DateTime.Now.ToString()}' WHERE ref_commande = '{Other.EscapeSql(textBoxPrepare.Text)}'";
            m_GSM.Open();
            try
            {
                var res = m_GSM.NonQuery(sql);
                String sql2 = $"SELECT id FROM t_commandes_aurelia WHERE ref_commande = '{Other.EscapeSql(textBoxPrepare.Text)}'";
                List<object> lst = m_GSM.ExecuteReader(sql2);
                var dt = SoltiLib.Tools.DateTimeSharpToSQLMy(DateTime.Now);
                // A midnight time becomes noon. The value is spliced into the INSERT unquoted, so
                // DateTimeSharpToSQLMy must return a complete SQL literal.
                dt = dt.Replace("00:00:00", "12:00:00");
                if (lst.Count > 0)
                {
                    foreach (var o in lst)
                    {
                        String sql3 = $"INSERT INTO t_historique (ref_commande, content, id_cmd, dates) VALUES " +
                            $"('{Other.EscapeSql(textBoxPrepare.Text)}', 'Colis en préparation {System.DateTime.Now.ToString()}', {o}, {dt})";
                        m_GSM.NonQuery(sql3);
                    }
                }
                // Success is shown only when the UPDATE's NonQuery returned 0.
                if (res == 0) labelResult.Text = textBoxPrepare.Text + " en préparation";
            }
            finally
            {
                m_GSM.Close();
            }
            textBoxPrepare.Text = "";
        }
    }
}
