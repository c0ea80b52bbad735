/*
 * Declares an empty public class in the QUAROVIA namespace, with no members.
 */
namespace QUAROVIA
{
    public class AuCasOu
    {

    }
}
