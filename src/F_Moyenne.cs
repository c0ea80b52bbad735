using System;
using System.Windows.Forms;

namespace QUAROVIA
{
    // Declared with the members its callers use; not yet written.
    public class F_Moyenne : Form
    {
        public void Set(DataGridView dgv) { throw new NotImplementedException(); }
    }
}
