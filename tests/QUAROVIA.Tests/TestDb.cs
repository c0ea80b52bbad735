/*
 * Static helpers for the tests: connecting to the test database, emptying tables, seeding products
 * and order lines, running statements, reading results, and building shop orders for the store
 * file. Each helper opens the LibGSM, does its work and closes it again. Callers therefore get a
 * closed LibGSM back and must Open it before calling it directly. The assembly attribute runs
 * tests one at a time, because they share this database and files in the working directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GsmLib;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QUAROVIA.Tests
{
    /// <summary>
    /// The tests' database (quarovia_test, loaded from sql/schema.sql by scripts/db.sh).
    /// </summary>
    public static class TestDb
    {
        /// <summary>
        /// The environment variable, when set, replaces the built-in local connection string.
        /// </summary>
        public static string Connection =>
            Environment.GetEnvironmentVariable("QUAROVIA_TEST_CONNECTION")
            ?? "SERVER=127.0.0.1;PORT=3306;DATABASE=quarovia_test;UID=quarovia;PWD=quarovia;CHARSET=utf8mb4;";

        /// <summary>A LibGSM on the tests' database, with the given tables emptied.</summary>
        public static LibGSM Open(params string[] tablesToEmpty)
        {
            LibGSM gsm = new LibGSM();
            gsm.SetConnexionString(Connection);
            gsm.Open();
            foreach (string table in tablesToEmpty)
                Assert.Equal(0, gsm.NonQuery("DELETE FROM " + table));
            gsm.Close();
            return gsm;
        }

        public static int AddProduct(LibGSM gsm, string reference, string ref2, string ref4, string supplier, int qty)
        {
            gsm.Open();
            Assert.Equal(0, gsm.NonQuery("INSERT INTO t_produits (Reference, Ref2, Ref3, Ref4, Fournisseur, Quantite) VALUES (@p0, @p1, '', @p2, @p3, @p4)",
                reference, ref2, ref4, supplier, qty));
            // GetMaxID returns the new row's ID only because tests run one at a time and nothing
            // else inserts in between.
            int id = gsm.GetMaxID("t_produits");
            gsm.Close();
            return id;
        }

        public static int AddOrderLine(LibGSM gsm, string refCmd, string item, int qty, string statut)
        {
            gsm.Open();
            // quantite_commandee and quantite_reservee always start at 0; a test that needs other
            // values updates them afterwards.
            Assert.Equal(0, gsm.NonQuery("INSERT INTO t_commandes_aurelia (ref_commande, date_commande, id_client, commande_items, quantite_livrable, quantite_commandee, quantite_reservee, statut, commentaire, suivi, notes)"
                + " VALUES (@p0, NOW(), 0, @p1, @p2, 0, 0, @p3, '', '', '')", refCmd, item, qty, statut));
            int id = gsm.GetMaxID("t_commandes_aurelia");
            gsm.Close();
            return id;
        }

        /// <summary>Runs a statement, which must succeed.</summary>
        public static void Sql(LibGSM gsm, string sql, params object[] p)
        {
            gsm.Open();
            Assert.Equal(0, gsm.NonQuery(sql, p));
            gsm.Close();
        }

        /// <summary>Every column of every row of a query, in one list.</summary>
        public static List<object> Read(LibGSM gsm, string sql, params object[] p)
        {
            gsm.Open();
            // The finally block closes the connection even when the query throws.
            try { return gsm.ExecuteReader(sql, p); }
            finally { gsm.Close(); }
        }

        public static object Value(LibGSM gsm, string sql)
        {
            gsm.Open();
            try { return gsm.GetValue(sql); }
            finally { gsm.Close(); }
        }

        /// <summary>
        /// Reads the STORE key of the OXATIS section, falling back to OXATIS_ORDERS.json in the
        /// working directory.
        /// </summary>
        public static string StorePath => SoltiLib.CConfig.GetValue("OXATIS", "STORE", "OXATIS_ORDERS.json");

        /// <summary>A shop order of the stand-in store, with its articles as (sku, quantity) pairs.</summary>
        public static JObject Order(int oxId, int payment, DateTime date, params object[] skuQty)
        {
            JArray details = new JArray();
            // skuQty must alternate a string sku and an int quantity, so ("A", 2, "B", 1) gives
            // two details. An odd count runs past the end, and other types fail the casts.
            for (int i = 0; i < skuQty.Length; i += 2)
                details.Add(new JObject { ["ItemSKU"] = (string)skuQty[i], ["Quantity"] = (int)skuQty[i + 1] });
            // Every field except the id-derived ones is fixed; for example oxId 5 gives UserOxID
            // 905.
            return new JObject
            {
                ["OxId"] = oxId, ["PaymentStatusCode"] = payment, ["ProgressStateID"] = 0, ["Date"] = date,
                ["UserEmail"] = "client" + oxId + "@example.org", ["UserOxID"] = 900 + oxId,
                ["BillingFirstName"] = "Anne", ["BillingLastName"] = "Martin", ["BillingAddress"] = "1 rue Haute", ["BillingCompany"] = "",
                ["BillingCity"] = "Lyon", ["BillingZipCode"] = "69001", ["BillingCellPhone"] = "0600000000",
                ["ShippingFirstName"] = "", ["ShippingLastName"] = "", ["ShippingPhone"] = "", ["ShippingCity"] = "Lyon", ["ShippingCompany"] = "",
                ["ShippingZipCode"] = "69001", ["ShippingAddressL1"] = "1 rue Haute", ["ShippingAddressL2"] = "", ["ShippingCountryISOCode"] = "FR",
                ["ShippingParam2"] = "", ["OrderDetails"] = details,
            };
        }

        /// <summary>
        /// Overwrites the whole store file; called with no orders, it writes an empty array.
        /// </summary>
        public static void WriteStore(params JObject[] orders) => File.WriteAllText(StorePath, new JArray(orders).ToString());
    }
}
