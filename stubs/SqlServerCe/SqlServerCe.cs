// Náhrada knihovny SQL Server Compact (System.Data.SqlServerCe), která je jen pro Windows a není
// k dispozici. Obsahuje pouze členy, které program volá, a práci předává SQLite přes
// Mono.Data.Sqlite. Soubor PublikDb.sdf je zde databáze SQLite. Heslo v připojovacím řetězci se
// přijme, ale nepoužije: SQLite zde šifrování nemá.
using System.Data.Common;
using System.Data.SqlTypes;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Chyba databáze; vše, co vyhodí SQLite, vychází ven jako SqlCeException.
    /// </summary>
    public class SqlCeException : DbException
    {
        public SqlCeException(Exception inner) : base(inner.Message, inner)
        {
        }
    }

    public class SqlCeConnection
    {
        private readonly string zdroj;
        internal readonly SqliteConnection Spojeni = new SqliteConnection();

        public SqlCeConnection(string connectionString)
        {
            // Z připojovacího řetězce se bere jen Data Source; Password se nepoužije.
            foreach (string cast in connectionString.Split(';'))
            {
                string[] dvojice = cast.Split(new[] { '=' }, 2);
                if (dvojice.Length == 2 && dvojice[0].Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    zdroj = dvojice[1].Trim();
            }
        }

        internal ConnectionState State
        {
            get { return Spojeni.State; }
        }

        /// <summary>
        /// |DataDirectory| je data "DataDirectory" domény aplikace, jinak složka programu.
        /// Cesta se skládá až při otevření, aby platilo nastavení z doby otevření.
        /// </summary>
        public void Open()
        {
            string adresar = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
            string cesta = zdroj.Replace("|DataDirectory|", adresar.TrimEnd('/', '\\') + "/").Replace('\\', '/');
            try
            {
                Spojeni.ConnectionString = "Data Source=" + cesta + ";FailIfMissing=True";
                Spojeni.Open();
            }
            catch (SqliteException ex)
            {
                throw new SqlCeException(ex);
            }
        }

        public void Close()
        {
            Spojeni.Close();
        }

        public SqlCeTransaction BeginTransaction()
        {
            return new SqlCeTransaction(Spojeni.BeginTransaction());
        }
    }

    public class SqlCeTransaction
    {
        internal readonly SqliteTransaction Transakce;

        internal SqlCeTransaction(SqliteTransaction transakce)
        {
            Transakce = transakce;
        }

        public void Commit()
        {
            Transakce.Commit();
        }

        public void Rollback()
        {
            Transakce.Rollback();
        }
    }

    public class SqlCeParameterCollection
    {
        private readonly SqliteCommand prikaz;

        internal SqlCeParameterCollection(SqliteCommand prikaz)
        {
            this.prikaz = prikaz;
        }

        /// <summary>
        /// Jméno se předává bez '@', tak jak ho předávají volající; SQLite ho tak naváže.
        /// </summary>
        public void Add(string name, object value)
        {
            prikaz.Parameters.AddWithValue(name, value);
        }
    }

    public class SqlCeCommand : IDisposable
    {
        internal readonly SqliteCommand Prikaz;
        internal readonly SqlCeConnection Spojeni;

        public SqlCeCommand(string sql, SqlCeConnection connection) : this(sql, connection, null)
        {
        }

        /// <summary>
        /// SQL zůstává, jak je napsáno; jen dialekt SQL Server Compact, který SQLite nezná, se
        /// převede: SELECT @@IDENTITY je id posledního vloženého řádku.
        /// </summary>
        public SqlCeCommand(string sql, SqlCeConnection connection, SqlCeTransaction transaction)
        {
            Spojeni = connection;
            Prikaz = new SqliteCommand(sql.Replace("@@IDENTITY", "last_insert_rowid()"), connection.Spojeni);
            if (transaction != null)
                Prikaz.Transaction = transaction.Transakce;
            Parameters = new SqlCeParameterCollection(Prikaz);
        }

        public SqlCeParameterCollection Parameters { get; private set; }

        public SqlCeDataReader ExecuteReader()
        {
            try
            {
                return new SqlCeDataReader(Prikaz.ExecuteReader());
            }
            catch (SqliteException ex)
            {
                throw new SqlCeException(ex);
            }
        }

        public int ExecuteNonQuery()
        {
            try
            {
                return Prikaz.ExecuteNonQuery();
            }
            catch (SqliteException ex)
            {
                throw new SqlCeException(ex);
            }
        }

        public object ExecuteScalar()
        {
            try
            {
                return Prikaz.ExecuteScalar();
            }
            catch (SqliteException ex)
            {
                throw new SqlCeException(ex);
            }
        }

        public void Dispose()
        {
            Prikaz.Dispose();
        }
    }

    public class SqlCeDataReader
    {
        private readonly SqliteDataReader ctenar;

        internal SqlCeDataReader(SqliteDataReader ctenar)
        {
            this.ctenar = ctenar;
        }

        public object this[int i]
        {
            get { return ctenar.GetValue(i); }
        }

        public bool Read()
        {
            return ctenar.Read();
        }

        public SqlString GetSqlString(int i)
        {
            return ctenar.IsDBNull(i) ? SqlString.Null : new SqlString(Convert.ToString(ctenar.GetValue(i)));
        }

        public SqlBoolean GetSqlBoolean(int i)
        {
            return ctenar.IsDBNull(i) ? SqlBoolean.Null : new SqlBoolean(Convert.ToBoolean(ctenar.GetValue(i)));
        }

        public void Close()
        {
            ctenar.Close();
        }
    }

    public class SqlCeDataAdapter
    {
        public SqlCeCommand SelectCommand { get; set; }

        public int Fill(DataSet dataSet, string srcTable)
        {
            return Proved(adapter => adapter.Fill(dataSet, srcTable));
        }

        public DataTable[] FillSchema(DataSet dataSet, SchemaType schemaType, string srcTable)
        {
            return Proved(adapter => adapter.FillSchema(dataSet, schemaType, srcTable));
        }

        /// <summary>
        /// Zavřené spojení se otevře jen na dobu plnění, jako to dělá DataAdapter.
        /// </summary>
        private T Proved<T>(Func<SqliteDataAdapter, T> akce)
        {
            bool otevreno = SelectCommand.Spojeni.State == ConnectionState.Open;
            if (!otevreno)
                SelectCommand.Spojeni.Open();
            try
            {
                return akce(new SqliteDataAdapter(SelectCommand.Prikaz));
            }
            catch (SqliteException ex)
            {
                throw new SqlCeException(ex);
            }
            finally
            {
                if (!otevreno)
                    SelectCommand.Spojeni.Close();
            }
        }
    }
}
