using GsmLib;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QUAROVIA
{
    /// <summary>
    /// Orders: import, reserve from stock or order from the suppliers, print.
    /// Declared with the members its callers use; the bodies not yet written throw.
    /// </summary>
    public static class Commande
    {
        public static LibGSM m_GSM;
        public static DataGridView DGV;
        public static TextBox textBoxSearchRefCommande;
        public static string m_ExcluSupplier = "";
        public static List<string> lstErrorOrderAuto = new List<string>();

        /// <summary>Colours the status column of the orders grid, as the main form does.</summary>
        public static void ColorStatut()
        {
            if (DGV != null && DGV.FindForm() is _MAIN_FORM f)
                f.ColorStatut(DGV);
        }

        public static void IMPORT(_MAIN_FORM f) { throw new NotImplementedException(); }
        public static void ORDER_ITEMS(DataGridView dgv, Form f) { throw new NotImplementedException(); }
        public static void ORDER_ITEMS(Form f, string reference, decimal qty, List<string> lstSupplier) { throw new NotImplementedException(); }
        public static void PRINT_ORDER(Form f, string ref_commande) { throw new NotImplementedException(); }
        public static void ManageOrder(int idProduct, string ref4, decimal qty, string ref_commande, int idLine) { throw new NotImplementedException(); }
        public static void UpdateOrderQty(DataGridView dgv) { throw new NotImplementedException(); }
        public static void PrintOrderComplete() { throw new NotImplementedException(); }
        public static void PrintFromAPI(string ref_commande, bool lastCopy) { throw new NotImplementedException(); }
        /// <summary>Shows the errors gathered while ordering, then forgets them.</summary>
        public static void ShowError()
        {
            if (lstErrorOrderAuto.Count == 0)
                return;
            MessageBox.Show(string.Join("\r\n", lstErrorOrderAuto), "Erreurs de commande");
            lstErrorOrderAuto.Clear();
        }
        public static void ReserveOrCommandeItem(string item, string qty, string ref_commande, Form f) { throw new NotImplementedException(); }
    }
}
