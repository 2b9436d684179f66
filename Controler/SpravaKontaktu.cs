/*
 * Manages contact records for the rest of the program: it adds, edits and deletes them, moves them
 * in and out of XML and CSV files, and builds mail address lists. Every operation goes through the
 * one Model.Kontakty object held in modelKontakty. Each write calls RefreshDataSet on that object
 * afterwards, and the forms then read the grids back through RefreshDataSet here. Both imports
 * skip any contact whose e-mail already exists and list the skipped ones in the returned message.
 * They catch every exception and return it as text, whereas the exports let exceptions reach the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.VisualBasic.FileIO;
using midetec.Interface;
using midetec.Model;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace midetec.Controler
{
    //trida pro praci s kontakty 
    class SpravaKontaktu : ISpravaKontaktu
    {
        
        /// <summary>
        /// Shared by every method below; obtained from Model.Kontakty.GetInstanc rather than
        /// constructed here.
        /// </summary>
        Model.Kontakty modelKontakty = Model.Kontakty.GetInstanc();

        //metoda pro validaci emailu
        public bool IsValidEmail(string strIn)
        {
            // Accepts either a quoted local part or a dotted local part that starts and ends with
            // a letter or digit. The domain is either a bracketed four-number address or dotted
            // names ending in 2 to 6 letters. Regex.IsMatch throws on a null input.
            return Regex.IsMatch(strIn, @"^(?(\"")(\"".+?\""@)|(([0-9a-zA-Z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-zA-Z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,6}))$");
        }
        public bool IsExistEmail(string email)
        {
            return modelKontakty.IsExistEmail(email);
        }
        /// <summary>
        /// Publication names in Odebira are turned into ids one by one through SpravaTiskovin
        /// before the insert, so the model receives ids, not names.
        /// </summary>
        public void AddKontakt(Kontakt kontakt)
        {
            ISpravaTiskovin iTiskoviny = new SpravaTiskovin();
            List<int> idTiskovin = new List<int>();
            foreach (string s in kontakt.Odebira)
            {
                idTiskovin.Add(iTiskoviny.GetIdTiskoviny(s));
            }
            modelKontakty.InsertKontaktToDB(kontakt.Email,kontakt.Firma,kontakt.Jmeno,kontakt.Prijmeni,idTiskovin);
            modelKontakty.RefreshDataSet();
        }
        /// <summary>
        /// Same name-to-id mapping as AddKontakt; IdKontakt selects which stored contact the new
        /// values replace.
        /// </summary>
        public void UpdateKontakt(Kontakt kontakt)
        {
            ISpravaTiskovin iTiskoviny = new SpravaTiskovin();
            List<int> idTiskovin = new List<int>();
            foreach (string s in kontakt.Odebira)
            {
                idTiskovin.Add(iTiskoviny.GetIdTiskoviny(s));
            }
            modelKontakty.UpdatekontaktToDB(kontakt.Email, kontakt.Firma, kontakt.Jmeno, kontakt.Prijmeni, idTiskovin, kontakt.IdKontakt);
            modelKontakty.RefreshDataSet();
        }
        public void DeleteKontakt(int id)
        {
            modelKontakty.DleteKontaktFromDB(id);
            modelKontakty.RefreshDataSet();
        }
        /// <summary>
        /// Only reads the binding sources; the refresh itself is done after each write above.
        /// KontaktSeznamForm uses index 0 for contacts and index 1 for publications.
        /// </summary>
        public BindingSource[] RefreshDataSet()
        {
            
            return modelKontakty.GetBindingSource();
        }


        /// <summary>
        /// FileMode.Create overwrites an existing file, and exceptions are not caught here.
        /// </summary>
        public void SerealizaceXML(string nazevSouboru)
        {
            List<Kontakt> kontakty = modelKontakty.GetKontakty();
            XmlSerializer serializer = new XmlSerializer(typeof(List<Kontakt>));

            using (FileStream stream = new FileStream(nazevSouboru, FileMode.Create))
            {
                serializer.Serialize(stream, kontakty);
            }
        }
        public string DeserealizaceXML(string nazevSoboru)
        {
            string hlaska = "";
            try
            {
                List<Kontakt> kontakty = new List<Kontakt>();
                XmlSerializer serializer = new XmlSerializer(typeof(List<Kontakt>));

                // DTDs are refused and no external resource is resolved, so a file containing a
                // DTD throws and ends in the catch below.
                using (FileStream stream = new FileStream(nazevSoboru, FileMode.Open))
                using (XmlReader reader = XmlReader.Create(stream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                    kontakty = (List<Kontakt>)serializer.Deserialize(reader);
                
                for (int i = 0; i < kontakty.Count; i++)
                {
                    if (modelKontakty.IsExistEmail(kontakty[i].Email))
                    {
                        if (string.IsNullOrEmpty(hlaska))
                            hlaska = "Dané kontakty už aplikace obsahuje: \r\n";
                        hlaska = hlaska + kontakty[i].Email + "\r\n";
                        // After RemoveAt the next contact moves into index i, so i is stepped back
                        // to check it. For example, with [a, b] and a existing: a is removed, i
                        // goes to -1, then to 0, and b is checked.
                        kontakty.RemoveAt(i);
                        i--;
                    }
                }



                // Runs only after the whole file has been read and filtered, so an exception
                // earlier means nothing is inserted.
                modelKontakty.InsertListKontaktToDB(kontakty);
                modelKontakty.RefreshDataSet();
                return "Import proběhl úspěšně! \r\n" + hlaska;
            }
            catch (Exception er)
            {
                hlaska = "Kontakty nebyly iportovány, nastala chyba: "+er.ToString();
                return hlaska;
            }
        }

        //operace načtení a uložení do CSV formátu je provedena pomoci StreamWriteru a StreamReaderu
        //a je respektována struktura daná do CSV formatu
        public void ExportCSV(string nazevSouboru)
        {
            List<Kontakt> kontakty = modelKontakty.GetKontakty();
            // Encoding.Default is used here and in ImportCSV, so a file written by one is read
            // back by the other with the same encoding.
            using (StreamWriter sw = new StreamWriter(File.Open(nazevSouboru, FileMode.Create, FileAccess.Write), Encoding.Default))
            {
                foreach (Kontakt kontakt in kontakty)
                {

                    // Line layout is e-mail, first name, surname, firm, then one field per
                    // publication. Empty names and firm are written as "Neznámé", which ImportCSV
                    // turns back into an unset value. A field with a comma or a quote is written
                    // in quotes, so that ImportCSV reads it as one field.
                    string line = PoleCSV(kontakt.Email);
                    if (string.IsNullOrEmpty(kontakt.Jmeno))
                        line += ",Neznámé";
                    else line = line + "," + PoleCSV(kontakt.Jmeno);
                    if (string.IsNullOrEmpty(kontakt.Prijmeni))
                        line += ",Neznámé";
                    else line = line + "," + PoleCSV(kontakt.Prijmeni);
                    if (string.IsNullOrEmpty(kontakt.Firma))
                        line += ",Neznámé";
                    else line = line + "," + PoleCSV(kontakt.Firma);
                    foreach (string s in kontakt.Odebira)
                    {
                        line = line + "," + PoleCSV(s);
                    }
                    sw.WriteLine(line);
                }
            }

         }

        //pole s čárkou nebo uvozovkou se uzavře do uvozovek a uvozovky v něm se zdvojí
        private static string PoleCSV(string hodnota)
        {
            if (hodnota.IndexOfAny(new char[] { ',', '"' }) < 0)
                return hodnota;
            // Example: Firma "A" becomes "Firma ""A""". A null value throws here; the name and
            // firm calls are reached only when they are not empty.
            return "\"" + hodnota.Replace("\"", "\"\"") + "\"";
        }

        public string ImportCSV(string nazevSouboru)
        {
            string hlaska = "";
            try
            {
                List<Kontakt> kontakty = new List<Kontakt>();
                using (StreamReader sr = new StreamReader(File.OpenRead(nazevSouboru), Encoding.Default))
                {
                    while (!sr.EndOfStream)
                    {
                        // Each line is parsed on its own, so a quoted field cannot span lines.
                        string line = sr.ReadLine();
                        // A field in quotes may hold commas, as ExportCSV writes it.
                        using TextFieldParser parser = new TextFieldParser(new StringReader(line)) { HasFieldsEnclosedInQuotes = true, TrimWhiteSpace = false };
                        parser.SetDelimiters(",");
                        string[] values = parser.ReadFields();
                        Kontakt kontakt = new Kontakt();
                        // A line with fewer than four fields throws IndexOutOfRangeException. The
                        // catch then reports the whole import as failed, and no contact from the
                        // file is inserted.
                        kontakt.Email = values[0];
                        if (values[1]!="Neznámé")
                            kontakt.Jmeno = values[1];
                        if (values[2]!="Neznámé")
                            kontakt.Prijmeni = values[2];
                        if (values[3]!="Neznámé")
                            kontakt.Firma = values[3];
                        // Fields from index 4 on are publication names, the order written by
                        // ExportCSV.
                        for (int i = 4; i < values.Length; i++)
                        {
                            kontakt.Odebira.Add(values[i]);
                        }
                        //prida pouze takových kontaktu, které už v aplikaci neexistuji
                        //pokud existuji - aplikace vrati hlášení o těchto kontaktech
                        if (!modelKontakty.IsExistEmail(kontakt.Email))
                            kontakty.Add(kontakt);
                        else
                        {
                            if (string.IsNullOrEmpty(hlaska))
                                hlaska = "Dané kontakty už aplikace obsahuje: \r\n";
                            hlaska = hlaska + kontakt.Email+"\r\n";
                        }
                    }
                }
                modelKontakty.InsertListKontaktToDB(kontakty);
                modelKontakty.RefreshDataSet();
                return "Import proběhl úspěšně! \r\n" + hlaska;
            }
            catch (Exception er)
            {
                hlaska = "Kontakty nebyly iportovány, nastala chyba: "+er.ToString();
                return hlaska;
            }
        }


        /// <summary>
        /// Selects contacts whose Odebira holds a name exactly equal to nazev. The display name is
        /// firm, first name and surname joined by spaces, with a null part giving an empty piece.
        /// The MailAddress constructor throws on an e-mail it cannot parse.
        /// </summary>
        public List<MailAddress> GetEmailAdress(string nazev)
        {
            List<MailAddress> adresy = new List<MailAddress>();
            List<Kontakt> kontakty = modelKontakty.GetKontakty();
            foreach (Kontakt k in kontakty)
            {
                foreach (string c in k.Odebira)
                {
                    if (c==nazev)
                        adresy.Add(new MailAddress(k.Email,k.Firma+" "+k.Jmeno+" "+k.Prijmeni));
                }
            }
            return adresy;


        }

    }
}
