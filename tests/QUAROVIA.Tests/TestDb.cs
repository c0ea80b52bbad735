using System;
using GsmLib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QUAROVIA.Tests
{
    /// <summary>
    /// The tests' database (quarovia_test, loaded from sql/schema.sql by scripts/db.sh).
    /// </summary>
    public static class TestDb
    {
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
            int id = gsm.GetMaxID("t_produits");
            gsm.Close();
            return id;
        }

        public static int AddOrderLine(LibGSM gsm, string refCmd, string item, int qty, string statut)
        {
            gsm.Open();
            Assert.Equal(0, gsm.NonQuery("INSERT INTO t_commandes_aurelia (ref_commande, date_commande, id_client, commande_items, quantite_livrable, quantite_commandee, quantite_reservee, statut, commentaire, suivi, notes)"
                + " VALUES (@p0, NOW(), 0, @p1, @p2, 0, 0, @p3, '', '', '')", refCmd, item, qty, statut));
            int id = gsm.GetMaxID("t_commandes_aurelia");
            gsm.Close();
            return id;
        }
    }
}
