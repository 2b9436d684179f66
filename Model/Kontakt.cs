/*
 * Holds one contact as plain fields behind read/write properties, including the list of strings in
 * Odebira; IdKontakt is left out of XML serialization.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace midetec.Model
{
    public class Kontakt
    {
        int idKontakt;
        String email;
        String firma;
        String jmeno;
        String prijmeni;
        List<String> odebira;

        /// <summary>
        /// Not written to XML, so after deserializing, the id keeps its default of 0.
        /// </summary>
        [XmlIgnore]
        public int IdKontakt
        {
            get { return idKontakt; }
            set { idKontakt = value; }
        }

        public String Email
        {
            get { return email; }
            set { email = value; }
        }

        public String Firma
        {
            get { return firma; }
            set { firma = value; }
        }

        public String Jmeno
        {
            get { return jmeno; }
            set { jmeno = value; }
        }

        public String Prijmeni
        {
            get { return prijmeni; }
            set { prijmeni = value; }
        }

        public List<String> Odebira
        {
            get { return odebira; }
            set { odebira = value; }
        }

        /// <summary>
        /// Odebira starts as an empty list, so callers can add to it without a null check.
        /// </summary>
        public Kontakt()
        {
            this.Odebira = new List<string>();
        }

    }

}
