using GsmLib;
using System;
using System.Windows.Forms;

namespace QUAROVIA
{
    // Declared with the members its callers use; not yet written.
    public class F_Notes : Form
    {
        public void SetInfo(LibGSM GSM, int id, string ref_commande, string ref4, string notes) { throw new NotImplementedException(); }
    }
}
