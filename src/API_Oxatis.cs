/*
 * Pulls paid orders from the shop's order web service into local order tables, and pushes status
 * changes and carrier messages back to that service. ImportOrderFromOxatis drives the import. It
 * lists order IDs for a date range, fetches each order and skips any already stored locally. It
 * then finds or creates the customer, merges line items by normalised item code, inserts one local
 * row per code, and marks the order validated on the shop side. Every service method authenticates
 * afresh with the static app ID and token. Local work goes through the shared m_GSM object, which
 * Set must supply first; methods that use it open and close it around their queries, except
 * InsertHistorique, which relies on the caller's open connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ox.Sys.OxLib.Tools;
using System.Windows.Forms;
using SoltiLib;
using Ox.CommonApplicationServices.Contracts;
using GsmLib;
using Ox.Sys.OxServices.Entity;
using Ox.ProxyApplicationServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxSecurity;
using Ox.CommonApplicationServices.EntityFactories;

namespace QUAROVIA
{
  public static class API_Oxatis
  {
    /// <summary>
    /// Credentials passed to OxSDKHelpers.Authentication at the start of every service method;
    /// nothing keeps the resulting identity between calls, so each call authenticates again.
    /// </summary>
    public static string m_AppId = "YOUR_OXATIS_APP_ID";
    public static string m_Token = "YOUR_OXATIS_TOKEN";

    /// <summary>
    /// Progress state IDs written to the shop by the update methods. During import, the validated
    /// state also decides whether an order starts as Importé or Prêt and whether its shop state is
    /// rewritten.
    /// </summary>
    public static int m_ProgressStateCommandeValide = 33182;
    public static int m_ProgressStateCommandeExpedieDPD = 40047;
    public static int m_ProgressStateCommandeExpedieColissimo = 53464;
    public static int m_ProgressStateCommandeExpedieFranceExpress = 50049;
    public static int m_ProgressStateCommandeExpedieGeodis = 52980;
    /// <summary>
    /// Shared local database access used by ManageClient, CheckIfOrderExist, CreateAureliaOrder and
    /// InsertHistorique. It stays null until Set is called, and those methods dereference it
    /// without a check.
    /// </summary>
    public static LibGSM m_GSM;

    /// <summary>
    /// Stores the shared database object; it must run before any method that reaches m_GSM.
    /// </summary>
    public static void Set(LibGSM GSM)
    {
      m_GSM = GSM;
    }

    /// <summary>
    /// Imports the paid orders dated between startDate and endDate. A null list means GetOrderIds
    /// has already shown its error, so the method returns without another message; an empty list
    /// gets its own message. The form f is only passed on, through CreateAureliaOrder, to
    /// Commande.ReserveOrCommandeItem.
    /// </summary>
    public static void ImportOrderFromOxatis(DateTime startDate, DateTime endDate, Form f)
    {
      List<string> orderIds = GetOrderIds(startDate,endDate);
      if (orderIds == null)
        return;
      if (orderIds.Count == 0)
        MessageBox.Show("Aucune commande dans les dates sélectionnés");
      else
      {

        foreach (string orderId in orderIds)
        {
          // orderToPrint stays true unless the shop already shows the order as validated. It decides
          // whether the first status written is "Importé" or "Prêt".
          bool orderToPrint = true;
          IDataResult<IOrderEntity> order = GetOrderById(orderId);

          // A null order means GetOrderById has already reported the failure. Only orders whose
          // payment status code is 40 go further; the rest are skipped without a message.
          if (order != null && order.Data.PaymentStatusCode == 40)
          {
            string ref_commande = order.Data.OxId.ToString();
            // The shop ID doubles as the local ref_commande, so an order already present in the
            // current or archive table is not imported a second time.
            if (CheckIfOrderExist(ref_commande) == true)
              continue;

            if (order.Data.ProgressStateID == m_ProgressStateCommandeValide)
              orderToPrint = false;

            string date_commande = order.Data.Date.ToString();
            IOrderDetailEntity[] orderItems = order.Data.OrderDetails;
            // The customer is resolved before the empty-items check, so an order without lines can
            // still create a client row.
            int client_id = ManageClient(order);

            if (orderItems.Length == 0)
              continue;

            // Lines sharing a normalised code are merged here, so each code yields exactly one
            // local row.
            Dictionary<string, int> dictItemsWithQTY = FillDictItems(orderItems);

            foreach (KeyValuePair<string, int> oneItemInOrder in dictItemsWithQTY)
              CreateAureliaOrder(oneItemInOrder, ref_commande, date_commande, client_id, orderToPrint,f);

            // Only orders not yet in the validated state are moved to it, and only after the loop
            // above has created their local rows.
            if (order.Data.ProgressStateID != m_ProgressStateCommandeValide)
              UpdateProgressState(m_ProgressStateCommandeValide, order.Data.OxId);
          }
        }
        // Commande.ShowError is called once after the whole loop, not once per order.
        Commande.ShowError();
      }
    }

    /// <summary>
    /// Writes a progress state log entry for orderId with Publish off and SendEmail on. orderId
    /// must not be null: casting a null int? to int throws InvalidOperationException before the
    /// service is called.
    /// </summary>
    public static void UpdateProgressState(int idProgressState, int? orderId)
    {
      IDataResult<IWSIdentity> identity = OxSDKHelpers.Authentication(m_AppId, m_Token);

      using (var ox = OxSDKHelpers.NewServices<IOrderApplicationService>())
      {
        using (var orderInfo = OrderFactory.NewOrderProgressStateLogEntity())
        {
          orderInfo.OrderID = (int)orderId;
          orderInfo.OxId = orderId;
          orderInfo.ProgressStateID = idProgressState;
          orderInfo.Publish = false;
          orderInfo.SendEmail = true;
          orderInfo.UpdateOrderProgressState = true;

          IDataResult<int> trackingUpdate = ox.OrderUpdateTracking(identity.Data, orderInfo);
        }
      }
    }
    public static void UpdateFollowUp(bool followUp, int? orderId)
    {
      IDataResult<IWSIdentity> identity = OxSDKHelpers.Authentication(m_AppId, m_Token);

      using (var ox = OxSDKHelpers.NewServices<IOrderApplicationService>())
      {
        using (var orderInfo = OrderFactory.NewOrderSummaryEntity())
        {
          orderInfo.OxId= orderId;
          orderInfo.FollowUp = followUp;

        }
      }
    }

    /// <summary>
    /// Fetches one order's full details by its shop ID given as a string. On a service error it
    /// shows a message box naming the ID and returns null, so callers must test for null before
    /// reading Data.
    /// </summary>
    public static IDataResult<IOrderEntity> GetOrderById(string orderId)
    {
      IDataResult<IWSIdentity> identity = OxSDKHelpers.Authentication(m_AppId, m_Token);

      using (var ox = OxSDKHelpers.NewServices<IOrderApplicationService>())
      {
        using (var orderIdWrapper = OrderFactory.NewOrderEntity())
        {
          orderIdWrapper.OxId = SoltiLib.Tools.ConvToInt(orderId);

          IDataResult<IOrderEntity> orderResult = ox.OrderGetDetails(identity.Data, orderIdWrapper);

          if (orderResult.IsError)
          {
            MessageBox.Show("Impossible de récupérer la commande numéro : " + orderId);
            return null;
          }
          else
            return orderResult;
        }
      }
    }
    /// <summary>
    /// Returns the shop IDs of the orders dated between the two bounds, as strings. On a service
    /// error it shows a message box with both dates and returns null, which ImportOrderFromOxatis
    /// treats differently from an empty list meaning no orders matched.
    /// </summary>
    public static List<string> GetOrderIds(DateTime startDate, DateTime endDate)
    {
      List<string> orderIds = new List<string>();
      IDataResult<IWSIdentity> identity = OxSDKHelpers.Authentication(m_AppId, m_Token);
      using (var ox = OxSDKHelpers.NewServices<IOrderApplicationService>())
      {
        using (var orderRequest = OrderFactory.NewOrderListEntity())
        {
          orderRequest.OrderDateStart = startDate;
          orderRequest.OrderDateEnd = endDate;

          IDataResult<IOrderListEntity> ordersListResult = ox.OrderGetList(identity.Data, orderRequest);

          if (ordersListResult.IsError)
          {
            MessageBox.Show("Impossible de récupérer les commande du " + startDate.ToShortDateString() + " au " + endDate.ToShortDateString());
            return null;
          }
          else
          {
            IOrderIdEntity[] orders = ordersListResult.Data.OrderList;
            foreach (var order in orders)
              orderIds.Add(order.OxId.ToString());
            // The list result is disposed explicitly here, in addition to the using blocks around
            // the service and the request.
            ordersListResult.Dispose();
          }
        }
      }
      return orderIds;
    }
    /// <summary>
    /// Inserts one local order row for a single item code and its merged quantity, logs history,
    /// then normalises the status. The returned value is 0 or the insert's error code.
    /// </summary>
    public static int CreateAureliaOrder(KeyValuePair<string, int> keyValuePair, string ref_commande, string date_commande, int idClient, bool orderToPrint, Form f)
    {
      CAureliaOrder AO = new CAureliaOrder();
      AO.ref_commande = ref_commande;
      AO.date_commande = Tools.DateSQLToSharpFrench(date_commande);
      AO.id_client = idClient;
      AO.commande_items = keyValuePair.Key;
      AO.quantite_livrable = keyValuePair.Value;
      // Only the deliverable quantity carries the merged count; the ordered and reserved
      // quantities start at zero.
      AO.quantite_commandee = 0;
      AO.quantite_reservee = 0;

      // For example, with orderToPrint false the row is inserted and logged as "Prêt le" followed
      // by today's short date.
      string statut = "";

      if (orderToPrint)
        statut = "Importé le " + DateTime.Now.ToShortDateString();
      else
        statut = "Prêt le " + DateTime.Now.ToShortDateString();

      AO.statut = statut;

      AO.commentaire = "";
      AO.notes = "";

      // The connection stays open from here through the insert, InsertHistorique and the status
      // update until Close below.
      m_GSM.Open();

      int err = m_GSM.InsertOrderDordaLio(AO);

      // When CConfig.AureliaAuto is set, the item code and its quantity as text go to
      // Commande.ReserveOrCommandeItem before the history entry is written.
      if (CConfig.AureliaAuto)
        Commande.ReserveOrCommandeItem(keyValuePair.Key, keyValuePair.Value.ToString(), ref_commande,f);

      InsertHistorique(ref_commande, statut);

      // Whatever status was inserted, the row is then rewritten to Importé with today's date. A
      // Prêt status therefore remains only in the history entry written just above.
      statut = "Importé le " + DateTime.Now.ToShortDateString();

      // Reference and item code together pick out this item's row, since FillDictItems leaves one
      // entry per code within an order. Each value is passed through SqlEscape before
      // concatenation.
      string sql = "UPDATE t_commandes_aurelia SET statut = '" + SqlEscape(statut) + "' WHERE ref_commande = '" + SqlEscape(ref_commande) + "' AND commande_items = '" + SqlEscape(keyValuePair.Key) + "'";
      m_GSM.NonQuery(sql);

      m_GSM.Close();
      // The returned code comes from the insert alone; the later history and update statements do
      // not change it.
      return err;
    }
    /// <summary>
    /// Adds a t_historique row that links the status text to the reference and to the most recent
    /// t_commandes_aurelia ID. It expects m_GSM to be open already and neither opens nor closes it.
    /// </summary>
    public static void InsertHistorique(string ref_commande, string statut)
    {
      string dates = Tools.DateTimeSharpToSQLMy(DateTime.Now);
      // A time part reading 00:00:00 is replaced by 12:00:00; any other time is kept as it is.
      dates = dates.Replace("00:00:00", "12:00:00");

      // The highest ID in t_commandes_aurelia is taken as the row just inserted, so this must run
      // after InsertOrderDordaLio and before any other insert into that table.
      int id_cmd = m_GSM.GetMaxID("t_commandes_aurelia");

      string sql = "INSERT INTO t_historique (ref_commande, content, id_cmd, dates) VALUES ('"
          + SqlEscape(ref_commande) + "', '"
          + SqlEscape(statut) + "', "
          + id_cmd.ToString() + ", "
          + dates + ")";

      m_GSM.NonQuery(sql);
    }
    /// <summary>
    /// Builds a map from normalised item code to total quantity. For example, lines "PA 12 rouge"
    /// ×2 and " PA 12 bleu" ×1 both normalise to "PA 12" and give one entry of 3, while "XY 7" ×1
    /// becomes "XY" with 1.
    /// </summary>
    public static Dictionary<string, int> FillDictItems(IOrderDetailEntity[] orderItems)
    {
      Dictionary<string, int> dictItemsWithQTY = new Dictionary<string, int>();     

      foreach (var orderDetail in orderItems)
      {
        int? qty = orderDetail.Quantity;
        string code = orderDetail.ItemSKU;
        code = analyseRefSpeciale(code);

        if (dictItemsWithQTY.ContainsKey(code))
          dictItemsWithQTY[code] += Tools.ConvToInt(qty);
        else
          dictItemsWithQTY.Add(code, Tools.ConvToInt(qty));
      }
      return dictItemsWithQTY;
    }
    /// <summary>
    /// Returns the local client ID for the order's email. When no client has that email, it creates
    /// one from the billing name, address, city and zip code, with Sigle set to the shop user ID as
    /// text.
    /// </summary>
    public static int ManageClient(IDataResult<IOrderEntity> Order)
    {
      m_GSM.Open();
      CContactGSM contact = m_GSM.GetContactByTableAndMail("t_clients", Order.Data.UserEmail);
      if (contact != null)
      {
        m_GSM.Close();
        return contact.Id;
      }
      else
      {
        contact = new CContactGSM();
        contact.Mail= Order.Data.UserEmail;
        contact.Sigle = Order.Data.UserOxID.ToString();
        contact.Adresse = Order.Data.BillingAddress;
        contact.Ville = Order.Data.BillingCity;
        contact.Code = Order.Data.BillingZipCode;
        contact.Nom = Order.Data.BillingLastName;
        contact.Prenom = Order.Data.BillingFirstName;

        m_GSM.InsertContact("t_clients", contact);
        // The new client's ID is taken as the table's highest ID, which holds only while nothing
        // else inserts into t_clients between these two calls.
        int newId = m_GSM.GetMaxID("t_clients");
        m_GSM.Close();
        return newId;
      }
    }
    /// <summary>
    /// Normalises a SKU to the code used locally. One leading space is dropped and the text is
    /// split on spaces; the first word is kept, or the first two for the listed prefixes. The input
    /// must be non-empty, since Substring(0, 1) throws on an empty string. A listed prefix with no
    /// second word throws IndexOutOfRangeException. With two leading spaces only one is removed, so
    /// the first word, and thus the code, is an empty string.
    /// </summary>
    public static string analyseRefSpeciale(string commande_items)
    {
      string first = commande_items.Substring(0, 1);
      if (first == " ")
        commande_items = commande_items.Remove(0, 1);

      string[] array = commande_items.Split(' ');
      string code = array[0];
      switch (code)
      {
        case "PA":
        case "CS":
        case "SR":
        case "FP":
        case "GO":
        case "FL":

          code = array[0] + " " + array[1];
          break;
      }

      return code;
    }

    /// <summary>
    /// Each table lookup opens and closes m_GSM on its own, so the caller does not need the
    /// connection open.
    /// </summary>
    public static bool CheckIfOrderExist(string ref_commande)
    {
      m_GSM.Open();
      // The match is on the reference itself or on its split parts, so "123" matches "123" and
      // "123#1" but not "41234". The archive table is searched only when the current table has no match.
      string sql = "SELECT ID FROM t_commandes_aurelia WHERE ref_commande = @p0 OR ref_commande LIKE CONCAT(@p0, '#%')";
      // FirstOrDefault yields null when no row matches, and only that case goes on to the archive
      // query.
      object idO = m_GSM.ExecuteReader(sql, ref_commande).FirstOrDefault();
      m_GSM.Close();
      if (idO == null)
      {
        m_GSM.Open();
        sql = "SELECT ID FROM t_archive WHERE ref_commande = @p0 OR ref_commande LIKE CONCAT(@p0, '#%')";
        object idO2 = m_GSM.ExecuteReader(sql, ref_commande).FirstOrDefault();
        m_GSM.Close();
        if (idO2 == null)
          return false;
        else
          return true;

      }
      else
        return true;
    }

    /// <summary>
    /// Prepares a value for a single-quoted SQL literal by doubling backslashes and single quotes,
    /// so O'Brien becomes O''Brien and a\b becomes a\\b. A null value is returned unchanged.
    /// </summary>
    private static string SqlEscape(string value)
    {
      if (value == null)
        return null;
      return value.Replace("\\", "\\\\").Replace("'", "''");
    }

    public static void UpdateTrackingNumberForDPD(int? orderId,string trackingNumber)
    {
      IDataResult<IWSIdentity> identity = OxSDKHelpers.Authentication(m_AppId, m_Token);

      using (var ox = OxSDKHelpers.NewServices<IOrderApplicationService>())
      {
        using (var orderInfo = OrderFactory.NewOrderEntity())
        {
          orderInfo.OxId = (int)orderId;
          orderInfo.TrackingNumber = "fffff";
          orderInfo.TransportName = "DPD";
          orderInfo.FollowUp = true;
          orderInfo.TrackingUrl = "https://trace.dpd.fr/fr/trace_1234";

          IDataResult<int> trackingUpdate = ox.OrderUpdateTransportInfo(identity.Data, orderInfo);
        }
      }
    }
    /// <summary>
    /// Moves the order to the DPD shipped state with Publish and SendEmail on, attaching an HTML
    /// message that includes trackingNumber. The #CUSTOMERNAME# and #ORDERID# markers are sent as
    /// they are; nothing here replaces them.
    /// </summary>
    public static void UpdateProgressStateExpedieDPD(int? orderId, string trackingNumber)
    {
      IDataResult<IWSIdentity> identity = OxSDKHelpers.Authentication(m_AppId, m_Token);

      using (var ox = OxSDKHelpers.NewServices<IOrderApplicationService>())
      {
        using (var orderInfo = OrderFactory.NewOrderProgressStateLogEntity())
        {
          orderInfo.OrderID = (int)orderId;
          orderInfo.OxId = orderId;
          orderInfo.ProgressStateID = m_ProgressStateCommandeExpedieDPD;
          orderInfo.Publish = true;
          orderInfo.SendEmail = true;
          orderInfo.Comment = "Bonjour M #CUSTOMERNAME# <br><br>Votre commande N° #ORDERID# à été expédiée aujourd'hui avec DPD France. <br>Vous pouvez à tout moment suivre l’évolution de la livraison ou obtenir des informations complémentaires en utilisant le lien suivant : <br><br> http://www.dpd.fr    <br>Votre numéro de colis est le " + trackingNumber + "<br><br>Note: le lien de suivi ci - dessus peut être inaccessible le temps que votre colis soit pris en compte par la plateforme logistique. Nous vous invitons dans ce cas à patienter 12 heures avant de réessayer.<br><br>Nous vous remercions d'avoir choisi Dordalio.com.<br>Cordialement,<br>Votre Service Client Dordalio.com<br><br>Laissez nous un avis Google !<br>https://reviews.example/shop-review";
          orderInfo.UpdateOrderProgressState = true;
          IDataResult<int> trackingUpdate = ox.OrderUpdateTracking(identity.Data, orderInfo);
        }
      }
    }

    /// <summary>
    /// Sets the Colissimo shipped state with publishing and email both off and a fixed internal
    /// comment, so the state changes without a message to the customer.
    /// </summary>
    public static void UpdateProgressStateMoulinette(int? orderId)
    {
      IDataResult<IWSIdentity> identity = OxSDKHelpers.Authentication(m_AppId, m_Token);

      using (var ox = OxSDKHelpers.NewServices<IOrderApplicationService>())
      {
        using (var orderInfo = OrderFactory.NewOrderProgressStateLogEntity())
        {
          orderInfo.OrderID = (int)orderId;
          orderInfo.OxId = orderId;
          orderInfo.ProgressStateID = m_ProgressStateCommandeExpedieColissimo;
          orderInfo.Publish = false;
          orderInfo.SendEmail = false;
          orderInfo.Comment = "Correction moulinette";
          orderInfo.UpdateOrderProgressState = true;
          IDataResult<int> trackingUpdate = ox.OrderUpdateTracking(identity.Data, orderInfo);
        }
      }
    }
    /// <summary>
    /// Follows the same pattern as UpdateProgressStateExpedieDPD but uses the Colissimo state, with
    /// the tracking number placed right after the message's opening line.
    /// </summary>
    public static void UpdateProgressStateExpedieColissimo(int? orderId,string trackingNumber)
    {
      IDataResult<IWSIdentity> identity = OxSDKHelpers.Authentication(m_AppId, m_Token);

      using (var ox = OxSDKHelpers.NewServices<IOrderApplicationService>())
      {
        using (var orderInfo = OrderFactory.NewOrderProgressStateLogEntity())
        {
          orderInfo.OrderID = (int)orderId;
          orderInfo.OxId = orderId;
          orderInfo.ProgressStateID = m_ProgressStateCommandeExpedieColissimo;
          orderInfo.Publish = true;
          orderInfo.SendEmail = true;
          orderInfo.Comment = "Bonjour M #CUSTOMERNAME# <br><br>Votre commande N° #ORDERID# a été expédiée aujourd'hui. <br> Votre numéro de colis est le " + trackingNumber + "<br>Vous pouvez à tout moment suivre l’évolution de la livraison ou obtenir des informations complémentaires en utilisant le lien suivant : <br><br>https://www.laposte.fr/particulier/outils/suivre-vos-envois<br><br>Note: le lien de suivi ci - dessus peut être inaccessible le temps que votre colis soit pris en compte par la plateforme logistique de Colissimo. Nous vous invitons dans ce cas à patienter 12 heures avant de réessayer.<br><br>Nous vous remercions d'avoir choisi Dordalio.com.<br>Cordialement,<br>Votre Service Client Dordalio.com.<br><br>Laissez nous un avis Google ! <br>https://reviews.example/shop-review";
          orderInfo.UpdateOrderProgressState = true;
          IDataResult<int> trackingUpdate = ox.OrderUpdateTracking(identity.Data, orderInfo);
        }
      }
    }

    /// <summary>
    /// Uses its own state ID, while its message points to the same tracking page as
    /// UpdateProgressStateExpedieGeodis and gives trackingNumber as the identifier to enter there.
    /// </summary>
    public static void UpdateProgressStateExpedieFranceExpress(int? orderId, string trackingNumber)
    {
      IDataResult<IWSIdentity> identity = OxSDKHelpers.Authentication(m_AppId, m_Token);

      using (var ox = OxSDKHelpers.NewServices<IOrderApplicationService>())
      {
        using (var orderInfo = OrderFactory.NewOrderProgressStateLogEntity())
        {
          orderInfo.OrderID = (int)orderId;
          orderInfo.OxId = orderId;
          orderInfo.ProgressStateID = m_ProgressStateCommandeExpedieFranceExpress;
          orderInfo.Publish = true;
          orderInfo.SendEmail = true;
          orderInfo.Comment = "Bonjour M #CUSTOMERNAME# <br><br>Votre commande N° #ORDERID# a été expédiée aujourd'hui. <br>Vous pouvez à tout moment suivre l'évolution de la livraison ou obtenir des informations complémentaires en utilisant le lien suivant : <br><br>https://espace-client.geodis.com/services/destinataires/#/<br>-Identifiant : " + trackingNumber + "<br>- Saisir votre code postal<br><br>Note : le lien de suivi ci - dessus peut être inaccessible le temps que votre colis soit pris en compte par la plateforme logistique. Nous vous invitons dans ce cas à patienter 12 heures avant de réessayer.<br><br>Nous vous remercions d'avoir choisi Dordalio.com. <br>Cordialement, <br>Votre Service Client Dordalio.com<br><br>Laissez nous un avis Google ! <br>https://reviews.example/shop-review";
          orderInfo.UpdateOrderProgressState = true;
          IDataResult<int> trackingUpdate = ox.OrderUpdateTracking(identity.Data, orderInfo);
        }
      }
    }

    /// <summary>
    /// Differs from UpdateProgressStateExpedieFranceExpress only in the state ID and in naming the
    /// carrier in the first sentence of the message.
    /// </summary>
    public static void UpdateProgressStateExpedieGeodis(int? orderId, string trackingNumber)
    {
      IDataResult<IWSIdentity> identity = OxSDKHelpers.Authentication(m_AppId, m_Token);

      using (var ox = OxSDKHelpers.NewServices<IOrderApplicationService>())
      {
        using (var orderInfo = OrderFactory.NewOrderProgressStateLogEntity())
        {
          orderInfo.OrderID = (int)orderId;
          orderInfo.OxId = orderId;
          orderInfo.ProgressStateID = m_ProgressStateCommandeExpedieGeodis;
          orderInfo.Publish = true;
          orderInfo.SendEmail = true;
          orderInfo.Comment = "Bonjour M #CUSTOMERNAME# <br><br>Votre commande N° #ORDERID# a été expédiée aujourd'hui avec GEODIS. <br>Vous pouvez à tout moment suivre l'évolution de la livraison ou obtenir des informations complémentaires en utilisant le lien suivant : <br><br>https://espace-client.geodis.com/services/destinataires/#/<br>-Identifiant : " + trackingNumber + "<br>- Saisir votre code postal<br><br>Note : le lien de suivi ci - dessus peut être inaccessible le temps que votre colis soit pris en compte par la plateforme logistique. Nous vous invitons dans ce cas à patienter 12 heures avant de réessayer.<br><br>Nous vous remercions d'avoir choisi Dordalio.com. <br>Cordialement, <br>Votre Service Client Dordalio.com<br><br>Laissez nous un avis Google ! <br>https://reviews.example/shop-review";
          orderInfo.UpdateOrderProgressState = true;
          IDataResult<int> trackingUpdate = ox.OrderUpdateTracking(identity.Data, orderInfo);
        }
      }
    }
    /// <summary>
    /// Collects the recipient details for one order by fetching it again from the shop by
    /// ref_commande; returns null when that fetch fails.
    /// </summary>
    public static CInfoLabel GetInfoForLabel(string ref_commande)
    {
      CInfoLabel info = null;
      IDataResult<IOrderEntity> order = API_Oxatis.GetOrderById(ref_commande);
      if (order != null)
      {
        info = new CInfoLabel();

        string firstName =order.Data.ShippingFirstName;
        string lastName = order.Data.ShippingLastName;

        // A null or empty shipping name falls back to the billing name, each name on its own, so a
        // result can pair a shipping first name with a billing last name.
        if (firstName == null || firstName == "")
          firstName = order.Data.BillingFirstName;
        if (lastName == null || lastName == "")
          lastName = order.Data.BillingLastName;

        info.receiverFirstName = firstName;
        info.receiverLastName = lastName;
        // The address name puts the last name first: last name X and first name Y give "X Y".
        info.receiverAdressName = lastName + " " + firstName;
        info.receiverAdressCountryPrefix = order.Data.ShippingCountryISOCode;
        info.receiverAdressCity = order.Data.ShippingCity;
        info.receiverAdressZipCode = order.Data.ShippingZipCode;
        info.receiverAdressStreet = order.Data.ShippingAddressL1;
        // The second address line is appended after a space only when it is neither null nor
        // empty.
        if (order.Data.ShippingAddressL2 != null && order.Data.ShippingAddressL2 != "")
          info.receiverAdressStreet = info.receiverAdressStreet + " " + order.Data.ShippingAddressL2;

        string phone = order.Data.ShippingPhone;
        // Only an exactly empty shipping phone falls back to the billing mobile; a null shipping
        // phone stays null.
        if (phone == "")
          phone = order.Data.BillingCellPhone;

        info.receiverAdressPhoneNumber = phone;
        info.receiverShippingCompany = order.Data.ShippingCompany;
        info.billingCompany = order.Data.BillingCompany;
        info.parcelShopId = order.Data.ShippingParam2;
        info.email = order.Data.UserEmail;
      }
      return info;
    }

  }
  /// <summary>
  /// Flat holder for recipient and contact fields. Every field starts as an empty string, but
  /// GetInfoForLabel may overwrite fields with null values from the order, and it never sets sms.
  /// </summary>
  public class CInfoLabel
  {
    public string receiverFirstName = "";
    public string receiverLastName = "";
    public string receiverAdressName = "";
    public string receiverAdressCountryPrefix="";
    public string receiverAdressCity = "";
    public string receiverAdressZipCode = "";
    public string receiverAdressStreet = "";
    public string receiverAdressPhoneNumber = "";
    public string receiverShippingCompany = "";
    public string billingCompany = "";
    public string parcelShopId = "";
    public string email = "";
    public string sms = "";

    public CInfoLabel()
    {

    }
  }
}
