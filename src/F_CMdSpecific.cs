using GsmLib;
using System;
using System.Windows.Forms;

namespace QUAROVIA
{
    // Declared with the members its callers use; not yet written.
    public class F_CMdSpecific : Form
    {
        public CProduct m_Prod = null;
        public void SetCmdSpe(string code) { throw new NotImplementedException(); }
    }
}
