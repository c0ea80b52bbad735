// Replacement for the shop's order service SDK (Ox.*), which can't be had here: the members
// API_Oxatis.cs calls, over a local order store instead of the shop's web service.
// The store is a JSON file (path: GSM.ini [OXATIS] STORE, default OXATIS_ORDERS.json in the
// working directory) holding an array of orders, each with the IOrderEntity fields below
// (OxId, PaymentStatusCode, ProgressStateID, Date, UserEmail, UserOxID, Billing*, Shipping*,
// OrderDetails [{ItemSKU, Quantity}]). Progress states and transport updates are written back
// into the order (ProgressStateID, ProgressStates [...], TrackingNumber, TransportName,
// TrackingUrl, FollowUp).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;

namespace Ox.Sys.OxSecurity
{
    public interface IWSIdentity
    {
        string AppId { get; }
    }
}

namespace Ox.Sys.OxServices.Contracts
{
    public interface IDataResult<T> : IDisposable
    {
        T Data { get; }
        bool IsError { get; }
    }
}

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IOrderDetailEntity
    {
        int? Quantity { get; }
        string ItemSKU { get; }
    }

    public interface IOrderIdEntity
    {
        int? OxId { get; }
    }

    public interface IOrderEntity : IDisposable
    {
        int? OxId { get; set; }
        int? PaymentStatusCode { get; }
        int? ProgressStateID { get; }
        DateTime? Date { get; }
        IOrderDetailEntity[] OrderDetails { get; }
        string UserEmail { get; }
        int? UserOxID { get; }
        string BillingAddress { get; }
        string BillingCity { get; }
        string BillingZipCode { get; }
        string BillingLastName { get; }
        string BillingFirstName { get; }
        string BillingCellPhone { get; }
        string BillingCompany { get; }
        string ShippingFirstName { get; }
        string ShippingLastName { get; }
        string ShippingCountryISOCode { get; }
        string ShippingCity { get; }
        string ShippingZipCode { get; }
        string ShippingAddressL1 { get; }
        string ShippingAddressL2 { get; }
        string ShippingPhone { get; }
        string ShippingCompany { get; }
        string ShippingParam2 { get; }
        string TrackingNumber { get; set; }
        string TransportName { get; set; }
        string TrackingUrl { get; set; }
        bool FollowUp { get; set; }
    }

    public interface IOrderListEntity : IDisposable
    {
        DateTime OrderDateStart { get; set; }
        DateTime OrderDateEnd { get; set; }
        IOrderIdEntity[] OrderList { get; }
    }

    public interface IOrderSummaryEntity : IDisposable
    {
        int? OxId { get; set; }
        bool FollowUp { get; set; }
    }

    public interface IOrderProgressStateLogEntity : IDisposable
    {
        int OrderID { get; set; }
        int? OxId { get; set; }
        int ProgressStateID { get; set; }
        bool Publish { get; set; }
        bool SendEmail { get; set; }
        bool UpdateOrderProgressState { get; set; }
        string Comment { get; set; }
    }

    public interface IOrderApplicationService : IDisposable
    {
        IDataResult<IOrderEntity> OrderGetDetails(IWSIdentity identity, IOrderEntity order);
        IDataResult<IOrderListEntity> OrderGetList(IWSIdentity identity, IOrderListEntity request);
        IDataResult<int> OrderUpdateTracking(IWSIdentity identity, IOrderProgressStateLogEntity log);
        IDataResult<int> OrderUpdateTransportInfo(IWSIdentity identity, IOrderEntity order);
    }
}

namespace Ox.Sys.OxServices.Entity
{
    public class DataResult<T> : IDataResult<T>
    {
        public T Data { get; set; }
        public bool IsError { get; set; }
        public void Dispose() { }
    }

    public class WSIdentity : IWSIdentity
    {
        public string AppId { get; set; }
    }

    public class OrderDetailEntity : IOrderDetailEntity
    {
        public int? Quantity { get; set; }
        public string ItemSKU { get; set; }
    }

    public class OrderIdEntity : IOrderIdEntity
    {
        public int? OxId { get; set; }
    }

    public class ProgressStateEntry
    {
        public int ProgressStateID { get; set; }
        public bool Publish { get; set; }
        public bool SendEmail { get; set; }
        public string Comment { get; set; }
        public DateTime Date { get; set; }
    }

    public class OrderEntity : IOrderEntity
    {
        public int? OxId { get; set; }
        public int? PaymentStatusCode { get; set; }
        public int? ProgressStateID { get; set; }
        public DateTime? Date { get; set; }
        public OrderDetailEntity[] OrderDetails { get; set; } = new OrderDetailEntity[0];
        IOrderDetailEntity[] IOrderEntity.OrderDetails => OrderDetails;
        public string UserEmail { get; set; }
        public int? UserOxID { get; set; }
        public string BillingAddress { get; set; }
        public string BillingCity { get; set; }
        public string BillingZipCode { get; set; }
        public string BillingLastName { get; set; }
        public string BillingFirstName { get; set; }
        public string BillingCellPhone { get; set; }
        public string BillingCompany { get; set; }
        public string ShippingFirstName { get; set; }
        public string ShippingLastName { get; set; }
        public string ShippingCountryISOCode { get; set; }
        public string ShippingCity { get; set; }
        public string ShippingZipCode { get; set; }
        public string ShippingAddressL1 { get; set; }
        public string ShippingAddressL2 { get; set; }
        public string ShippingPhone { get; set; }
        public string ShippingCompany { get; set; }
        public string ShippingParam2 { get; set; }
        public string TrackingNumber { get; set; }
        public string TransportName { get; set; }
        public string TrackingUrl { get; set; }
        public bool FollowUp { get; set; }
        public List<ProgressStateEntry> ProgressStates { get; set; } = new List<ProgressStateEntry>();
        public void Dispose() { }
    }

