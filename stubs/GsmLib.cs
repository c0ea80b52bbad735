// Replacement for the maker's GsmLib data layer (not available), implemented over
// MariaDB through MySqlConnector. It holds only the members the program calls.
//
// Conventions the program relies on:
// - every query method works whether or not Open() was called: it uses the open
//   connection, or opens one for the call and closes it again;
// - NonQuery and the other int methods return 0 on success and an error code on
//   failure; they never throw and never show a message (Error() does that);
// - values go into the SQL as parameters; table names come from a fixed set.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace GsmLib
{
    /// <summary>A product of t_produits.</summary>
    public class CProduct
    {
        public int Id { get; set; }
        /// <summary>Barcode / EAN (column Reference).</summary>
        public string Reference { get; set; } = "";
        /// <summary>Ref[0] = column Ref2 (supplier code), Ref[1] = Ref3, Ref[2] = Ref4 (shop code).</summary>
        public string[] Ref { get; set; } = { "", "", "" };
        public string Fournisseur { get; set; } = "";
        /// <summary>Stock quantity.</summary>
        public decimal Quantite { get; set; }
    }

    /// <summary>A contact row (t_clients).</summary>
    public class CContactGSM
    {
        public int Id { get; set; }
        public string Nom { get; set; } = "";
        public string Prenom { get; set; } = "";
        public string Mail { get; set; } = "";
        public string Tel1 { get; set; } = "";
        public string Tel2 { get; set; } = "";
        public string Adresse { get; set; } = "";
        public string Ville { get; set; } = "";
        public string Code { get; set; } = "";
        public string Sigle { get; set; } = "";
    }

    /// <summary>An order line of t_commandes_aurelia (or t_archive).</summary>
    public class CAureliaOrder
    {
        public int id;
        public string ref_commande = "";
        public DateTime date_commande;
        public int id_client;
        public string commande_items = "";
        public decimal quantite_livrable;
        public decimal quantite_commandee;
        public decimal quantite_reservee;
        public string statut = "";
        public string commentaire = "";
        public string suivi = "";
        public string notes = "";
    }

    public class LibGSM
    {
        private const string DefaultConnectionString =
            "SERVER=127.0.0.1;PORT=3306;DATABASE=quarovia;UID=quarovia;PWD=quarovia;CHARSET=utf8mb4;";

        // Same DDL as sql/schema.sql.
        private const string OrderColumnsDdl =
            "ID INT NOT NULL AUTO_INCREMENT, " +
            "ref_commande VARCHAR(255) NOT NULL DEFAULT '', " +
            "date_commande DATETIME NULL, " +
            "id_client INT NOT NULL DEFAULT 0, " +
            "commande_items VARCHAR(100) NOT NULL DEFAULT '', " +
            "quantite_livrable INT NOT NULL DEFAULT 0, " +
            "quantite_commandee INT NOT NULL DEFAULT 0, " +
            "quantite_reservee INT NOT NULL DEFAULT 0, " +
            "statut VARCHAR(255) NOT NULL DEFAULT '', " +
            "commentaire VARCHAR(255) NOT NULL DEFAULT '', " +
            "suivi VARCHAR(255) NOT NULL DEFAULT '', " +
            "notes TEXT NULL, " +
            "PRIMARY KEY (ID), ";

        private const string CreateOrdersSql =
            "CREATE TABLE IF NOT EXISTS t_commandes_aurelia (" + OrderColumnsDdl +
            "KEY ix_ref_commande (ref_commande), KEY ix_commande_items (commande_items)" +
            ") ENGINE=InnoDB DEFAULT CHARSET=utf8mb4";

        private const string CreateOrdersRawSql =
            "CREATE TABLE IF NOT EXISTS t_commandes_aurelia_raw (" + OrderColumnsDdl +
            "KEY ix_ref_commande (ref_commande)" +
            ") ENGINE=InnoDB DEFAULT CHARSET=utf8mb4";

        private const string OrderColumns =
            "ref_commande, date_commande, id_client, commande_items, quantite_livrable, " +
            "quantite_commandee, quantite_reservee, statut, commentaire, suivi, notes";

        private const string OrderValues =
            "@ref_commande, @date_commande, @id_client, @commande_items, @quantite_livrable, " +
            "@quantite_commandee, @quantite_reservee, @statut, @commentaire, @suivi, @notes";

        private const string ContactColumns = "Nom, Prenom, Mail, Tel1, Tel2, Adresse, Ville, Code, Sigle";

        private const string ProductColumns = "ID, Reference, Ref2, Ref3, Ref4, Fournisseur, Quantite";

        // The only table names the object-level methods accept.
        private static readonly string[] KnownTables =
            { "t_commandes_aurelia", "t_commandes_aurelia_raw", "t_archive", "t_clients", "t_produits" };

        private string m_ConnectionString = DefaultConnectionString;
        private MySqlConnection m_Cnx;   // connection of Open()/Close()
        private MySqlConnection m_CnxB;  // connection of OpenB()/CloseB() (grid loads)
        private string m_ErrorMsg = "";

        public LibGSM()
        {
        }

        /// <summary>Set by the program to 'A'; not used otherwise.</summary>
        public char ActiveConnection { get; set; } = 'A';

        /// <summary>Message of the last error.</summary>
        public string ErrorMsg
        {
            get { return m_ErrorMsg; }
        }

        // ------------------------------------------------------------------ connection

        public void SetConnexionString(string connectionString)
        {
            Close();
            CloseB();
            m_ConnectionString = connectionString;
        }

        public void SetDefaultConnection()
        {
            SetConnexionString(DefaultConnectionString);
        }

        /// <summary>Opens the connection; does nothing if it is already open. A failure is kept for ErrorMsg.</summary>
        public void Open()
        {
            m_Cnx = OpenConnection(m_Cnx);
        }

        public void Close()
        {
            CloseConnection(ref m_Cnx);
        }

        public void OpenB()
        {
            m_CnxB = OpenConnection(m_CnxB);
        }

        public void CloseB()
        {
            CloseConnection(ref m_CnxB);
        }

        private MySqlConnection OpenConnection(MySqlConnection cnx)
        {
            if (IsOpen(cnx))
                return cnx;
            if (cnx != null)
                cnx.Dispose();
            try
            {
                cnx = new MySqlConnection(m_ConnectionString);
                cnx.Open();
                return cnx;
            }
            catch (Exception ex)
            {
                SetError(ex);
                if (cnx != null)
                    cnx.Dispose();
                return null;
            }
        }

        private static void CloseConnection(ref MySqlConnection cnx)
        {
            if (cnx != null)
            {
                cnx.Dispose();
                cnx = null;
            }
        }

        private static bool IsOpen(MySqlConnection cnx)
        {
            return cnx != null && cnx.State == ConnectionState.Open;
        }

        /// <summary>
        /// Runs action on the open connection (Open, else OpenB), or on a connection opened for
        /// this call only. Returns 0, or the error code when it throws (the message is kept for
        /// ErrorMsg); never throws.
        /// </summary>
        private int Execute(Action<MySqlConnection> action)
        {
            MySqlConnection own = null;
            try
            {
                MySqlConnection cnx;
                if (IsOpen(m_Cnx))
                    cnx = m_Cnx;
                else if (IsOpen(m_CnxB))
                    cnx = m_CnxB;
                else
                {
                    own = new MySqlConnection(m_ConnectionString);
                    own.Open();
                    cnx = own;
                }
                action(cnx);
                return 0;
            }
            catch (Exception ex)
            {
                return SetError(ex);
            }
            finally
            {
                if (own != null)
                    own.Dispose();
            }
        }

        /// <summary>Keeps the message of the exception and gives its error code (never 0).</summary>
        private int SetError(Exception ex)
        {
            m_ErrorMsg = ex.Message;
            MySqlException mex = ex as MySqlException;
            if (mex != null && mex.Number != 0)
                return mex.Number;
            return -1;
        }

        private int SetError(string message)
        {
            m_ErrorMsg = message;
            return -1;
        }

        private bool CheckTable(string table)
        {
            if (Array.IndexOf(KnownTables, table) >= 0)
                return true;
            SetError("Table inconnue : " + table);
            return false;
        }

        // ------------------------------------------------------------------ errors

        /// <summary>Shows the last error.</summary>
        public void Error()
        {
            MessageBox.Show(m_ErrorMsg, "Erreur base de données", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // ------------------------------------------------------------------ plain SQL

        /// <summary>A command whose @p0, @p1... take the given values.</summary>
        private static MySqlCommand Command(string sql, MySqlConnection cnx, object[] values)
        {
            MySqlCommand cmd = new MySqlCommand(sql, cnx);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            return cmd;
        }

        /// <summary>
        /// Runs a statement, its values in @p0, @p1... 0 on success, an error code on failure;
        /// never throws nor shows anything.
        /// </summary>
        public int NonQuery(string sql, params object[] values)
        {
            return Execute(cnx =>
            {
                using (MySqlCommand cmd = Command(sql, cnx, values))
                    cmd.ExecuteNonQuery();
            });
        }

        /// <summary>
        /// First column of the first row; null when there is no row, when the value is SQL NULL
        /// and on error (kept for ErrorMsg). quiet is what the two-argument calls pass; no call
        /// shows a message here anyway.
        /// </summary>
        public object GetValue(string sql, bool quiet = false)
        {
            object value = null;
            Execute(cnx =>
            {
                using (MySqlCommand cmd = new MySqlCommand(sql, cnx))
                    value = cmd.ExecuteScalar();
            });
            return value == DBNull.Value ? null : value;
        }

        /// <summary>
        /// Every column of every row in one flat list, row after row, as the provider gives them
        /// (INT as Int32, DBNull stays DBNull). Empty on error. Values go in @p0, @p1...
        /// </summary>
        public List<object> ExecuteReader(string sql, params object[] parameters)
        {
            List<object> values = new List<object>();
            int code = Execute(cnx =>
            {
                using (MySqlCommand cmd = Command(sql, cnx, parameters))
                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        for (int i = 0; i < reader.FieldCount; i++)
                            values.Add(reader.GetValue(i));
                    }
                }
            });
            if (code != 0)
                values.Clear();
            return values;
        }

        /// <summary>Fills dt (columns in SELECT order; values in @p0, @p1...). Returns the row count, or a negative code on error.</summary>
        public int LoadTable2(string sql, DataTable dt, params object[] values)
        {
            int rows = 0;
            int code = Execute(cnx =>
            {
                using (MySqlCommand cmd = Command(sql, cnx, values))
                using (MySqlDataAdapter adapter = new MySqlDataAdapter(cmd))
                    rows = adapter.Fill(dt);
            });
            return code == 0 ? rows : -Math.Abs(code);
        }

        /// <summary>Replaces the items of cb with the first column of the query.</summary>
        public void FillComboBox(ComboBox cb, string sql)
        {
            FillComboBox2(cb, sql, true);
        }

        /// <summary>Adds the first column of the query to the items of cb, after clearing them if clear is true.</summary>
        public void FillComboBox2(ComboBox cb, string sql, bool clear)
        {
            List<string> items = new List<string>();
            int code = Execute(cnx =>
            {
                using (MySqlCommand cmd = new MySqlCommand(sql, cnx))
                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                        items.Add(reader.IsDBNull(0) ? "" : Convert.ToString(reader.GetValue(0)));
                }
            });
            if (clear)
                cb.Items.Clear();
            if (code == 0)
                cb.Items.AddRange(items.ToArray());
        }

        /// <summary>Creates t_commandes_aurelia or t_commandes_aurelia_raw. 0 = created.</summary>
        public int CreateTable(string tableName)
        {
            if (tableName == "t_commandes_aurelia")
                return NonQuery(CreateOrdersSql);
            if (tableName == "t_commandes_aurelia_raw")
                return NonQuery(CreateOrdersRawSql);
            return SetError("Table inconnue : " + tableName);
        }

        /// <summary>MAX(ID) of the table; 0 when it is empty or on error.</summary>
        public int GetMaxID(string table)
        {
            if (!CheckTable(table))
                return 0;
            object value = GetValue("SELECT MAX(ID) FROM " + table, true);
            return value == null ? 0 : Convert.ToInt32(value);
        }

        // ------------------------------------------------------------------ products

        /// <summary>The product whose Reference (barcode) is that; null if none.</summary>
        public CProduct GetProductByReference(string reference)
        {
            return reference == null ? null : GetProduct("Reference", reference);
        }

        /// <summary>The product of that ID; null if none.</summary>
        public CProduct GetProductById(int id)
        {
            return GetProduct("ID", id);
        }

        private CProduct GetProduct(string column, object value)
        {
            CProduct p = null;
            Execute(cnx =>
            {
                using (MySqlCommand cmd = new MySqlCommand("SELECT " + ProductColumns + " FROM t_produits WHERE " + column + " = @value ORDER BY ID LIMIT 1", cnx))
                {
                    cmd.Parameters.AddWithValue("@value", value);
                    p = ReadProduct(cmd);
                }
            });
            return p;
        }

        private static CProduct ReadProduct(MySqlCommand cmd)
        {
            using (MySqlDataReader r = cmd.ExecuteReader())
            {
                if (!r.Read())
                    return null;
                CProduct p = new CProduct();
                p.Id = ReadInt(r, 0);
                p.Reference = ReadText(r, 1);
                p.Ref = new string[] { ReadText(r, 2), ReadText(r, 3), ReadText(r, 4) };
                p.Fournisseur = ReadText(r, 5);
                p.Quantite = ReadDecimal(r, 6);
                return p;
            }
        }

        /// <summary>
        /// Stock movement: adds the signed qty to t_produits.Quantite of the product and updates
        /// p.Quantite. text and the last three arguments are accepted as the callers pass them
        /// (always "" and null). 0 on success.
        /// </summary>
        public int Operation(CProduct p, decimal qty, string text, object a = null, object b = null, object c = null)
        {
            if (p == null)
                return SetError("Mouvement de stock sans produit");
            return Execute(cnx =>
            {
                using (MySqlCommand cmd = new MySqlCommand("UPDATE t_produits SET Quantite = Quantite + @qty WHERE ID = @id", cnx))
                {
                    cmd.Parameters.AddWithValue("@qty", qty);
                    cmd.Parameters.AddWithValue("@id", p.Id);
                    if (cmd.ExecuteNonQuery() == 0)
                        throw new DataException("Produit introuvable : ID " + p.Id);
                }
                using (MySqlCommand cmd = new MySqlCommand("SELECT Quantite FROM t_produits WHERE ID = @id", cnx))
                {
                    cmd.Parameters.AddWithValue("@id", p.Id);
                    p.Quantite = Convert.ToDecimal(cmd.ExecuteScalar());
                }
            });
        }

        // ------------------------------------------------------------------ orders

        /// <summary>The order of that ID from t_archive (fromArchive) or t_commandes_aurelia; null if missing.</summary>
        public CAureliaOrder GetAureliaOrder(int id, bool fromArchive)
        {
            string table = fromArchive ? "t_archive" : "t_commandes_aurelia";
            CAureliaOrder o = null;
            Execute(cnx =>
            {
                using (MySqlCommand cmd = new MySqlCommand("SELECT ID, " + OrderColumns + " FROM " + table + " WHERE ID = @id", cnx))
                {
                    cmd.Parameters.AddWithValue("@id", id);
                    using (MySqlDataReader r = cmd.ExecuteReader())
                    {
                        if (!r.Read())
                            return;
                        o = new CAureliaOrder();
                        o.id = ReadInt(r, 0);
                        o.ref_commande = ReadText(r, 1);
                        o.date_commande = r.IsDBNull(2) ? DateTime.MinValue : r.GetDateTime(2);
                        o.id_client = ReadInt(r, 3);
                        o.commande_items = ReadText(r, 4);
                        o.quantite_livrable = ReadDecimal(r, 5);
                        o.quantite_commandee = ReadDecimal(r, 6);
                        o.quantite_reservee = ReadDecimal(r, 7);
                        o.statut = ReadText(r, 8);
                        o.commentaire = ReadText(r, 9);
                        o.suivi = ReadText(r, 10);
                        o.notes = ReadText(r, 11);
                    }
                }
            });
            return o;
        }

        /// <summary>Inserts the order into t_commandes_aurelia. 0 on success.</summary>
        public int InsertOrderDordaLio(CAureliaOrder o)
        {
            return InsertOrderDordaLio(o, false);
        }

        /// <summary>
        /// Inserts the order into t_archive (toArchive) or t_commandes_aurelia. 0 on success.
        /// An order with id &gt; 0 (moved between the two tables) keeps its ID; should that ID
        /// already be taken in the target table, the row gets a new ID so that nothing is lost,
        /// and o.id is left as it is (the callers then delete the source row by o.id). A new
        /// order (id 0) gets the next ID, which is written back into o.id.
        /// </summary>
        public int InsertOrderDordaLio(CAureliaOrder o, bool toArchive)
        {
            if (o == null)
                return SetError("Commande vide");
            string table = toArchive ? "t_archive" : "t_commandes_aurelia";
            return Execute(cnx =>
            {
                bool keepId = o.id > 0 && !RowExists(cnx, table, o.id);
                string sql = keepId
                    ? "INSERT INTO " + table + " (ID, " + OrderColumns + ") VALUES (@id, " + OrderValues + ")"
                    : "INSERT INTO " + table + " (" + OrderColumns + ") VALUES (" + OrderValues + ")";
                using (MySqlCommand cmd = new MySqlCommand(sql, cnx))
                {
                    if (keepId)
                        cmd.Parameters.AddWithValue("@id", o.id);
                    AddOrderParameters(cmd, o);
                    cmd.ExecuteNonQuery();
                    if (o.id <= 0)
                        o.id = (int)cmd.LastInsertedId;
                }
            });
        }

        /// <summary>Writes every field of the order into its row of t_commandes_aurelia (by o.id). 0 on success.</summary>
        public int UpdateOrderAurelia(CAureliaOrder o)
        {
            if (o == null)
                return SetError("Commande vide");
            return Execute(cnx =>
            {
                string sql = "UPDATE t_commandes_aurelia SET ref_commande = @ref_commande, date_commande = @date_commande, " +
                    "id_client = @id_client, commande_items = @commande_items, quantite_livrable = @quantite_livrable, " +
                    "quantite_commandee = @quantite_commandee, quantite_reservee = @quantite_reservee, statut = @statut, " +
                    "commentaire = @commentaire, suivi = @suivi, notes = @notes WHERE ID = @id";
                using (MySqlCommand cmd = new MySqlCommand(sql, cnx))
                {
                    cmd.Parameters.AddWithValue("@id", o.id);
                    AddOrderParameters(cmd, o);
                    if (cmd.ExecuteNonQuery() == 0)
                        throw new DataException("Commande introuvable : ID " + o.id);
                }
            });
        }

        private static void AddOrderParameters(MySqlCommand cmd, CAureliaOrder o)
        {
            cmd.Parameters.AddWithValue("@ref_commande", o.ref_commande ?? "");
            cmd.Parameters.AddWithValue("@date_commande", o.date_commande == DateTime.MinValue ? (object)DBNull.Value : o.date_commande);
            cmd.Parameters.AddWithValue("@id_client", o.id_client);
            cmd.Parameters.AddWithValue("@commande_items", o.commande_items ?? "");
            cmd.Parameters.AddWithValue("@quantite_livrable", o.quantite_livrable);
            cmd.Parameters.AddWithValue("@quantite_commandee", o.quantite_commandee);
            cmd.Parameters.AddWithValue("@quantite_reservee", o.quantite_reservee);
            cmd.Parameters.AddWithValue("@statut", o.statut ?? "");
            cmd.Parameters.AddWithValue("@commentaire", o.commentaire ?? "");
            cmd.Parameters.AddWithValue("@suivi", o.suivi ?? "");
            cmd.Parameters.AddWithValue("@notes", o.notes ?? "");
        }

        private static bool RowExists(MySqlConnection cnx, string table, int id)
        {
            using (MySqlCommand cmd = new MySqlCommand("SELECT COUNT(*) FROM " + table + " WHERE ID = @id", cnx))
            {
                cmd.Parameters.AddWithValue("@id", id);
                return Convert.ToInt64(cmd.ExecuteScalar()) > 0;
            }
        }

        // ------------------------------------------------------------------ contacts

        /// <summary>The first contact of the table with that mail; null if none.</summary>
        public CContactGSM GetContactByTableAndMail(string table, string mail)
        {
            return mail == null ? null : GetContact(table, "Mail", mail);
        }

        /// <summary>The contact of that ID; null if none.</summary>
        public CContactGSM GetContactByTableAndId(string table, int id)
        {
            return GetContact(table, "ID", id);
        }

        private CContactGSM GetContact(string table, string column, object value)
        {
            if (!CheckTable(table))
                return null;
            CContactGSM c = null;
            Execute(cnx =>
            {
                using (MySqlCommand cmd = new MySqlCommand("SELECT ID, " + ContactColumns + " FROM " + table + " WHERE " + column + " = @value ORDER BY ID LIMIT 1", cnx))
                {
                    cmd.Parameters.AddWithValue("@value", value);
                    c = ReadContact(cmd);
                }
            });
            return c;
        }

        /// <summary>Inserts the contact; its new ID is written back into c.Id. 0 on success.</summary>
        public int InsertContact(string table, CContactGSM c)
        {
            if (!CheckTable(table))
                return -1;
            if (c == null)
                return SetError("Contact vide");
            return Execute(cnx =>
            {
                string sql = "INSERT INTO " + table + " (" + ContactColumns + ") " +
                    "VALUES (@Nom, @Prenom, @Mail, @Tel1, @Tel2, @Adresse, @Ville, @Code, @Sigle)";
                using (MySqlCommand cmd = new MySqlCommand(sql, cnx))
                {
                    cmd.Parameters.AddWithValue("@Nom", c.Nom ?? "");
                    cmd.Parameters.AddWithValue("@Prenom", c.Prenom ?? "");
                    cmd.Parameters.AddWithValue("@Mail", c.Mail ?? "");
                    cmd.Parameters.AddWithValue("@Tel1", c.Tel1 ?? "");
                    cmd.Parameters.AddWithValue("@Tel2", c.Tel2 ?? "");
                    cmd.Parameters.AddWithValue("@Adresse", c.Adresse ?? "");
                    cmd.Parameters.AddWithValue("@Ville", c.Ville ?? "");
                    cmd.Parameters.AddWithValue("@Code", c.Code ?? "");
                    cmd.Parameters.AddWithValue("@Sigle", c.Sigle ?? "");
                    cmd.ExecuteNonQuery();
                    c.Id = (int)cmd.LastInsertedId;
                }
            });
        }

        private static CContactGSM ReadContact(MySqlCommand cmd)
        {
            using (MySqlDataReader r = cmd.ExecuteReader())
            {
                if (!r.Read())
                    return null;
                CContactGSM c = new CContactGSM();
                c.Id = ReadInt(r, 0);
                c.Nom = ReadText(r, 1);
                c.Prenom = ReadText(r, 2);
                c.Mail = ReadText(r, 3);
                c.Tel1 = ReadText(r, 4);
                c.Tel2 = ReadText(r, 5);
                c.Adresse = ReadText(r, 6);
                c.Ville = ReadText(r, 7);
                c.Code = ReadText(r, 8);
                c.Sigle = ReadText(r, 9);
                return c;
            }
        }

        // ------------------------------------------------------------------ reading helpers

        private static string ReadText(MySqlDataReader r, int i)
        {
            return r.IsDBNull(i) ? "" : Convert.ToString(r.GetValue(i));
        }

        private static int ReadInt(MySqlDataReader r, int i)
        {
            return r.IsDBNull(i) ? 0 : Convert.ToInt32(r.GetValue(i));
        }

        private static decimal ReadDecimal(MySqlDataReader r, int i)
        {
            return r.IsDBNull(i) ? 0m : Convert.ToDecimal(r.GetValue(i));
        }
    }
}
