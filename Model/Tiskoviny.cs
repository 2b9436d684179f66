using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using midetec.Controler;
using System;

namespace midetec.Model
{
    /// <summary>
    /// Caches the list of printed-material kinds read from the DruhTiskovin table.
    /// </summary>
    class Tiskoviny
    {
        private static Tiskoviny instance;

        private DBConnection connection = DBConnection.GetInstanc();
        private DataSet dataSetTiskoviny = new DataSet();

        /// <summary>
        /// The table is read once. Later changes in the database are not seen through this
        /// instance.
        /// </summary>
        public Tiskoviny()
        {
            try
            {
                connection.Connect();
                SqlCeDataAdapter tiskovinyData = new SqlCeDataAdapter()
                {
                    SelectCommand = new SqlCeCommand("SELECT nazev, idDruh FROM DruhTiskovin", connection.GetDBConnection())
                };

                // The connection is opened only for the Fill and closed straight after.
                tiskovinyData.Fill(dataSetTiskoviny, "DruhTiskovin");

                connection.Disconnect();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Metoda vrací novou zaplněnou instanci třídy
        /// </summary>
        /// 
        /// <returns>
        /// Metoda poskytne zpět novou instanci třídy
        /// </returns>
        public static Tiskoviny GetInstanc()
        {
            if (instance == null)
            {
                instance = new Tiskoviny();
            }
            return instance;
        }

        /// <summary>
        /// Metoda poskytne seznam všech druhů tiskovin
        /// </summary>
        /// 
        /// <returns>
        /// Metoda poskytne zpět seznam druhů tiskovin
        /// </returns>
        /// 
        /// <example>
        /// List<string> list = new List<string>();
        /// </example>
        public List<string> GetDruhTiskovin()
        {
            List<string> list = new List<string>();
            foreach (DataRow type in dataSetTiskoviny.Tables["DruhTiskovin"].Select())
            {
                list.Add(type["nazev"].ToString());
            }

            return list;
        }

        /// <summary>
        /// Metoda poskytne Id druhu tiskoviny podle jejího názvu
        /// </summary>
        /// 
        /// <param name="nazev">
        /// Název druhu tiskoviny, která bude předána
        /// </param>
        /// 
        /// <returns>
        /// Metoda poskytne zpět konkrétní Id tiskoviny, nebo -1 pokud neexistuje
        /// </returns>
        public int GetIdTiskoviny(string nazev)
        {
            // Apostrophes are doubled for the DataTable filter expression, and null is treated as
            // an empty name.
            DataRow[] rows = dataSetTiskoviny.Tables["DruhTiskovin"].Select("nazev='" + (nazev ?? "").Replace("'", "''") + "'");

            // Only the first match is used. If no name matches, -1 is returned.
            if(rows.Length != 0)
                return int.Parse(rows[0]["idDruh"].ToString());

            return -1;
        }
    }
}
