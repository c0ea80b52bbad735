/*
 * One slip row: receiver name, tracking number, weight and parcel count.
 */
namespace QUAROVIA
{
    public class CInfoBordereauDPD
    {
        public string name = "";
        public string trackingNumber = "";
        public double weight = 0;
        public string colis = "1";
    }
}
