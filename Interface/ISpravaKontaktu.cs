/*
 * Declares contact operations: email checks, add, update and delete by id, XML and CSV file
 * exchange, and mail address lookup by name.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Windows.Forms;
using midetec.Model;

namespace midetec.Interface
{
    interface ISpravaKontaktu
    {
        bool IsValidEmail(string strIn);
        bool IsExistEmail(string email);
        void AddKontakt(Kontakt kontakt);
        BindingSource[] RefreshDataSet();
        void UpdateKontakt(Kontakt kontakt);
        void DeleteKontakt(int id);

        void SerealizaceXML(string nazevSouboru);
        /// <summary>
        /// The reading methods, DeserealizaceXML and ImportCSV, return a string, unlike their
        /// writing counterparts.
        /// </summary>
        string DeserealizaceXML(String nazevSoboru);

        void ExportCSV(string nazevSouboru);
        string ImportCSV(string nazevSouboru);

        List<MailAddress> GetEmailAdress(string nazev);
    }
}
