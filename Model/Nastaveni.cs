/*
 * Holds the mail-sending settings (SMTP server, port, SSL and login flags, login name and
 * password, sender address and display name) plus an antialiasing switch, as fields behind get/set
 * properties. No setter checks or converts its value, so nulls, empty strings and any port text
 * are stored exactly as given. Any code that reads these values has to validate them itself.
 */
namespace midetec.Model
{
    class Nastaveni
    {
        private string smtp;
        /// <summary>
        /// The port is kept as text; nothing here parses it or checks its range.
        /// </summary>
        private string port;
        private bool ssl;
        private bool prihlasovani;
        private string prihlaseniJmeno;
        private string prihlaseniHeslo;
        private string emailOdesilatel;
        private string nazevOdesilatel;
        /// <summary>
        /// Like the other bool fields this starts as false, and the string fields start as null,
        /// until something assigns them.
        /// </summary>
        private bool antialiasing;

        /// <summary>
        /// The properties pass values straight through with no change notification, so a reader
        /// sees a new value only when it reads the property again.
        /// </summary>
        public string SMTP 
        {
            get 
            {
                return smtp;
            }
            set
            {
                smtp = value;
            }
        }
        public string Port
        {
            get
            {
                return port;
            }
            set
            {
                port = value;
            }
        }
        public bool SSL
        {
            get
            {
                return ssl;
            }
            set
            {
                ssl = value;
            }
        }
        public bool Prihlasovani
        {
            get
            {
                return prihlasovani;
            }
            set
            {
                prihlasovani = value;
            }
        }
        public string PrihlaseniJmeno
        {
            get
            {
                return prihlaseniJmeno;
            }
            set
            {
                prihlaseniJmeno = value;
            }
        }
        public string PrihlaseniHeslo
        {
            get
            {
                return prihlaseniHeslo;
            }
            set
            {
                prihlaseniHeslo = value;
            }
        }
        public string EmailOdesilatel
        {
            get
            {
                return emailOdesilatel;
            }
            set
            {
                emailOdesilatel = value;
            }
        }
        public string NazevOdesilatel
        {
            get
            {
                return nazevOdesilatel;
            }
            set
            {
                nazevOdesilatel = value;
            }
        }
        public bool Antialiasing
        {
            get
            {
                return antialiasing;
            }
            set
            {
                antialiasing = value;
            }
        }
    }
}
