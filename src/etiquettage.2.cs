using GsmLib;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace QUAROVIA
{
    public class Etiquettage
    {
        public static void SetStatutEtiquettage(LibGSM m_GSM, System.Windows.Forms.TextBox textBoxScanEtiquettage, System.Windows.Forms.Label labelResultEtiquettage)
        {
            // Backslashes are doubled before quotes so that the quotes added next are not escaped
            // a second time.
            String refSql = textBoxScanEtiquettage.Text.Replace("\\", "\\\\").Replace("'", "''");
            String query0 = "UPDATE t_commandes_aurelia SET statut = 'Etiqueté le " + DateTime.Now.ToShortDateString() + "' WHERE ref_commande = '" + refSql + "'";
            m_GSM.Open();
            int res = m_GSM.NonQuery(query0);
            String query1 = "SELECT id FROM t_commandes_aurelia WHERE ref_commande = '" + refSql + "'";

            List<Object> L1 = m_GSM.ExecuteReader(query1);

            if (L1.Count > 0)
            {
                String Date = SoltiLib.Tools.DateTimeSharpToSQLMy(DateTime.Now);

                // A timestamp of exactly midnight is moved to noon before it goes into the history
                // row.
                Date = Date.Replace("00:00:00", "12:00:00");

                foreach (Object o2 in L1)
                {

                    String query2 = "INSERT INTO t_historique (ref_commande, content, id_cmd, dates) VALUES ('" + refSql + "', 'Etiqueté le " + DateTime.Now.ToString() + "', " + o2?.ToString() + ", " + Date + ")";
                    m_GSM.NonQuery(query2);
                }
            }

            if (res == 0)
                labelResultEtiquettage.Text = textBoxScanEtiquettage.Text + " étiqueté";

            m_GSM.Close();
            textBoxScanEtiquettage.Text = "";

        }
    }
}
