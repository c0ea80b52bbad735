/*
 * Creates Colissimo shipping labels and deposit slips through the Colissimo REST web service.
 * GetRequestJson turns the order data returned by GetInfoForLabel into a label request body.
 * GenerateLabel posts that body and saves the PDF part of the multipart reply under
 * COLISSIMO_LABEL. It then sends the file to print and returns the parcel number read from the
 * reply. GetRequestJsonBordereau and GenerateBordereau do the same for a slip covering a list of
 * parcel numbers, saving it under DOC. Both request builders read the shared static credentials
 * and pass every string value through JsonEscape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using SoltiLib;
using Newtonsoft.Json;

namespace QUAROVIA
{
    public class API_COLISSIMO
    {
        /// <summary>
        /// Read by both request builders each time a request is built, so a change here applies to
        /// the next request of either kind.
        /// </summary>
        public static string m_ContractNumber = "YOUR_CONTRACT_NUMBER";
        public static string m_Password = "YOUR_PASSWORD";

        /// <summary>
        /// Returns the value escaped for use inside a hand-written JSON string literal.
        /// JsonConvert.ToString yields a quoted, escaped literal, and the first and last
        /// characters, the quotes, are cut off. For a"b it produces "a\"b" and returns a\"b. Null
        /// is treated as an empty string.
        /// </summary>
        private static string JsonEscape(string value)
        {
            string quoted = JsonConvert.ToString(value ?? "");
            return quoted.Substring(1, quoted.Length - 2);
        }

        /// <summary>
        /// Builds the generateLabel request body for one order. When GetInfoForLabel returns null
        /// for ref_commande, it shows a message box and returns null instead. Sender fields are
        /// constants set in this method; addressee fields come from the order data.
        /// </summary>
        public static string GetRequestJson(string ref_commande)
        {
            CInfoLabel lastInfoLabel = API_Oxatis.GetInfoForLabel(ref_commande);
            if (lastInfoLabel == null)
            {
                MessageBox.Show("Impossible de récupérer les informations de la commande");
                return null;
            }
            else
            {
                DateTime dt = System.DateTime.Now;
                // Parts are not zero-padded: month 3 and day 5 end the string in -3-5.
                string depositDate = dt.Year.ToString() + "-" + dt.Month.ToString() + "-" + dt.Day.ToString();
                int x = 1;
                int y = 2;
                string outputPrintingType = "PDF_10x15_300dpi";
                string productCode = "DOM";
                string companyName = "DORDALIO SRL";
                string line0 = "";
                string line1 = "";
                string line2 = "12 RUE DE L'EXEMPLE";
                string line3 = "";
                string countryCode = "FR";
                string city = "EXEMPLEVILLE";
                string zipCode = "00000";
                string phoneNumber = "0600000000";

                // receiver
                string lastName = lastInfoLabel.receiverLastName;
                // The last name falls back to the shipping company, then to the billing company.
                // Only an exactly empty string triggers a fallback, not null.
                if (lastName == "") lastName = lastInfoLabel.receiverShippingCompany;
                if (lastName == "") lastName = lastInfoLabel.billingCompany;
                string firstName = lastInfoLabel.receiverFirstName;
                string line0_r = "";
                string line1_r = "";
                if (Tools.IsValidString2(lastInfoLabel.receiverShippingCompany)) line1_r = lastInfoLabel.receiverShippingCompany;
                else line1_r = lastInfoLabel.billingCompany;
                string line2_r = lastInfoLabel.receiverAdressStreet;
                string line3_r = "";
                string countryCode_r = lastInfoLabel.receiverAdressCountryPrefix;
                string city_r = lastInfoLabel.receiverAdressCity;
                string zipCode_r = lastInfoLabel.receiverAdressZipCode;
                string phoneNumber_r = lastInfoLabel.receiverAdressPhoneNumber;
                // Every "+33" in the number is replaced by "0", wherever it appears. So "+33 6 00
                // 00 00 00" becomes "0 6 00 00 00 00", and then "0600000000" once spaces are
                // removed below.
                if (phoneNumber_r.Contains("+33")) phoneNumber_r = phoneNumber_r.Replace("+33", "0");
                // A number written without the plus, such as "33600000000", loses its leading 33
                // and gains a 0, giving "0600000000". This runs before spaces are stripped, so "33
                // 6..." also matches.
                if (phoneNumber_r.Length >= 2 && phoneNumber_r.Substring(0, 2) == "33") phoneNumber_r = "0" + phoneNumber_r.Substring(2);
                // Spaces are stripped before the 09 test, so that test sees the compact number.
                phoneNumber_r = phoneNumber_r.Replace(" ", "");
                string email = lastInfoLabel.email;
                string mobilePhone = "";
                // A number starting with 09 moves to mobilePhone and phoneNumber_r is emptied, so
                // each number ends up in just one JSON field. In the body below, mobilePhone is
                // written as phoneNumber and phoneNumber_r as mobileNumber.
                if (phoneNumber_r.Length >= 2 && phoneNumber_r.Substring(0, 2) == "09")
                {
                    mobilePhone = phoneNumber_r;
                    phoneNumber_r = "";
                }


                // In this verbatim interpolated string, doubled quotes stand for one quote and
                // doubled braces for literal braces. Every string goes through JsonEscape, so
                // quotes or backslashes in customer data cannot end a JSON literal early. x and y
                // are integers written as is. The order reference is sent three times: as
                // orderNumber, senderParcelRef and CUSTOMER_BARCODE.
                string json = $@"
                {{
                    ""contractNumber"": ""{JsonEscape(m_ContractNumber)}"",
                    ""password"": ""{JsonEscape(m_Password)}"",
                    ""outputFormat"": {{
                        ""x"": {x},
                        ""y"": {y},
                        ""outputPrintingType"": ""{JsonEscape(outputPrintingType)}""
                    }},
                    ""letter"": {{
                        ""service"": {{
                            ""productCode"": ""{JsonEscape(productCode)}"",
                            ""depositDate"": ""{JsonEscape(depositDate)}"",
                            ""orderNumber"": ""{JsonEscape(ref_commande)}""
                        }},
                        ""parcel"": {{
                            ""weight"": 1
                        }},
                        ""sender"": {{
                            ""senderParcelRef"": ""{JsonEscape(ref_commande)}"",
                            ""address"": {{
                                ""companyName"": ""{JsonEscape(companyName)}"",
                                ""line0"": ""{JsonEscape(line0)}"",
                                ""line1"": ""{JsonEscape(line1)}"",
                                ""line2"": ""{JsonEscape(line2)}"",
                                ""line3"": ""{JsonEscape(line3)}"",
                                ""countryCode"": ""{JsonEscape(countryCode)}"",
                                ""city"": ""{JsonEscape(city)}"",
                                ""zipCode"": ""{JsonEscape(zipCode)}"",
                                ""phoneNumber"": ""{JsonEscape(phoneNumber)}""
                            }}
                        }},
                        ""addressee"": {{
                            ""address"": {{
                                ""lastName"": ""{JsonEscape(lastName)}"",
                                ""firstName"": ""{JsonEscape(firstName)}"",
                                ""line0"": ""{JsonEscape(line0_r)}"",
                                ""line1"": ""{JsonEscape(line1_r)}"",
                                ""line2"": ""{JsonEscape(line2_r)}"",
                                ""line3"": ""{JsonEscape(line3_r)}"",
                                ""countryCode"": ""{JsonEscape(countryCode_r)}"",
                                ""city"": ""{JsonEscape(city_r)}"",
                                ""zipCode"": ""{JsonEscape(zipCode_r)}"",
                                ""phoneNumber"": ""{JsonEscape(mobilePhone)}"",
                                ""mobileNumber"": ""{JsonEscape(phoneNumber_r)}"",
                                ""email"": ""{JsonEscape(email)}""
                            }}
                        }}
                    }},
                    ""fields"": {{
                        ""field"": [{{
                            ""key"": ""PRINT_CUSTOMER_BARCODE"",
                            ""value"": ""1""
                        }}, {{
                            ""key"": ""CUSTOMER_BARCODE"",
                            ""value"": ""{JsonEscape(ref_commande)}""
                        }}]
                    }}
                }}";

                return json;
            }

        }

        /// <summary>
        /// Builds the generateBordereauByParcelsNumbers request body, listing each parcel number as
        /// a JSON string in list order.
        /// </summary>
        public static string GetRequestJsonBordereau(List<string> lstNumColis)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            sb.Append("\"contractNumber\": \"" + JsonEscape(m_ContractNumber) + "\",");
            sb.Append("\"password\": \"" + JsonEscape(m_Password) + "\",");
            sb.Append("\"generateBordereauParcelNumberList\": {");
            sb.Append("\"parcelsNumbers\": [");
            foreach (string num in lstNumColis)
            {
                sb.Append("\"" + JsonEscape(num) + "\",");
            }
            // Drops the comma left after the last parcel number. For A and B the array holds
            // "A","B" before the closing bracket is added.
            sb.Length -= 1;
            sb.Append("]");
            sb.Append("}");
            sb.Append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Creates the label for one order: builds the request, posts it, writes the PDF to
        /// COLISSIMO_LABEL under the order reference, prints it and returns the parcel number.
        /// Returns null when GetRequestJson returned null. Returns an empty string when the status
        /// is a success code other than 200. Error statuses make GetResponse throw a WebException,
        /// which is not caught here.
        /// </summary>
        public static string GenerateLabel(string ref_commande)
        {
            string colis_num = "";
            // The endpoint comes from the COLISSIMO/URL_LABEL configuration value; the literal is
            // the default passed to CConfig.GetValue.
            string apiUrl = CConfig.GetValue("COLISSIMO", "URL_LABEL", "https://ws.colissimo.fr/sls-ws/SlsServiceWSRest/2.0/generateLabel");
            string json = GetRequestJson(ref_commande);
            // The COLISSIMO_LABEL folder under the current directory must exist, or
            // File.WriteAllBytes throws. An earlier file for the same order is overwritten.
            string pdfFilePath = Environment.CurrentDirectory + "\\COLISSIMO_LABEL\\" + ref_commande + ".pdf";

            // GetRequestJson has already shown its message box in this case, so no request is
            // sent.
            if (json == null)
                return null;

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(apiUrl);
            request.Method = "POST";
            request.ContentType = "application/json";
            // The reply is a multipart body holding both the JSON answer and the PDF, which is why
            // the raw bytes are read and searched by hand below.
            request.Accept = "multipart/mixed";
            // The writer is closed before GetResponse, so the whole body is flushed into the
            // request stream before the reply is read.
            using (Stream requestStream = request.GetRequestStream())
            {
                using (StreamWriter streamWriter = new StreamWriter(requestStream))
                {
                    streamWriter.Write(json);
                }
            }

            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    using (Stream responseStream = response.GetResponseStream())
                    {
                        using (MemoryStream memoryStream = new MemoryStream())
                        {
                            byte[] buffer = new byte[4096];
                            int bytesRead;

                            // Copies the whole reply into memory in 4096-byte chunks, because both
                            // the PDF start and the parcel number are searched in the complete
                            // byte array.
                            while ((bytesRead = responseStream.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                memoryStream.Write(buffer, 0, bytesRead);
                            }

                            // ASCII decoding gives one character per byte, so the index of %PDF in
                            // the decoded string is also its byte offset for Skip. When the marker
                            // is absent, IndexOf gives -1 and Skip keeps every byte.
                            byte[] multipartResponse = memoryStream.ToArray();
                            // Only the PDF part of the multipart body goes to the .pdf file.
                            File.WriteAllBytes(pdfFilePath, multipartResponse.Skip(Encoding.ASCII.GetString(multipartResponse).IndexOf("%PDF")).ToArray());

                            // Convertir la réponse en chaîne de caractères (si nécessaire)
                            string responseString = Encoding.UTF8.GetString(multipartResponse);

                            // Rechercher la chaîne de caractères spécifique parmi la réponse
                            string specificString = "\"parcelNumber\":\"";
                            // The parcel number is everything between the literal "parcelNumber":"
                            // and the next quote. The match is exact, so a space after the colon
                            // would not be found.
                            int startIndex = responseString.IndexOf(specificString);
                            startIndex += specificString.Length;
                            int endIndex = responseString.IndexOf("\"", startIndex);
                            colis_num = responseString.Substring(startIndex, endIndex - startIndex);

                        }
                    }

                    // impression automatique
                    using (Process p = new Process
                    {
                        StartInfo = new ProcessStartInfo()
                        {
                            CreateNoWindow = true,
                            Verb = "print",
                            FileName = pdfFilePath
                        }
                    })
                    {
                        // The "print" verb hands the file to whichever application is registered to
                        // print PDFs on this machine; Mono has no print verb, so there it goes to lp.
                        if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("lp", "\"" + pdfFilePath.Replace('\\', '/') + "\"")?.Dispose(); else p.Start();
                    }
                }
            }
            // Stays empty when the status was not 200.
            return colis_num;
        }


        /// <summary>
        /// Requests a deposit slip for the given parcel numbers and writes the PDF part of the
        /// reply to DOC as BORDEREAU_COLISSIMO_ followed by date. It then passes the file to
        /// Tools.Launcher. date goes into the file name as given, so it must hold no characters
        /// that are invalid in a path.
        /// </summary>
        public static void GenerateBordereau(List<string> lstNumColis, string date)
        {
            // The endpoint comes from the COLISSIMO/URL_BORDEREAU configuration value, with the
            // literal as default.
            string apiUrl = CConfig.GetValue("COLISSIMO", "URL_BORDEREAU", "https://ws.colissimo.fr/sls-ws/SlsServiceWSRest/2.0/generateBordereauByParcelsNumbers");
            string json = GetRequestJsonBordereau(lstNumColis);

            string pdfFilePath = Environment.CurrentDirectory + "\\DOC\\BORDEREAU_COLISSIMO_" + date + ".pdf";

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(apiUrl);
            request.Method = "POST";
            request.ContentType = "application/json";
            request.Accept = "multipart/mixed";
            using (Stream requestStream = request.GetRequestStream())
            {
                using (StreamWriter streamWriter = new StreamWriter(requestStream))
                {
                    streamWriter.Write(json);
                }
            }

            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    using (Stream responseStream = response.GetResponseStream())
                    {
                        using (MemoryStream memoryStream = new MemoryStream())
                        {
                            byte[] buffer = new byte[4096];
                            int bytesRead;

                            while ((bytesRead = responseStream.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                memoryStream.Write(buffer, 0, bytesRead);
                            }

                            byte[] multipartResponse = memoryStream.ToArray();
                            // Same extraction as for labels: the ASCII index of %PDF is the byte
                            // offset where the saved file starts.
                            File.WriteAllBytes(pdfFilePath, multipartResponse.Skip(Encoding.ASCII.GetString(multipartResponse).IndexOf("%PDF")).ToArray());
                            Tools.Launcher(pdfFilePath, true);
                        }
                    }
                }
            }
        }
    }
}
