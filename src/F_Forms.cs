using GsmLib;
using System;
using System.Windows.Forms;

namespace QUAROVIA
{
    // The order and packing dialogs, declared with the members their callers use; not yet written.

    public class F_CMdSpecific : Form
    {
        public CProduct m_Prod = null;
        public void SetCmdSpe(string code) { throw new NotImplementedException(); }
    }

    public class F_Input : Form
    {
        public void Set(LibGSM GSM) { throw new NotImplementedException(); }
    }

    public class F_Output : Form
    {
        public void Set(LibGSM GSM) { throw new NotImplementedException(); }
    }

    public class F_Moyenne : Form
    {
        public void Set(DataGridView dgv) { throw new NotImplementedException(); }
    }

    public class F_Notes : Form
    {
        public void SetInfo(LibGSM GSM, int id, string ref_commande, string ref4, string notes) { throw new NotImplementedException(); }
    }

    public class F_Article : Form
    {
        public void Set(LibGSM GSM) { throw new NotImplementedException(); }
    }

    public class F_SelectQuantite : Form
    {
        public void SetTitle(string title) { throw new NotImplementedException(); }
        public int GetResult() { throw new NotImplementedException(); }
    }

    public class F_SelectQty : Form
    {
        public int m_Qty = 0;
        public void SetReference(string reference) { throw new NotImplementedException(); }
        public void SetQty(string qty) { throw new NotImplementedException(); }
    }
}
