/*
 * Gives the rest of the program a single entry point for the stored settings by passing calls on
 * to the shared NastaveniDB instance, and it also checks that the e-mail sending settings are
 * complete.
 */
using System;
using midetec.Model;
using midetec.Interface;
using midetec.View;

namespace midetec.Controler
{
    class SpravaNastaveni : ISpravaNastaveni
    {
        NastaveniDB nastaveniDB = NastaveniDB.GetInstanc();

        public Nastaveni GetNastveni()
        {           
            return nastaveniDB.GetNastaveni();
        }

        public void SaveSetings(Nastaveni nastaveni)
        {
            nastaveniDB.UpdateToDB(nastaveni);
        }

        /// <summary>
        /// Checks the cached settings object, not a fresh database read, and joins one line per
        /// missing value. An empty result means every check passed. For example, with no SMTP and
        /// no port set, two lines come back. The login name and password are only required when
        /// Prihlasovani is true.
        /// </summary>
        public string ValidNastaveniEmail()
        {
            string chybovaHlaska = "";
            Nastaveni nastaveni = nastaveniDB.GetNastaveni();
            if (String.IsNullOrEmpty(nastaveni.SMTP))
                chybovaHlaska += "Neni nastaven SMTP server \r\n";
            if (String.IsNullOrEmpty(nastaveni.Port))
                chybovaHlaska += "Neni nastaven Port \r\n";
            if (nastaveni.Prihlasovani)
            {
                if (String.IsNullOrEmpty(nastaveni.PrihlaseniJmeno))
                    chybovaHlaska += "Neni nastveno přihlašovací jméno \r\n";
                if (String.IsNullOrEmpty(nastaveni.PrihlaseniHeslo))
                    chybovaHlaska += "Neni nastveno přihlašovací heslo \r\n";
            }

            if (String.IsNullOrEmpty(nastaveni.EmailOdesilatel))
                chybovaHlaska += "Neni nastven email odesilatele \r\n";
            if (String.IsNullOrEmpty(nastaveni.NazevOdesilatel))
                chybovaHlaska += "Neni nastveno jméno uživatele \r\n";
            return chybovaHlaska;
        }

        public bool isAntialiasing()
        {
            return nastaveniDB.isAntialiasing();
        }
    }
}
