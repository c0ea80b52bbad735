using SoltiLib;

namespace QUAROVIA
{
    /// <summary>
    /// France Express labels: a Geodis network, registered through API_GEODIS with its own URL.
    /// </summary>
    public static class API_FRANCE_EXPRESS
    {
        public static string GenerateLabel(string ref_commande, bool palette, int nbEtiquette, string dateEnlevement)
        {
            string apiUrl = CConfig.GetValue("FRANCE_EXPRESS", "URL", "");
            return API_GEODIS.GenerateLabel(ref_commande, palette, nbEtiquette, dateEnlevement, apiUrl, "FRANCE_EXPRESS");
        }
    }
}
