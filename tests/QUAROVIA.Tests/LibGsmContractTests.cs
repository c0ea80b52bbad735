/*
 * Pins down how LibGSM behaves on the paths the program leans on. A failing NonQuery reports
 * through its return value and ErrorMsg instead of throwing. GetValue yields null both when no row
 * matches and when the single value is SQL NULL. ExecuteReader flattens a result set, row by row,
 * into one list of boxed values. Each test gets its database from TestDb.Open, passing the names
 * of the tables it uses.
 */
using System;
using System.Collections.Generic;
using GsmLib;
using Xunit;

namespace QUAROVIA.Tests
{
    /// <summary>The data layer contracts the program's code relies on.</summary>
    public class LibGsmContractTests
    {
        [Fact]
        public void NonQueryReturnsAnErrorCodeWithoutThrowingAndKeepsTheMessage()
        {
            LibGSM gsm = TestDb.Open();
            gsm.Open();
            // The query names a table TestDb.Open was not asked for, so it must fail; the message
            // must then name that table.
            int err = gsm.NonQuery("SELECT * FROM t_table_that_does_not_exist");
            gsm.Close();
            Assert.NotEqual(0, err);
            Assert.Contains("t_table_that_does_not_exist", gsm.ErrorMsg);
        }

        [Fact]
        public void GetValueGivesNullForNoRowAndForSqlNull()
        {
            LibGSM gsm = TestDb.Open("t_expediteur");
            gsm.Open();
            Assert.Null(gsm.GetValue("SELECT nbr FROM t_expediteur WHERE ID = -1"));
            // Unlike the query above, an aggregate without GROUP BY always returns one row, so a
            // null here can only come from SQL NULL in that row.
            Assert.Null(gsm.GetValue("SELECT SUM(nbr) FROM t_expediteur", true));
            gsm.Close();
        }

        [Fact]
        public void ExecuteReaderGivesOneFlatListOfEveryColumnOfEveryRowWithIntIds()
        {
            LibGSM gsm = TestDb.Open("t_commandes_aurelia");
            int id1 = TestDb.AddOrderLine(gsm, "8001", "PA 12", 3, "Prêt le");
            int id2 = TestDb.AddOrderLine(gsm, "8001", "FL 300", 1, "Prêt le");
            // Queries also run after Close, as the reception code does.
            List<object> lst = gsm.ExecuteReader("SELECT ID, commande_items, quantite_livrable FROM t_commandes_aurelia ORDER BY ID");
            // Two rows of three columns give six entries in row order, e.g. [id1, "PA 12", 3, id2,
            // "FL 300", 1], with no per-row grouping.
            Assert.Equal(new List<object> { id1, "PA 12", 3, id2, "FL 300", 1 }, lst);
            Assert.IsType<int>(lst[0]);
            // A query on a table that is not there gives an empty list, not null and not an
            // exception.
            Assert.Empty(gsm.ExecuteReader("SELECT ID FROM t_nowhere"));
        }
    }
}
