// Replacement for the shop's order service SDK (Ox.*), which can't be had here.
// Declares the members API_Oxatis.cs calls; the order store behind them is still to be written.
using System;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;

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

namespace Ox.CommonApplicationServices.EntityFactories
{
    public static class OrderFactory
    {
        public static IOrderEntity NewOrderEntity() { throw new NotImplementedException(); }
        public static IOrderListEntity NewOrderListEntity() { throw new NotImplementedException(); }
        public static IOrderSummaryEntity NewOrderSummaryEntity() { throw new NotImplementedException(); }
        public static IOrderProgressStateLogEntity NewOrderProgressStateLogEntity() { throw new NotImplementedException(); }
    }
}

namespace Ox.Sys.OxLib.Tools
{
    public static class OxSDKHelpers
    {
        public static IDataResult<IWSIdentity> Authentication(string appId, string token) { throw new NotImplementedException(); }
        public static T NewServices<T>() where T : class, IDisposable { throw new NotImplementedException(); }
    }
}

namespace Ox.Sys.OxServices.Entity { internal static class Namespace { } }
namespace Ox.ProxyApplicationServices { internal static class Namespace { } }
