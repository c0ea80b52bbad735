/*
 * Creates DPD shipments and labels and builds the daily DPD slip through the SOAP client of the
 * DPD_LABEL namespace. GenerateLabel turns GetInfoForLabel data into a shipment request and
 * returns the barcode. It saves each returned label image as a PNG under DPD_LABEL and prints it
 * on the default printer. GenerateBordereauEnvoieDPD clears the shared m_LstBordereauDPD and fills
 * it with the day's shipments for the BtoB and relay customer numbers. GenerateExcelBordereauDPD
 * then writes that list into a spreadsheet, so the list must be filled before the sheet is made.
 */
using System;
using System.Collections.Generic;
using QUAROVIA.DPD_LABEL;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using SoltiLib;

namespace QUAROVIA
{
    public class API_DPD
    {
        /// <summary>
        /// Credentials shared by every SOAP request in this class, for both labels and slip
        /// queries.
        /// </summary>
        public static string m_UserId = "YOUR_USER_ID";
        public static string m_Password = "YOUR_PASSWORD";
        public static int m_CustomerCenterNumber = 6;
        /// <summary>
        /// A shipment is booked under the relay number when the order has a parcel shop id,
        /// otherwise under the BtoB number. The slip queries both numbers, so it covers both kinds.
        /// </summary>
        public static int m_CustomerNumberBtoB = 16504;
        public static int m_CustomerNumberRelais = 16622;
        public static string m_ServiceUrl = "https://e-station.cargonet.software/dpd-eprintwebservice/eprintwebservice.asmx";
        /// <summary>
        /// The shipments of the slip being made, filled again for each slip.
        /// </summary>
        public static List<CInfoBordereauDPD> m_LstBordereauDPD = new List<CInfoBordereauDPD>();

