using System.Data.SqlServerCe;

namespace midetec.Controler
{
    /// <summary>
    /// Holds one shared SQL Server Compact connection. Every caller opens and closes the same
    /// connection object.
    /// </summary>
    class DBConnection
    {
        private static DBConnection instance;
        private SqlCeConnection spojeni = new SqlCeConnection(@"Data Source =|DataDirectory|\PublikDb.sdf; Password ='DB_PASSWORD_PLACEHOLDER'");

        private DBConnection()
        {
        }

        /// <summary>
        /// Metoda vrací aktuální instaci
        /// </summary>
        ///
        /// <returns>
        /// Jedná se buď o nananou instanci nebo novou
        /// </returns>
        public static DBConnection GetInstanc()
        {
            // The instance is created on first use and reused afterwards.
            if (instance == null)
            {
                instance = new DBConnection();
            }
            return instance;
        }

        /// <summary>
        /// Metoda otevře spojení s databází
        /// </summary>
        ///
        /// <example>
        /// spojeni.Open();
        /// </example>
        public void Connect()
        {
            // Connect and Disconnect act on the single shared connection, so the calls must be
            // paired by the callers.
            if (instance != null)
                spojeni.Open();
        }

        /// <summary>
        /// Metoda zavře aktuální spojení s databází
        /// </summary>
        ///
        /// <example>
        /// spojeni.Close();
        /// </example>
        public void Disconnect()
        {
            if (instance != null)
                spojeni.Close();
        }
        /// <summary>
        /// Metoda vrací aktuální spojení s databází
        /// </summary>
        ///
        /// <returns>
        /// Jedná se o aktuální spojení s databází
        /// </returns>
        ///
        /// <example>
        /// return spojeni;
        /// </example>
        public SqlCeConnection GetDBConnection()
        {
            return spojeni;
        }

        /// <summary>
        /// Metoda vrací transakci
        /// </summary>
        ///
        /// <returns>
        /// Vrací transakci v databázi
        /// </returns>
        ///
        /// <example>
        /// spojeni.BeginTransaction();
        /// </example>
        public SqlCeTransaction BeginTransaction()
        {
            // The transaction belongs to the shared connection, which must already be open.
            return spojeni.BeginTransaction();
        }
    }
}
