/*
 * Looks up a scanned reference and shows its Ref[2] code and supplier, or Inconnu for both when no
 * product matches. It then clears and refocuses the box for the next scan.
 */
using GsmLib;
using System.Windows.Forms;

namespace QUAROVIA
{
    public class Scan
    {
        public static void ScanKeyPress(LibGSM m_GSM, TextBox textBoxScan, Label labelCodeAurelia, Label labelSupplier)
        {
            m_GSM.ActiveConnection = 'A';
            m_GSM.Open();

            CProduct p = m_GSM.GetProductByReference(textBoxScan.Text);

            if (p == null)
            {
                labelCodeAurelia.Text = "Code aurelia : Inconnu";
                labelSupplier.Text = "Fournisseur : Inconnu";
            }
            else
            {
                labelCodeAurelia.Text = "Code aurelia : " + p.Ref[2];
                labelSupplier.Text = "Fournisseur : " + p.Fournisseur;
            }
            m_GSM.Close();

            textBoxScan.Text = "";
            textBoxScan.Focus();
        }

    }
}
