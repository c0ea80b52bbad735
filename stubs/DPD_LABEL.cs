// Replacement for the generated client of DPD's e-print SOAP service (QUAROVIA.DPD_LABEL),
// which can't be reached here: the request and reply types API_DPD.cs uses. The client's work
// (creating shipments, drawing labels, keeping shipments by date) is still to be written.
using System;
using System.Collections.Generic;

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
        public ShipmentsWithLabelsBc CreateShipmentWithLabelsBc(UserCredentials credentials, StdShipmentLabelRequest request) { throw new NotImplementedException(); }
        public GetShippingResponse GetShipping(UserCredentials credentials, GetShippingRequest request) { throw new NotImplementedException(); }
    }
}
