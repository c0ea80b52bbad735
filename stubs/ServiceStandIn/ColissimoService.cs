// Colissimo SLS label service of the stand-in (POST /colissimo/sls-ws/SlsServiceWSRest/2.0/...).
// generateLabel takes the label request the program sends, gives the parcel a number, keeps it in
// colissimo-parcels.json and answers as the real service does: multipart/mixed, a JSON part
// (<jsonInfos>, labelV2Response.parcelNumber) then the PDF label (<label>).
// generateBordereauByParcelsNumbers answers the same way with the deposit slip of the known
// parcels among the given numbers (<bordereau>); an unknown number is an error.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json.Linq;

namespace ServiceStandIn
{
    public class ColissimoService : IService
    {
        public string Prefix => "/colissimo/";

        public void Handle(System.Net.HttpListenerContext context, Store store)
        {
            JObject request = JObject.Parse(Http.Body(context));
            string file = store.PathOf("colissimo-parcels.json");
            JObject parcels = File.Exists(file) ? JObject.Parse(File.ReadAllText(file)) : new JObject();
            // Only a missing contract number fails here; the password is never checked, whereas
            // the real service rejects a wrong contract number or password with an error.
            if (string.IsNullOrEmpty((string)request["contractNumber"]))
            {
                Reply(context, 400, new JObject { ["messages"] = Message("30000", "ERROR", "Identifiant ou mot de passe incorrect") }, null, null);
                return;
            }
            if (context.Request.Url.AbsolutePath.EndsWith("/generateLabel"))
            {
                // No address, product or weight field is checked, so a request missing any of them
                // still gets a parcel number and a label, where the real service answers with a
                // validation error.
                JToken letter = request["letter"], to = letter?["addressee"]?["address"], from = letter?["sender"]?["address"];
                string number = "6A" + (parcels.Count + 1).ToString("D11");
                parcels[number] = new JObject { ["date"] = DateTime.Now.ToString("yyyy-MM-dd"), ["orderNumber"] = letter?["service"]?["orderNumber"], ["addressee"] = to };
                File.WriteAllText(file, parcels.ToString());
                List<string> lines = new List<string> { "COLISSIMO " + letter?["service"]?["productCode"], "", "Expéditeur :", (string)from?["companyName"], (string)from?["line2"],
                    from?["zipCode"] + " " + from?["city"] + " " + from?["countryCode"], "", "Destinataire :", to?["lastName"] + " " + to?["firstName"], (string)to?["line1"], (string)to?["line2"],
                    to?["zipCode"] + " " + to?["city"] + " " + to?["countryCode"], "Tél. " + to?["mobileNumber"] + " " + to?["phoneNumber"], "",
                    "Commande " + letter?["service"]?["orderNumber"] + "   Poids " + letter?["parcel"]?["weight"] + " kg", "", "N° de colis : " + number };
                Reply(context, 200, new JObject { ["messages"] = Message("0", "INFOS", "La requête a été traitée avec succès"), ["labelV2Response"] = new JObject { ["parcelNumber"] = number } },
                    "label", Pdf.Pages(new List<List<string>> { lines }));
            }
            else if (context.Request.Url.AbsolutePath.EndsWith("/generateBordereauByParcelsNumbers"))
            {
                List<string> lines = new List<string> { "BORDEREAU DE DÉPÔT COLISSIMO", "Contrat " + request["contractNumber"] + "   le " + DateTime.Now.ToString("dd/MM/yyyy"), "" };
                int count = 0;
                foreach (JToken n in (JArray)request["generateBordereauParcelNumberList"]?["parcelsNumbers"] ?? new JArray())
                {
                    JToken p = parcels[(string)n];
                    if (p == null)
                    {
                        Reply(context, 400, new JObject { ["messages"] = Message("30700", "ERROR", "Numéro de colis inconnu : " + n) }, null, null);
                        return;
                    }
                    count++;
                    lines.Add(n + "   " + p["addressee"]?["lastName"] + " " + p["addressee"]?["firstName"] + "   " + p["addressee"]?["zipCode"] + " " + p["addressee"]?["city"]);
                }
                lines.Add("");
                lines.Add("Nombre de colis : " + count);
                Reply(context, 200, new JObject { ["messages"] = Message("0", "INFOS", "La requête a été traitée avec succès"), ["bordereauHeader"] = new JObject { ["numberOfParcels"] = count } },
                    "bordereau", Pdf.Pages(new List<List<string>> { lines }, 595, 842));
            }
            else
                Http.Text(context, 404, "text/plain", "generateLabel or generateBordereauByParcelsNumbers");
        }

        static JArray Message(string id, string type, string text)
        {
            return new JArray { new JObject { ["id"] = id, ["type"] = type, ["messageContent"] = text } };
        }

        static void Reply(System.Net.HttpListenerContext context, int status, JObject json, string partName, byte[] pdf)
        {
            string boundary = "uuid:" + Guid.NewGuid();
            MemoryStream ms = new MemoryStream();
            void Write(string s) { byte[] b = Encoding.UTF8.GetBytes(s); ms.Write(b, 0, b.Length); }
            Write("--" + boundary + "\r\nContent-Type: application/json;charset=UTF-8\r\nContent-Transfer-Encoding: binary\r\nContent-ID: <jsonInfos>\r\n\r\n"
                + json.ToString(Newtonsoft.Json.Formatting.None) + "\r\n");
            if (pdf != null)
            {
                Write("--" + boundary + "\r\nContent-Type: application/octet-stream\r\nContent-Transfer-Encoding: binary\r\nContent-ID: <" + partName + ">\r\n\r\n");
                ms.Write(pdf, 0, pdf.Length);
                Write("\r\n");
            }
            Write("--" + boundary + "--\r\n");
            Http.Bytes(context, status, "multipart/mixed; boundary=\"" + boundary + "\"", ms.ToArray());
        }
    }
}
