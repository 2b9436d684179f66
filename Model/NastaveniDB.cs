/*
 * Loads the single settings row into a cached Nastaveni object once, when the singleton is
 * created, and writes changes back to the database. Callers read the cached object through
 * GetNastaveni and isAntialiasing. UpdateToDB writes the row and then replaces the cache, so reads
 * after a save that succeeded return the saved values without another query.
 */
using System;
using midetec.Controler;
using midetec.View;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using System.Data.SqlTypes;

namespace midetec.Model
{
    /// <summary>
    /// Singleton
    ///  Stará se o CRUD nastavení
    /// </summary>
    class NastaveniDB
    {
        private static NastaveniDB instance = null;
        /// <summary>
        /// Cached settings. It starts with the defaults of a new Nastaveni and is filled by Select.
        /// </summary>
        private Nastaveni nastaveni = null;
        private DBConnection connection = DBConnection.GetInstanc();

        /// <summary>
        /// Loads the data when the object is built, so the first GetInstanc call reads the
        /// database.
        /// </summary>
        private NastaveniDB()
        {
            nastaveni = new Nastaveni();
            Select();
        }

        /// <summary>
        /// The first call creates the instance and loads the settings; every later call returns the
        /// same object.
        /// </summary>
        public static NastaveniDB GetInstanc()
        {
            if (instance == null)
            {
                instance = new NastaveniDB();
            }
            return instance;
        }

        ///<summary>
        /// Metoda načte informace v tabulky Nastaveni a uloží je do privátní členské proměnné Nastaveni 
        /// </summary>

        private void Select()
        {
            connection.Connect();
            SqlCeTransaction transaction = connection.BeginTransaction();

            try
            {
                using SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM Nastaveni", connection.GetDBConnection(), transaction);
                SqlCeDataReader dr = cmd.ExecuteReader();
                // Only the first row is read. Columns are taken by position from 1 to 9, so the
                // table's column order must match these indexes. A NULL column keeps its default
                // value.
                if (dr.Read())
                {
                    if (dr[1] != System.DBNull.Value)
                        nastaveni.SMTP = dr.GetSqlString(1).ToString();
                    if (dr[2] != System.DBNull.Value)
                        nastaveni.Port = dr[2].ToString();
                    if (dr[3] != System.DBNull.Value)
                        nastaveni.SSL = (bool)dr.GetSqlBoolean(3);
                    if (dr[4] != System.DBNull.Value)
                        nastaveni.Prihlasovani = (bool)dr.GetSqlBoolean(4);
                    if (dr[5] != System.DBNull.Value)
                        nastaveni.PrihlaseniJmeno = dr.GetSqlString(5).ToString();
                    if (dr[6] != System.DBNull.Value)
                        nastaveni.PrihlaseniHeslo = dr.GetSqlString(6).ToString();
                    if (dr[7] != System.DBNull.Value)
                        nastaveni.EmailOdesilatel = dr.GetSqlString(7).ToString();
                    if (dr[8] != System.DBNull.Value)
                        nastaveni.NazevOdesilatel = dr.GetSqlString(8).ToString();
                    if (dr[9] != System.DBNull.Value)
                        nastaveni.Antialiasing = (bool)dr.GetSqlBoolean(9);

                }
                dr.Close();
            }
            catch (SqlCeException)
            {
                // If reading fails, the error is not shown, and the cache keeps whatever defaults
                // or values it already had.
                transaction.Rollback();
            }
            finally
            {
                connection.Disconnect();
                transaction = null;
            }
        }

        ///<summary>
        ///Metoda vrací odkaz na privátní proměnou instance
        /// </summary>
        public Nastaveni GetNastaveni()
        {
            // Returns the cached object itself, so any change a caller makes to it is also seen by
            // every other caller.
            return nastaveni;
        }

        /// <summary>
        ///Metoda uloží odkaz na privátní proměnou instance
        /// </summary>
        public void UpdateToDB(Nastaveni nastaveni)
        {
            connection.Connect();
            SqlCeTransaction transaction = connection.BeginTransaction();

            try
            {
                using SqlCeCommand cmd = new SqlCeCommand(@"UPDATE Nastaveni SET [smtp]=@smtp, [portSmtp]=@portSmtp, [SSL]=@SSL, 
                [prihlasovaniSmtp]=@prihlasovaniSmtp, [PrihlaseniJmenoSmtp]=@PrihlaseniJmenoSmtp, [PrihlaseniHesloSmtp]=@PrihlaseniHesloSmtp, 
                [EmailOdesilatelSmtp]=@EmailOdesilatelSmtp, [NazevOdesilatelSmtp]=@NazevOdesilatelSmtp,
                [Antialiasing]=@Antialiasing  WHERE idNastaveni = 1", connection.GetDBConnection(), transaction);

                // SMTP and port become NULL when they are empty. The text fields below become NULL
                // only when they are null, so an empty string is stored as it is.
                cmd.Parameters.Add("smtp", DBNullIfStringEmpty(nastaveni.SMTP));
                cmd.Parameters.Add("portSmtp", DBNullIfStringEmpty(nastaveni.Port));

                cmd.Parameters.Add("SSL", nastaveni.SSL);
                cmd.Parameters.Add("prihlasovaniSmtp", nastaveni.Prihlasovani);
                // A null text is passed as DBNull; a parameter without a value fails the command.
                cmd.Parameters.Add("PrihlaseniJmenoSmtp", nastaveni.PrihlaseniJmeno ?? (object)DBNull.Value);
                cmd.Parameters.Add("PrihlaseniHesloSmtp", nastaveni.PrihlaseniHeslo ?? (object)DBNull.Value);
                cmd.Parameters.Add("EmailOdesilatelSmtp", nastaveni.EmailOdesilatel ?? (object)DBNull.Value);
                cmd.Parameters.Add("NazevOdesilatelSmtp", nastaveni.NazevOdesilatel ?? (object)DBNull.Value);
                cmd.Parameters.Add("Antialiasing", nastaveni.Antialiasing);
                cmd.ExecuteNonQuery();
                transaction.Commit();
                // The cache is replaced only after the commit, so a failed save leaves the old
                // settings in memory.
                this.nastaveni = nastaveni;

            }
            catch (SqlCeException ex)
            {
                transaction.Rollback();
                Hlaska.HlaskaError("Nastavení nebylo uloženo, chyba: " + ex.Message);
            }
            finally
            {
                connection.Disconnect();
                transaction = null;
            }


        }

        private static object DBNullIfStringEmpty(string value)
        {
            return string.IsNullOrEmpty(value) ? (object)DBNull.Value : value;
        }

        /// <summary>
        /// vrací informaci zda jez true nebo false
        /// </summary>
        /// <returns></returns>
        public bool isAntialiasing()
        {
            // Reads the cached value without going to the database.
            return nastaveni.Antialiasing;
        }

    }
}
