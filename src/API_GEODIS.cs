/*
 * Builds a JSON shipment request from an order's label data, which it gets through API_Oxatis, and
 * posts it to a carrier URL. It writes the base64 "etiquettes" field of the reply as a PDF in a
 * per-carrier folder, sends that PDF to the printer and returns the "noRecepisse" value. The
 * four-argument overload reads the URL from the "GEODIS" configuration section and passes "GEODIS"
 * as the carrier name. Other carriers call the six-argument overload with their own URL and folder
 * name. Any failure, such as missing order data, a network error, an unreadable reply or bad
 * base64, shows a message box and yields "".
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using SoltiLib;

namespace QUAROVIA
{
    /// <summary>
    /// Calls the Geodis shipment service to register one order (pallet or parcels, number of labels,
    /// pickup date) and print its labels. France Express, a Geodis network, goes through the same
    /// request with its own URL.
    /// </summary>
    public static class API_GEODIS
    {
        /// <summary>
        /// Whatever m_Login and m_ApiKey hold when GenerateLabel runs is sent as "login" and
        /// "apiKey" in every request body.
        /// </summary>
        public static string m_Login = "YOUR_LOGIN";
        public static string m_ApiKey = "YOUR_API_KEY";

        public static string GenerateLabel(string ref_commande, bool palette, int nbEtiquette, string dateEnlevement)
        {
            // Passing "GEODIS" as the carrier name also fixes the label folder to GEODIS_LABEL and
            // the wording of the error message.
            string apiUrl = CConfig.GetValue("GEODIS", "URL", "");
            return GenerateLabel(ref_commande, palette, nbEtiquette, dateEnlevement, apiUrl, "GEODIS");
        }

        /// <summary>
        /// Sends the shipment, saves the labels as &lt;transporteur&gt;_LABEL\&lt;order&gt;.pdf, prints them
        /// and returns the receipt number, or "" when the order or the service fails.
        /// </summary>
        public static string GenerateLabel(string ref_commande, bool palette, int nbEtiquette, string dateEnlevement, string apiUrl, string transporteur)
        {
            CInfoLabel info = API_Oxatis.GetInfoForLabel(ref_commande);
            if (info == null)
            {
                MessageBox.Show("Impossible de récupérer les informations de la commande");
                return "";
            }
            // The receiver company is the shipping company when Tools.IsValidString2 accepts it,
            // and the billing company otherwise.
            string societe = Tools.IsValidString2(info.receiverShippingCompany) ? info.receiverShippingCompany : info.billingCompany;
            // Weight is always sent as 1 and the sender block never changes. Only the reference,
            // pickup date, pallet flag, parcel count and receiver differ from call to call.
            JObject json = new JObject
            {
                ["login"] = m_Login,
                ["apiKey"] = m_ApiKey,
                ["reference"] = ref_commande,
                ["dateEnlevement"] = dateEnlevement,
                ["palette"] = palette,
                ["nbColis"] = nbEtiquette,
                ["poids"] = 1,
                ["expediteur"] = new JObject { ["nom"] = "DORDALIO SRL", ["adresse"] = "12 RUE DE L'EXEMPLE", ["codePostal"] = "00000", ["ville"] = "EXEMPLEVILLE", ["codePays"] = "FR", ["telephone"] = "0600000000" },
                ["destinataire"] = new JObject
                {
                    ["nom"] = info.receiverAdressName, ["societe"] = societe, ["adresse"] = info.receiverAdressStreet, ["codePostal"] = info.receiverAdressZipCode,
                    ["ville"] = info.receiverAdressCity, ["codePays"] = info.receiverAdressCountryPrefix, ["telephone"] = info.receiverAdressPhoneNumber, ["email"] = info.email
                }
            };
            try
            {
                string response;
                // UploadString posts the body. A non-success HTTP status throws, and the catch
                // below turns that into "".
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    client.Headers[HttpRequestHeader.ContentType] = "application/json";
                    response = client.UploadString(apiUrl, json.ToString());
                }
                JObject result = JObject.Parse(response);
                // For carrier "GEODIS" and order "C123" this is <current
                // directory>\GEODIS_LABEL\C123.pdf. CreateDirectory does nothing when the folder
                // exists, and WriteAllBytes replaces an earlier PDF of the same order.
                string pdfFilePath = Environment.CurrentDirectory + "\\" + transporteur + "_LABEL\\" + ref_commande + ".pdf";
                Directory.CreateDirectory(Path.GetDirectoryName(pdfFilePath));
                // A reply without "etiquettes" gives null to FromBase64String, which throws, so
                // nothing is printed and "" is returned.
                File.WriteAllBytes(pdfFilePath, Convert.FromBase64String((string)result["etiquettes"]));

                // impression automatique
                Process p = new Process { StartInfo = new ProcessStartInfo() { CreateNoWindow = true, Verb = "print", FileName = pdfFilePath } };
                // On Unix the file goes to lp with forward slashes. Elsewhere the shell "print"
                // verb of the PDF's associated program is used, and printing is not waited for.
                if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("lp", "\"" + pdfFilePath.Replace('\\', '/') + "\""); else p.Start();
                // A reply without noRecepisse still leaves the PDF saved and printed, yet returns
                // "" just as a failure does.
                return (string)result["noRecepisse"] ?? "";
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur lors de la génération de l'étiquette " + transporteur + " : \r\n" + ex.Message);
                return "";
            }
        }
    }
}
