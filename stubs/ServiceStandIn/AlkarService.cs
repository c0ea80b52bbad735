// ALKAR supplier order service of the stand-in. POST /alkar/pedidos with the order body the
// program sends (nombreContacto, lineas[codigoArticulo, cantidadSolicitada]) answers with the
// header status and one reply line per requested line: the quantity confirmed from the stock
// list kept in alkar-stock.json ({"code": quantity, ...}, read at each request and decreased by
// what is confirmed), a deviation when less than asked is confirmed, an error for an unknown
// article. Every order is appended to alkar-orders.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ServiceStandIn
{
    public class AlkarService : IService
    {
        public string Prefix => "/alkar/";

        public void Handle(HttpListenerContext context, Store store)
        {
            if (context.Request.HttpMethod != "POST" || !context.Request.Url.AbsolutePath.EndsWith("/pedidos"))
            {
                Http.Text(context, 404, "text/plain", "POST /alkar/pedidos");
                return;
            }
            JObject order = JObject.Parse(Http.Body(context));
            string stockFile = store.PathOf("alkar-stock.json");
            Dictionary<string, int> stock = File.Exists(stockFile)
                ? JsonConvert.DeserializeObject<Dictionary<string, int>>(File.ReadAllText(stockFile))
                : new Dictionary<string, int>();

            JArray replyLines = new JArray();
            int number = 0;
            foreach (JToken line in (JArray)order["lineas"] ?? new JArray())
            {
                string code = (string)line["codigoArticulo"] ?? "";
                int asked = (int?)line["cantidadSolicitada"] ?? 0;
                JObject reply = new JObject { ["numLinea"] = (++number).ToString(), ["codigoArticulo"] = code, ["cantidadConfirmada"] = 0 };
                if (!stock.ContainsKey(code))
                {
                    reply["estadoLinea"] = "ERROR";
                    reply["errorCode"] = "ART";
                    reply["textError"] = "Artículo desconocido: " + code;
                }
                else
                {
                    int confirmed = Math.Min(asked, stock[code]);
                    stock[code] -= confirmed;
                    reply["cantidadConfirmada"] = confirmed;
                    reply["estadoLinea"] = confirmed == asked ? "OK" : "DESVIACION";
                    if (confirmed < asked)
                    {
                        reply["motivoDesviacion"] = "STOCK";
                        reply["descripcionDesviacion"] = "Stock insuficiente: " + confirmed + " de " + asked;
                    }
                }
                replyLines.Add(reply);
            }
            File.WriteAllText(stockFile, JsonConvert.SerializeObject(stock, Formatting.Indented));

            string ordersFile = store.PathOf("alkar-orders.json");
            JArray orders = File.Exists(ordersFile) ? JArray.Parse(File.ReadAllText(ordersFile)) : new JArray();
            orders.Add(new JObject { ["fecha"] = DateTime.Now.ToString("s"), ["pedido"] = order, ["respuesta"] = replyLines });
            File.WriteAllText(ordersFile, orders.ToString());

            JObject root = new JObject { ["estadoCabecera"] = "OK", ["errorCode"] = "", ["textError"] = "", ["lineas"] = replyLines };
            Http.Text(context, 200, "application/json", root.ToString());
        }
    }
}
