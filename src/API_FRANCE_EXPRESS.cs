using System;

namespace QUAROVIA
{
    /// <summary>
    /// France Express labels. Declared with the member its caller uses; not yet written.
    /// </summary>
    public static class API_FRANCE_EXPRESS
    {
        public static string GenerateLabel(string ref_commande, bool palette, int nbEtiquette, string dateEnlevement) { throw new NotImplementedException(); }
    }
}
