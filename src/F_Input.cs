using GsmLib;
using System;
using System.Windows.Forms;

namespace QUAROVIA
{
    // Declared with the members its callers use; not yet written.
    public class F_Input : Form
    {
        public void Set(LibGSM GSM) { throw new NotImplementedException(); }
    }
}
