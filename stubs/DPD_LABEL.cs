// Replacement for the generated client of DPD's e-print SOAP service (QUAROVIA.DPD_LABEL),
// which can't be reached here: the request and reply types API_DPD.cs uses, and a client that
// does the service's work in process: CreateShipmentWithLabelsBc gives the shipment a barcode id
// (centre number and a running number), draws its 10x15 label as a PNG image from the request
// and appends it to DPD_SHIPMENTS.txt (working directory, one tab-separated
// line per shipment: day, customer number, barcode id, weight, receiver name, street, zip code,
// city, country); GetShipping returns the
// shipments of a day ("d/M/yyyy") and customer number.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace QUAROVIA.DPD_LABEL
{
    public class UserCredentials { public string userid; public string password; }
    public class Address { public string name, countryPrefix, city, zipCode, street, phoneNumber; }
    public class AddressInfo { public string name2, name3; }
    public class ShopAddress { public string shopid, name, countryPrefix, city, street; }
    public class ParcelShop { public ShopAddress shopaddress; }
    public class Contact { public string sms, email; }
    public class StdServices { public ParcelShop parcelshop; public Contact contact; }

    public class StdShipmentLabelRequest
    {
        public int customer_countrycode, customer_centernumber, customer_number;
        public Address shipperaddress, receiveraddress;
        public AddressInfo receiverinfo;
        public string referencenumber, weight;
        public StdServices services;
    }

    public class Shipment { public string BarcodeId; }
    public class ShipmentBc { public Shipment Shipment; }
    public class Label { public byte[] label; }
    public class ShipmentsWithLabelsBc { public ShipmentBc[] shipments; public Label[] labels; }

    public class Customer { public int centernumber, countrycode, number; }
    public class GetShippingRequest { public Customer customer; public string date; }
    public class Shipping { public Address receiverAddress; public string barcodeId; public double weight; }
    public class GetShippingResponse { public Shipping[] shippings; }

    public class EPrintWebserviceSoapClient
    {
        private static string StoreFile => Path.Combine(Environment.CurrentDirectory, "DPD_SHIPMENTS.txt");

        private static string[][] Load()
        {
            return File.Exists(StoreFile) ? Array.ConvertAll(File.ReadAllLines(StoreFile), l => l.Split('\t')) : new string[0][];
        }

        public ShipmentsWithLabelsBc CreateShipmentWithLabelsBc(UserCredentials credentials, StdShipmentLabelRequest request)
        {
            string barcodeId = request.customer_centernumber.ToString("D3") + (Load().Length + 1).ToString("D11");
            Address r = request.receiveraddress ?? new Address();
            string[] fields = { DateTime.Now.ToString("d/M/yyyy"), request.customer_number.ToString(), barcodeId, request.weight, r.name, r.street, r.zipCode, r.city, r.countryPrefix };
            File.AppendAllText(StoreFile, string.Join("\t", Array.ConvertAll(fields, f => (f ?? "").Replace('\t', ' ').Replace('\n', ' '))) + "\n");

            // 10x15 cm at 200 dpi, drawn in hundredths of an inch as SoltiLabel draws.
            using (Bitmap bmp = new Bitmap(800, 1200))
            using (MemoryStream ms = new MemoryStream())
            {
                bmp.SetResolution(100, 100);
                using (Graphics g = Graphics.FromImage(bmp))
                using (Font font = new Font(FontFamily.GenericSansSerif, 11f))
                {
                    g.Clear(Color.White);
                    g.ScaleTransform(2, 2);
                    Address s = request.shipperaddress ?? new Address();
                    string text = "DPD " + (request.services?.parcelshop != null ? "Relais " + request.services.parcelshop.shopaddress?.shopid : "Predict") + "\n\n"
                        + "Expéditeur : " + s.name + "\n" + s.street + "\n" + s.zipCode + " " + s.city + " (" + s.countryPrefix + ")\n\n"
                        + "Destinataire : " + r.name + "\n" + request.receiverinfo?.name2 + " " + request.receiverinfo?.name3 + "\n" + r.street + "\n"
                        + r.zipCode + " " + r.city + " (" + r.countryPrefix + ")\nTél. " + r.phoneNumber + "\n\n"
                        + "Réf. " + request.referencenumber + "   Poids " + request.weight + " kg   Client " + request.customer_number;
                    g.DrawString(text, font, Brushes.Black, 15, 15);
                    SoltiLabel.LabelManager.DrawLabel(g, new SoltiLabel.CLabel4("", "", barcodeId, "", "", ""), new PointF(15, 400));
                }
                bmp.Save(ms, ImageFormat.Png);
                return new ShipmentsWithLabelsBc
                {
                    shipments = new[] { new ShipmentBc { Shipment = new Shipment { BarcodeId = barcodeId } } },
                    labels = new[] { new Label { label = ms.ToArray() } }
                };
            }
        }

        public GetShippingResponse GetShipping(UserCredentials credentials, GetShippingRequest request)
        {
            List<Shipping> list = new List<Shipping>();
            foreach (string[] f in Load())
                if (f[0] == request.date && f[1] == request.customer.number.ToString())
                    list.Add(new Shipping { barcodeId = f[2], weight = double.Parse(f[3], System.Globalization.CultureInfo.InvariantCulture),
                        receiverAddress = new Address { name = f[4], street = f[5], zipCode = f[6], city = f[7], countryPrefix = f[8] } });
            return new GetShippingResponse { shippings = list.ToArray() };
        }
    }
}
