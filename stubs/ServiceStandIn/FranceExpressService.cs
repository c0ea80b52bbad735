// France Express shipment service of the stand-in (POST /franceexpress/envois): France Express is
// a Geodis network and takes the same shipment request and reply as GeodisService.
namespace ServiceStandIn
{
    public class FranceExpressService : GeodisService
    {
        public FranceExpressService() { Name = "franceexpress"; Title = "FRANCE EXPRESS"; NumberPrefix = "FE"; }
    }
}
