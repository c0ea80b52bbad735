// Geodis shipment service of the stand-in (POST /geodis/envois). Takes the shipment the program
// sends (reference, pickup date, pallet flag, number of parcels, sender and addressee), gives it a
// receipt number (noRecepisse), keeps it in <name>-shipments.json and answers with the number and
// the labels, one PDF page per parcel, in base64 (etiquettes). A shipment without addressee or
// pickup date is refused. FranceExpressService is the same service under its own name.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json.Linq;

namespace ServiceStandIn
{
    public class GeodisService : IService
    {
        protected string Name = "geodis", Title = "GEODIS", NumberPrefix = "GE";
        public string Prefix => "/" + Name + "/";

        public void Handle(System.Net.HttpListenerContext context, Store store)
        {
            JObject request = JObject.Parse(Http.Body(context));
            JToken to = request["destinataire"], from = request["expediteur"];
            if (to == null || string.IsNullOrEmpty((string)request["dateEnlevement"]))
            {
                Http.Text(context, 400, "application/json", new JObject { ["ok"] = false, ["texteErreur"] = "Destinataire et date d'enlèvement obligatoires" }.ToString());
                return;
            }
            string file = store.PathOf(Name + "-shipments.json");
            JArray shipments = File.Exists(file) ? JArray.Parse(File.ReadAllText(file)) : new JArray();
            string number = NumberPrefix + (shipments.Count + 1).ToString("D10");
            request["noRecepisse"] = number;
            shipments.Add(request);
            File.WriteAllText(file, shipments.ToString());

            int count = Math.Max(1, (int?)request["nbColis"] ?? 1);
            List<List<string>> pages = new List<List<string>>();
            for (int i = 1; i <= count; i++)
                pages.Add(new List<string> { Title + ((bool?)request["palette"] == true ? "  PALETTE" : "  MESSAGERIE"), "Enlèvement le " + request["dateEnlevement"], "",
                    "Expéditeur :", (string)from?["nom"], (string)from?["adresse"], from?["codePostal"] + " " + from?["ville"] + " " + from?["codePays"], "",
                    "Destinataire :", (string)to["nom"], (string)to["societe"], (string)to["adresse"], to["codePostal"] + " " + to["ville"] + " " + to["codePays"],
                    "Tél. " + to["telephone"], "", "Réf. " + request["reference"], "Récépissé : " + number, "Colis " + i + " / " + count });
            Http.Text(context, 200, "application/json", new JObject { ["ok"] = true, ["noRecepisse"] = number, ["etiquettes"] = Convert.ToBase64String(Pdf.Pages(pages)) }.ToString());
        }
    }
}
