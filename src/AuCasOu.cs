using System.Windows.Forms;
using SoltiLib;
using SoltiSQL;

namespace QUAROVIA
{
    public class AuCasOu
    {

    }
}
