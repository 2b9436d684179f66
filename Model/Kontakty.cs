/*
 * Keeps an in-memory copy of the contacts and of the names of the products each contact takes, and
 * writes changes for both to the database. The copy is a DataSet with two tables joined by a
 * relation. The constructor and RefreshDataSet fill it, and IsExistEmail, GetKontakty and
 * GetBindingSource read from it. The insert, update and delete methods each open the shared
 * connection, run their commands in one transaction, and close the connection again. They do not
 * touch the DataSet, so a caller has to call RefreshDataSet to see its own changes there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using midetec.Controler;
using System.Data;
using System.Data.SqlServerCe;
using midetec.View;
using System.Windows.Forms;

namespace midetec.Model
{
    /// <summary>
    /// Singleton holding the cached contact data; GetInstanc creates it on first use.
    /// </summary>
    class Kontakty
    {
          /// <summary>
          /// Set by GetInstanc on its first call; later calls return the same object.
          /// </summary>
          private static Kontakty instance = null;
        private DBConnection connection = DBConnection.GetInstanc();
        /// <summary>
        /// Holds the "Kontakty" and "Odebira" tables and the relation between them after
        /// RefreshDataSet.
        /// </summary>
        private DataSet dataSet = new DataSet();
        private SqlCeDataAdapter dataAdapterKontakty = new SqlCeDataAdapter(); //datový adaptér
        /// <summary>
        /// Reads contact ids paired with product names by joining Odebira with DruhTiskovin. The
        /// result has names only, not product ids.
        /// </summary>
        private SqlCeDataAdapter dataAdapterOdebira = new SqlCeDataAdapter(); //datový adaptér

        /// <summary>
        /// Sets up both select commands and loads the data at once. A database error is only shown
        /// to the user, so the instance still exists, but its DataSet may have no tables.
        /// </summary>
        private Kontakty()
        {
            try
            {
                dataAdapterKontakty.SelectCommand = new SqlCeCommand("SELECT [IdKontakt], [email], [firma], [jmeno], [prijmeni] FROM [Kontakty]", connection.GetDBConnection());
                dataAdapterOdebira.SelectCommand = new SqlCeCommand("SELECT [idKontakt], [nazev] FROM [Odebira], [DruhTiskovin] WHERE [Odebira].[idDruh]=[DruhTiskovin].[idDruh]", connection.GetDBConnection());
                RefreshDataSet();
            }
            catch (SqlCeException ex)
            {
                Hlaska.HlaskaError("Chyba DB: " + ex.Message);
            }
        }

        /// <summary>
        ///  Metoda vytvoří objekt Kontakty (pokud ještě neexistuje) a vrátí na něj odkaz
        /// </summary>
        public static Kontakty GetInstanc()
        {
            if (instance == null)
            {
                instance = new Kontakty();
            }
            return instance;
        }

        /// <summary>
        /// Metoda testuje zda daný kontakt s emailem existuje
        /// </summary>
        public bool IsExistEmail(string email)
        {
            try
            {
                // Quotes inside the e-mail are doubled so that they stay part of the filter value.
                // A null e-mail is searched for as an empty string.
                DataRow[] result = dataSet.Tables["Kontakty"].Select("email='" + (email ?? "").Replace("'", "''") + "'"); //Hladání emailu v DB
                if (result.Length != 0) //ošetření chybějící hodnoty
                {
                    // Only the first match is compared again with an exact string comparison. A
                    // row that the filter matched with different letter case therefore gives false
                    // here.
                    if (result[0]["email"].ToString() == email)
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                Hlaska.HlaskaError("Při kontrole e-mailu nastala chyba: " + ex.Message);
                // Any error, for example a missing "Kontakty" table, is shown and reported as "not
                // found".
                return false;
            }
        }

        public void RefreshDataSet()
        {
            try
            {
                // The relation must be removed first. Adding a relation with the same name again
                // at the end would throw, and its constraint would block clearing the parent table
                // while child rows exist.
                dataSet.Relations.Clear();
                // The child table is cleared before the parent table so that no subscription row
                // is left pointing at a removed contact.
                if (dataSet.Tables.Contains("Odebira"))
                    dataSet.Tables["Odebira"].Clear();
                if (dataSet.Tables.Contains("Kontakty"))
                    dataSet.Tables["Kontakty"].Clear();
                // FillSchema before Fill gives the table its key columns, so a later Fill merges
                // rows by key instead of adding duplicates.
                dataAdapterKontakty.FillSchema(dataSet, SchemaType.Source, "Kontakty");
                dataAdapterKontakty.Fill(dataSet, "Kontakty");
                dataAdapterOdebira.FillSchema(dataSet, SchemaType.Source, "Odebira");
                // Odebira is filled after Kontakty so that every child row finds its parent when
                // the relation is created below.
                dataAdapterOdebira.Fill(dataSet, "Odebira");
                // The relation name is used as a DataMember in GetBindingSource, so both must stay
                // the same.
                dataSet.Relations.Add("KontaktyOdebiraRelace", dataSet.Tables["Kontakty"].Columns["idKontakt"], dataSet.Tables["Odebira"].Columns["idKontakt"]);
            }
            catch (Exception ex)
            {
                Hlaska.HlaskaError("Nastala chyba: " + ex.Message);
            }
        }

        /// <summary>
        ///Metoda spaja tabulky Kontakt a Odebira, následně do pole bindingSource uloží tabulku Kontakt a tabulku kteria je nadřazena tabulce Kontakt.
        /// Spojičkou mezi tabulkami je databázová relace. 
        /// </summary>
        /// <returns>vracíme pole BindingSource</returns>
        public BindingSource[] GetBindingSource()
        {
            //ošetření chyb
            try
            {
                BindingSource kontaktyBindingSource = new BindingSource();
                kontaktyBindingSource.DataSource = dataSet;
                kontaktyBindingSource.DataMember = "Kontakty";

                BindingSource odebiraKontaktBindingSource = new BindingSource();
                // This source is bound to the first BindingSource with the relation name as its
                // member. Its rows are therefore the products of whichever contact is current in
                // the first one.
                odebiraKontaktBindingSource.DataSource = kontaktyBindingSource;
                odebiraKontaktBindingSource.DataMember = "KontaktyOdebiraRelace";

                // Index 0 is the contact list and index 1 is the product list that depends on it.
                return new BindingSource[] { kontaktyBindingSource, odebiraKontaktBindingSource };
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Metoda vloží kontakt společně s id tiskovin do DB"
        /// </summary>
        public void InsertKontaktToDB(string email, string firma, string jmeno, string prijmeni, List<int> idTiskoviny)
        {
            // Every write method follows the same order: connect, begin a transaction, commit or
            // roll back, then disconnect in the finally block.
            connection.Connect();
            SqlCeTransaction transaction = connection.BeginTransaction();

            try
            {
                SqlCeCommand cmd = new SqlCeCommand("Insert INTO Kontakty ([email], [firma], [jmeno], [prijmeni]) Values (@email, @firma, @jmeno, @prijmeni)",
                                                connection.GetDBConnection(), transaction);

                cmd.Parameters.Add("email", DBNullIfStringEmpty(email));
                cmd.Parameters.Add("firma", DBNullIfStringEmpty(firma));
                cmd.Parameters.Add("jmeno", DBNullIfStringEmpty(jmeno));
                cmd.Parameters.Add("prijmeni", DBNullIfStringEmpty(prijmeni));
                cmd.ExecuteNonQuery();

                //Select identity vloženého uživatele
                SqlCeCommand cmdIdentity = new SqlCeCommand("SELECT @@IDENTITY", connection.GetDBConnection(), transaction);
                // Gets the identity value created by the insert above. This only works while the
                // same connection is still open.
                string idKontaktu = cmdIdentity.ExecuteScalar().ToString();

                // Adds one Odebira row for each given product id. An empty list stores a contact
                // with no products.
                foreach (int idTiskovina in idTiskoviny)
                {
                    SqlCeCommand cmdOdebira = new SqlCeCommand("Insert INTO ODEBIRA ([idKontakt], [idDruh]) VALUES (@idKontakt, @idTiskovina)",
                                                    connection.GetDBConnection(), transaction);
                    cmdOdebira.Parameters.Add("idKontakt", DBNullIfStringEmpty(idKontaktu));
                    cmdOdebira.Parameters.Add("idTiskovina", idTiskovina);
                    cmdOdebira.ExecuteNonQuery();

                }
                transaction.Commit();
            }
            catch (SqlCeException)
            {
                transaction.Rollback();
                throw;
            }
            finally
            {
                connection.Disconnect();
                transaction = null;
            }
        }

        /// <summary>
        /// Metoda uloží kontakt společně s seznamem tiskovin do DB"
        /// </summary>
        public void UpdatekontaktToDB(string email, string firma, string jmeno, string prijmeni, List<int> idTiskoviny, int id)
        {
            connection.Connect();
            SqlCeTransaction transaction = connection.BeginTransaction();

            try
            {
                SqlCeCommand cmd = new SqlCeCommand("UPDATE Kontakty SET [email]=@email, [firma]=@firma, [jmeno]=@jmeno, [prijmeni]=@prijmeni WHERE idKontakt = @id",
                                connection.GetDBConnection(), transaction);

                cmd.Parameters.Add("email", DBNullIfStringEmpty(email));
                cmd.Parameters.Add("firma", DBNullIfStringEmpty(firma));
                cmd.Parameters.Add("jmeno", DBNullIfStringEmpty(jmeno));
                cmd.Parameters.Add("prijmeni", DBNullIfStringEmpty(prijmeni));
                cmd.Parameters.Add("id", id);
                cmd.ExecuteNonQuery();
                //odstarnění starých vlastností
                SqlCeCommand cmdVlastnosti = new SqlCeCommand("DELETE FROM ODEBIRA WHERE [idKontakt]=@id", connection.GetDBConnection(), transaction);
                cmdVlastnosti.Parameters.Add("id", id);
                cmdVlastnosti.ExecuteNonQuery();
                //nahrání vlastností
                foreach (int idTiskovina in idTiskoviny)
                {
                    SqlCeCommand cmdOdebira = new SqlCeCommand("Insert INTO ODEBIRA ([idKontakt], [idDruh]) VALUES (@idKontakt, @idTiskovina)",
                                                    connection.GetDBConnection(), transaction);
                    cmdOdebira.Parameters.Add("idKontakt", id);
                    cmdOdebira.Parameters.Add("idTiskovina", idTiskovina);
                    cmdOdebira.ExecuteNonQuery();

                }
                transaction.Commit();
            }
            catch (SqlCeException)
            {
                transaction.Rollback();
                throw;
            }
            finally
            {
                connection.Disconnect();
                transaction = null;
            }
        }

        /// <summary>
        /// Metoda smaže kontakt i s odebiraní tiskovin"
        /// </summary>
        public void DleteKontaktFromDB(int id)
        {
            connection.Connect();
            SqlCeTransaction transaction = connection.BeginTransaction();
            try
            {
                // The contact's Odebira rows are removed before the contact itself, inside the
                // same transaction, so no row is left pointing at the deleted id.
                SqlCeCommand cmdVlastnosti = new SqlCeCommand("DELETE FROM ODEBIRA WHERE [idKontakt]=@id", connection.GetDBConnection(), transaction);
                cmdVlastnosti.Parameters.Add("id", id);
                cmdVlastnosti.ExecuteNonQuery();

                SqlCeCommand cmd = new SqlCeCommand("DELETE FROM KONTAKTY WHERE [idKontakt]=@id",
                            connection.GetDBConnection(), transaction);
                cmd.Parameters.Add("id", id);
                cmd.ExecuteNonQuery();

                transaction.Commit();
            }
            catch (SqlCeException)
            {
                transaction.Rollback();
                throw;
            }
            finally
            {
                connection.Disconnect();
                transaction = null;
            }
        }

        /// <summary>
        /// Turns null and "" into a database NULL, so an empty field is stored as NULL rather than
        /// as an empty string.
        /// </summary>
        private static object DBNullIfStringEmpty(string value)
        {
            return string.IsNullOrEmpty(value) ? (object)DBNull.Value : value;
        }

        /// <summary>
        /// Metoda vrací list kontaktů tak jak je do něj uložila metoda RefreshDataSet
        /// </summary>
        public List<Kontakt> GetKontakty()
        {
            List<Kontakt> kontakty = new List<Kontakt>();
            // Reads the cached table, so the list shows the state of the last RefreshDataSet and
            // not the current database.
            DataRow[] result = dataSet.Tables["Kontakty"].Select();
            for (int i = 0; i < result.Length; i++)
            {
                Kontakt kontakt = new Kontakt();
                kontakt.IdKontakt = int.Parse(result[i]["idKontakt"].ToString());
                kontakt.Email = result[i]["email"].ToString();
                // NULL columns become "" through ToString, and the check then leaves the property
                // at its default value.
                if (!String.IsNullOrEmpty(result[i]["jmeno"].ToString()))
                    kontakt.Jmeno = result[i]["jmeno"].ToString();
                if (!String.IsNullOrEmpty(result[i]["prijmeni"].ToString()))
                    kontakt.Prijmeni = result[i]["prijmeni"].ToString();
                if (!String.IsNullOrEmpty(result[i]["firma"].ToString()))
                    kontakt.Firma = result[i]["firma"].ToString();

                // Collects the product names of this contact from the cached join. There is one
                // name for each Odebira row.
                DataRow[] tiskoviny = dataSet.Tables["Odebira"].Select("idKontakt='" + kontakt.IdKontakt + "'");
                for (int a = 0; a < tiskoviny.Length; a++)
                {
                    kontakt.Odebira.Add(tiskoviny[a]["nazev"].ToString());
                }

                kontakty.Add(kontakt);
            }
            return kontakty;
        }

        /// <summary>
        /// Imports many contacts in one transaction. Any error rolls back the whole batch and goes
        /// on to the caller.
        /// </summary>
        public void InsertListKontaktToDB(List<Kontakt> kontakty)
        {
            // All contacts share one transaction, so the batch is stored completely or not at all.
            connection.Connect();
            SqlCeTransaction transaction = connection.BeginTransaction();

            try
            {
                foreach (Kontakt kontakt in kontakty)
                {
                    SqlCeCommand cmd = new SqlCeCommand("Insert INTO Kontakty ([email], [firma], [jmeno], [prijmeni]) Values (@email, @firma, @jmeno, @prijmeni)",
                                                    connection.GetDBConnection(), transaction);

                    cmd.Parameters.Add("email", DBNullIfStringEmpty(kontakt.Email));
                    cmd.Parameters.Add("firma", DBNullIfStringEmpty(kontakt.Firma));
                    cmd.Parameters.Add("jmeno", DBNullIfStringEmpty(kontakt.Jmeno));
                    cmd.Parameters.Add("prijmeni", DBNullIfStringEmpty(kontakt.Prijmeni));
                    cmd.ExecuteNonQuery();

                    //Select identity vloženého uživatele
                    SqlCeCommand cmdIdentity = new SqlCeCommand("SELECT @@IDENTITY", connection.GetDBConnection(), transaction);
                    // The identity is read again after each contact's insert, so that contact's
                    // product rows get its own new id.
                    string idKontaktu = cmdIdentity.ExecuteScalar().ToString();

                    foreach (string nazevTiskoviny in kontakt.Odebira)
                    {
                        // Looks up each product by its name. If the name is not found,
                        // ExecuteScalar returns null and the ToString call throws a
                        // NullReferenceException, which rolls back the whole batch.
                        SqlCeCommand cmdSelectId = new SqlCeCommand("SELECT idDruh FROM DruhTiskovin WHERE (nazev=@nazevTiskoviny)",
                                                        connection.GetDBConnection(), transaction);
                        SqlCeCommand cmdOdebira = new SqlCeCommand("Insert INTO ODEBIRA ([idKontakt], [idDruh]) VALUES (@idKontakt, @idTiskovina)",
                                                        connection.GetDBConnection(), transaction);
                        cmdSelectId.Parameters.Add("nazevTiskoviny", nazevTiskoviny);
                        cmdOdebira.Parameters.Add("idTiskovina", cmdSelectId.ExecuteScalar().ToString());

                        cmdOdebira.Parameters.Add("idKontakt", DBNullIfStringEmpty(idKontaktu));
                        cmdOdebira.ExecuteNonQuery();

                    }
                }
                transaction.Commit();
            }
            catch (Exception)
            {
                transaction.Rollback();
                throw;
            }
            finally
            {
                connection.Disconnect();
                transaction = null;
            }
        }        
    }
}
