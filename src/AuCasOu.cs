using System.Windows.Forms;
using SoltiLib;

namespace QUAROVIA
{
    public class AuCasOu
    {

    }
}
