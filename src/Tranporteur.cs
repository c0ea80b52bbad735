using GsmLib;
using System.Data;
using System.Windows.Forms;

namespace QUAROVIA
{
    /// <summary>
    /// Carriers tab: loads the t_bordereau rows (ID, dates, trackingNumber, transporteur,
    /// ref_commande) into its grid.
    /// </summary>
    public static class Tranporteur
    {
        public static void LoadTransporteur(LibGSM m_GSM, DataGridView DGV, string sql)
        {
            DataTable tb = new DataTable();
            m_GSM.Open();
            m_GSM.LoadTable2(sql, tb);
            m_GSM.Close();
            DGV.DataSource = tb;
        }
    }
}
