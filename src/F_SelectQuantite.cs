using System;
using System.Windows.Forms;

namespace QUAROVIA
{
    // Declared with the members its callers use; not yet written.
    public class F_SelectQuantite : Form
    {
        public void SetTitle(string title) { throw new NotImplementedException(); }
        public int GetResult() { throw new NotImplementedException(); }
    }
}