    public class OrderListEntity : IOrderListEntity
    {
        public DateTime OrderDateStart { get; set; }
        public DateTime OrderDateEnd { get; set; }
        public IOrderIdEntity[] OrderList { get; set; } = new IOrderIdEntity[0];
        public void Dispose() { }
    }

    public class OrderSummaryEntity : IOrderSummaryEntity
    {
        public int? OxId { get; set; }
        public bool FollowUp { get; set; }
        public void Dispose() { }
    }

    public class OrderProgressStateLogEntity : IOrderProgressStateLogEntity
    {
        public int OrderID { get; set; }
        public int? OxId { get; set; }
        public int ProgressStateID { get; set; }
        public bool Publish { get; set; }
        public bool SendEmail { get; set; }
        public bool UpdateOrderProgressState { get; set; }
        public string Comment { get; set; }
        public void Dispose() { }
    }
}

namespace Ox.ProxyApplicationServices
{
    /// <summary>The order service, reading and writing the local order store.</summary>
    public class OrderApplicationService : IOrderApplicationService
    {
        static string StorePath => SoltiLib.CConfig.GetValue("OXATIS", "STORE", "OXATIS_ORDERS.json");

        static List<OrderEntity> Load()
        {
            if (!File.Exists(StorePath))
                return new List<OrderEntity>();
            return JsonConvert.DeserializeObject<List<OrderEntity>>(File.ReadAllText(StorePath)) ?? new List<OrderEntity>();
        }

        static void Save(List<OrderEntity> orders)
        {
            File.WriteAllText(StorePath, JsonConvert.SerializeObject(orders, Formatting.Indented));
        }

        static DataResult<T> Error<T>() => new DataResult<T> { IsError = true };

        public IDataResult<IOrderEntity> OrderGetDetails(IWSIdentity identity, IOrderEntity order)
        {
            OrderEntity found = Load().FirstOrDefault(o => o.OxId == order.OxId);
            return found == null ? Error<IOrderEntity>() : new DataResult<IOrderEntity> { Data = found };
        }

        public IDataResult<IOrderListEntity> OrderGetList(IWSIdentity identity, IOrderListEntity request)
        {
            IOrderIdEntity[] ids = Load()
                .Where(o => o.Date >= request.OrderDateStart && o.Date <= request.OrderDateEnd)
                .Select(o => (IOrderIdEntity)new OrderIdEntity { OxId = o.OxId })
                .ToArray();
            OrderListEntity list = new OrderListEntity { OrderDateStart = request.OrderDateStart, OrderDateEnd = request.OrderDateEnd, OrderList = ids };
            return new DataResult<IOrderListEntity> { Data = list };
        }

        public IDataResult<int> OrderUpdateTracking(IWSIdentity identity, IOrderProgressStateLogEntity log)
        {
            List<OrderEntity> orders = Load();
            OrderEntity order = orders.FirstOrDefault(o => o.OxId == log.OxId);
            if (order == null)
                return Error<int>();
            order.ProgressStates.Add(new ProgressStateEntry { ProgressStateID = log.ProgressStateID, Publish = log.Publish, SendEmail = log.SendEmail, Comment = log.Comment, Date = DateTime.Now });
            if (log.UpdateOrderProgressState)
                order.ProgressStateID = log.ProgressStateID;
            Save(orders);
            return new DataResult<int> { Data = log.ProgressStateID };
        }

        public IDataResult<int> OrderUpdateTransportInfo(IWSIdentity identity, IOrderEntity info)
        {
            List<OrderEntity> orders = Load();
            OrderEntity order = orders.FirstOrDefault(o => o.OxId == info.OxId);
            if (order == null)
                return Error<int>();
            order.TrackingNumber = info.TrackingNumber;
            order.TransportName = info.TransportName;
            order.TrackingUrl = info.TrackingUrl;
            order.FollowUp = info.FollowUp;
            Save(orders);
            return new DataResult<int> { Data = order.OxId ?? 0 };
        }

        public void Dispose() { }
    }
}

namespace Ox.CommonApplicationServices.EntityFactories
{
    public static class OrderFactory
    {
        public static IOrderEntity NewOrderEntity() => new OrderEntity();
        public static IOrderListEntity NewOrderListEntity() => new OrderListEntity();
        public static IOrderSummaryEntity NewOrderSummaryEntity() => new OrderSummaryEntity();
        public static IOrderProgressStateLogEntity NewOrderProgressStateLogEntity() => new OrderProgressStateLogEntity();
    }
}

namespace Ox.Sys.OxLib.Tools
{
    public static class OxSDKHelpers
    {
        /// <summary>The local store needs no sign-in: the identity only carries the app id.</summary>
        public static IDataResult<IWSIdentity> Authentication(string appId, string token)
        {
            return new DataResult<IWSIdentity> { Data = new WSIdentity { AppId = appId } };
        }

        public static T NewServices<T>() where T : class, IDisposable
        {
            return (T)(object)new Ox.ProxyApplicationServices.OrderApplicationService();
        }
    }
}