        #region GenerateLabel
        /// <summary>
        /// Creates a DPD shipment for one order and returns its barcode id. Returns null only when
        /// GetInfoForLabel finds nothing. If the service call fails, it shows a message and returns
        /// barcodeId still empty. If the failure comes while saving or printing labels, it returns
        /// the barcode already read.
        /// </summary>
        public static string GenerateLabel(string ref_commande)
        {
            string barcodeId = "";
            CInfoLabel lastInfoLabel = API_Oxatis.GetInfoForLabel(ref_commande);

            if (lastInfoLabel != null)
            {
                UserCredentials userCredentials = new UserCredentials();
                userCredentials.userid = m_UserId;
                userCredentials.password = m_Password;

                EPrintWebserviceSoapClient soapClient = new EPrintWebserviceSoapClient();
                StdShipmentLabelRequest sslr = new StdShipmentLabelRequest();
                sslr.customer_countrycode = 250;
                sslr.customer_centernumber = m_CustomerCenterNumber;
                // CLICK AND COLLECT
                if (lastInfoLabel.parcelShopId != null && lastInfoLabel.parcelShopId != "")
                    sslr.customer_number = m_CustomerNumberRelais;
                // BtoB
                else
                    sslr.customer_number = m_CustomerNumberBtoB;

                // The sender address is constant; only the receiver, contact and services come
                // from the order.
                sslr.shipperaddress = new Address();
                sslr.shipperaddress.name = "Boutique Exemple relais";
                sslr.shipperaddress.countryPrefix = "FR";
                sslr.shipperaddress.city = "Exempleville";
                sslr.shipperaddress.zipCode = "00000";
                sslr.shipperaddress.street = "Chez DPD 006";
                sslr.shipperaddress.phoneNumber = "00.00.00.00.00";

                sslr.receiveraddress = new Address();
                // The receiver name goes in the main address. Company names go in the separate
                // AddressInfo block below, which is created only when a company field is not an
                // empty string.
                sslr.receiveraddress.name = lastInfoLabel.receiverAdressName;
                if (lastInfoLabel.receiverShippingCompany != "")
                {
                    sslr.receiverinfo = new AddressInfo();
                    sslr.receiverinfo.name2 = lastInfoLabel.receiverShippingCompany;
                }

                if (lastInfoLabel.billingCompany != "")
                {
                    // The AddressInfo created just above is kept, so when both companies are set
                    // name2 and name3 both go on the label.
                    if (sslr.receiverinfo == null) sslr.receiverinfo = new AddressInfo();
                    sslr.receiverinfo.name3 = lastInfoLabel.billingCompany;
                }

                sslr.receiveraddress.countryPrefix = lastInfoLabel.receiverAdressCountryPrefix;
                sslr.receiveraddress.city = lastInfoLabel.receiverAdressCity;
                sslr.receiveraddress.zipCode = lastInfoLabel.receiverAdressZipCode;
                sslr.receiveraddress.street = lastInfoLabel.receiverAdressStreet;
                sslr.receiveraddress.phoneNumber = lastInfoLabel.receiverAdressPhoneNumber;
                sslr.referencenumber = ref_commande;
                // Every shipment is declared at weight 1.
                sslr.weight = "1";

                sslr.services = new StdServices();
                // CLICK AND COLLECT
                if (lastInfoLabel.parcelShopId != null && lastInfoLabel.parcelShopId != "")
                {
                    // For relay delivery, the shop block is filled from the same receiver fields
                    // as the address above, with no zip code.
                    sslr.services.parcelshop = new ParcelShop();
                    sslr.services.parcelshop.shopaddress = new ShopAddress();
                    sslr.services.parcelshop.shopaddress.shopid = lastInfoLabel.parcelShopId;
                    sslr.services.parcelshop.shopaddress.name = lastInfoLabel.receiverAdressName;
                    sslr.services.parcelshop.shopaddress.countryPrefix = lastInfoLabel.receiverAdressCountryPrefix;
                    sslr.services.parcelshop.shopaddress.city = lastInfoLabel.receiverAdressCity;
                    sslr.services.parcelshop.shopaddress.street = lastInfoLabel.receiverAdressStreet;
                }
                // The receiver phone number is sent as the SMS contact exactly as stored, with no
                // reformatting.
                sslr.services.contact = new Contact();
                sslr.services.contact.sms = lastInfoLabel.receiverAdressPhoneNumber;
                sslr.services.contact.email = lastInfoLabel.email;

                try
                {
                    ShipmentsWithLabelsBc shipments = soapClient.CreateShipmentWithLabelsBc(userCredentials, sslr);

                    // If the reply holds several shipments, barcodeId ends as the last one's; with
                    // none it stays empty.
                    foreach (ShipmentBc entry in shipments.shipments)
                    {
                        barcodeId = entry.Shipment.BarcodeId;
                    }

                    int n = 0;
                    foreach (DPD_LABEL.Label label in shipments.labels)
                    {
                        // The stream stays open because an Image made by Image.FromStream needs
                        // its stream for as long as the image is used.
                        MemoryStream ms = new MemoryStream(label.label);
                        System.Drawing.Image image = System.Drawing.Image.FromStream(ms);
                        try
                        {
                            // The first label is written to <order>.png, any further one to
                            // <order>_2.png, <order>_3.png... The DPD_LABEL folder must exist.
                            string FilePath = Environment.CurrentDirectory + "\\DPD_LABEL\\" + ref_commande + (n++ > 0 ? "_" + n : "") + ".png";
                            // Turns the backslashes into the platform separator so the path also
                            // works outside Windows.
                            FilePath = FilePath.Replace('\\', Path.DirectorySeparatorChar);
                            image.Save(FilePath, ImageFormat.Png);

                            // Lancer l'impression du fichier .png
                            using (PrintDocument pd = new PrintDocument())
                            {
                                // The handler stretches the label over the whole page bounds,
                                // ignoring margins and the image's aspect ratio. It never sets
                                // HasMorePages, so each label prints as one page.
                                pd.PrintPage += delegate (object sender, PrintPageEventArgs e)
                                {
                                    var imageRectangle = e.PageBounds;
                                    e.Graphics.DrawImage(image, imageRectangle);
                                };
                                // Print raises PrintPage before it returns. No printer is chosen,
                                // so the job goes to the default printer.
                                pd.Print();
                            }
                        }
                        finally
                        {
                            // Disposed only after Print returns or throws, because the PrintPage
                            // handler draws from this image.
                            image.Dispose();
                        }
                    }

                    return barcodeId;
                }
                catch (Exception ex)
                {
                    // Failures from the call, image decoding, saving or printing all land here,
                    // and any remaining labels are not processed.
                    MessageBox.Show("Erreur lors de la génération de l'étiquette DPD : \r\n" + ex.Message);
                    return barcodeId;
                }
            }
            return null;
        }
       
        #endregion

