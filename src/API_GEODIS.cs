using System;

namespace QUAROVIA
{
    /// <summary>
    /// Geodis labels. Declared with the member its caller uses; not yet written.
    /// </summary>
    public static class API_GEODIS
    {
        public static string GenerateLabel(string ref_commande, bool palette, int nbEtiquette, string dateEnlevement) { throw new NotImplementedException(); }
    }
}