        #region GenerateBordereauEnvoieDPD
        /// <summary>
        /// Builds the slip for the shipments of day dt. The shared list is cleared first so rows
        /// from an earlier slip are not repeated. A failed query for one customer number leaves its
        /// rows out but still makes the sheet.
        /// </summary>
        public static void GenerateBordereauEnvoieDPD(DateTime dt)
        {
            m_LstBordereauDPD.Clear();
            GetShippingForDpd(dt, m_CustomerNumberBtoB);
            GetShippingForDpd(dt, m_CustomerNumberRelais);
            GenerateExcelBordereauDPD();
        }

        /// <summary>
        /// Appends one slip row to m_LstBordereauDPD for each shipping the service returns for
        /// customerNumber on day dt. It does not clear the list, so the caller decides which
        /// queries are combined.
        /// </summary>
        public static void GetShippingForDpd(DateTime dt, int customerNumber)
        {
            UserCredentials userCredentials = new UserCredentials();
            userCredentials.userid = m_UserId;
            userCredentials.password = m_Password;

            EPrintWebserviceSoapClient soapClient = new EPrintWebserviceSoapClient();
            GetShippingRequest sslr = new GetShippingRequest();
            sslr.customer = new Customer();
            sslr.customer.centernumber = m_CustomerCenterNumber;
            sslr.customer.countrycode = 250;
            sslr.customer.number = customerNumber;
            // The date is sent as day/month/year without zero padding: day 5 of month 3 gives 5/3/
            // followed by the year.
            sslr.date = dt.Day.ToString() + "/" + dt.Month.ToString() + "/" + dt.Year.ToString();

            try
            {
                GetShippingResponse shipments = soapClient.GetShipping(userCredentials, sslr);

                foreach (Shipping shipping in shipments.shippings)
                {
                    CInfoBordereauDPD info = new CInfoBordereauDPD();
                    info.name = shipping.receiverAddress.name;
                    info.trackingNumber = shipping.barcodeId;
                    info.weight = shipping.weight;
                    // Each shipping counts as one parcel.
                    info.colis = "1"; 
                    m_LstBordereauDPD.Add(info);
                }
            }
            catch (Exception ex)
            {
                // The error is shown and swallowed; rows added before the failure stay in the
                // list.
                MessageBox.Show("Erreur lors de la génération du bordereau DPD : \r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Writes m_LstBordereauDPD into a new spreadsheet document and opens it. Rows start at row
        /// 8, and each row fills columns 2 to 5 with name, tracking number, weight and parcel
        /// count.
        /// </summary>
        public static void GenerateExcelBordereauDPD()
        {
            // Sets the static ExpeRecepPrintClass.m_CounterFile, which keeps this value after the
            // method returns, then increments the persistent counter stored under that name.
            ExpeRecepPrintClass.m_CounterFile = "BORDEREAU_DPD.txt";
            Persistant.Increment(ExpeRecepPrintClass.m_CounterFile);
            int counter = Persistant.GetInt(ExpeRecepPrintClass.m_CounterFile);
            if (counter == 0) counter = 1;

            // The date parts follow BORDEREAU_DPD with no separator before the year and no
            // padding, so month 3 and day 5 end the name in _3_5. The DOC folder is under the
            // current directory.
            string filePath = Directory.GetCurrentDirectory() + "\\DOC\\BORDEREAU_DPD" + System.DateTime.Now.Year.ToString() + "_" + System.DateTime.Now.Month.ToString() + "_" + System.DateTime.Now.Day.ToString();
            CExcelDoc cexcel = new CExcelDoc();
            cexcel.StartExcelDocument2("BORDEREAU_DPD.xls", filePath, ".xls", false);
            cexcel.ShowDocument(true);

            int row = 8;
            int column = 2;
            // The §DATE§ marker in the sheet is replaced with today's date in the current
            // culture's short format.
            cexcel.Replace2("§DATE§", System.DateTime.Now.ToShortDateString(), true);
            foreach (CInfoBordereauDPD lig in m_LstBordereauDPD)
            {
                cexcel.Write(row, column, lig.name);
                column++;
                cexcel.Write(row, column, lig.trackingNumber);
                column++;
                // Weight and parcel count are written as numbers through Tools.ConvToDecimal3.
                cexcel.WriteDecimal(row, column, Tools.ConvToDecimal3(lig.weight));
                column++;
                cexcel.WriteDecimal(row, column, Tools.ConvToDecimal3(lig.colis));
                column++;

                // Column resets to 2 for the next row, so each shipment takes exactly one row.
                column = 2;
                row++;
            }

            // The document is closed before its file name is handed to Tools.Launcher.
            cexcel.CloseExcelDocument(false);
            Tools.Launcher(cexcel.m_FileName, true);
        }
        #endregion
    }
}
