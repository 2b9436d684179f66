using System;
using System.Windows.Forms;
using midetec.Controler;
using midetec.Interface;
using Facebook;
using System.ComponentModel;

namespace midetec.View
{
    ///<summary>
    /// Trida pro ukládání url adres do prohlížeče
    /// </summary>
    public partial class ProhlizecFacebookForm : Form
    {
        /// <summary>
        /// Url adress pro přihlášení přes aplikaci
        /// </summary>
        /// <param name="loginUrl ">
        /// Přiděluje adresu pro přihlášení na facebook
        /// </param>
        /// 
        /// <returns>
        /// Metoda poskytne zpět loginUrl adresu
        /// </returns>
        /// 
        /// <example>
        /// loginUrl = ipublikovani.FacebookGenerateLoginUrl();
        /// </example>
        private readonly Uri loginUrl;

        /// <summary>
        /// Vrací výslekd z metody FacebookOAuthResult
        /// </summary>
        /// 
        /// <param name="FacebookOAuthResult ">
        /// Metoda která ověří zda je uživatel přihlášen
        /// </param>
        /// 
        /// <returns>
        /// Metoda poskytne zpět hodnotu o přihlášení
        /// </returns>
        public FacebookOAuthResult FacebookOAuthResult { get; private set; }


        private IContainer components = null;

        /// <summary>
        /// Inicializace
        /// </summary>
        /// 
        /// <param name="ipublikovani ">
        /// obsahuje všechny metody pro publikování
        /// </param>
        private ISpravaPublikovani ipublikovani = new SpravaPublikovani();

        /// <summary>
        /// Inicializace
        /// </summary>
        /// 
        /// <param name="fb ">
        /// FacebookClient pro přihlášení
        /// </param>
        Facebook.FacebookClient fb = new Facebook.FacebookClient();

        /// <summary>
        /// Konstruktor propojující přihlášení
        /// </summary>
        /// <returns>
        /// metoda není nutné vracet hodnotu
        /// </returns>
        /// <example>
        /// InitializeComponent();
        /// loginUrl = ipublikovani.FacebookGenerateLoginUrl();
        /// </example>
        public ProhlizecFacebookForm()
        {
            // The controls must exist before the Load handler navigates the browser.
            InitializeComponent();
            // The login address is built once when the form is created and is reused by the Load
            // handler.
            loginUrl = ipublikovani.FacebookGenerateLoginUrl();
        }

        /// <summary>
        /// Metoda se která ověří zda je uživatel přihlášen
        /// </summary>
        /// 
        /// <param name="sender">
        /// Objekt ktorý iniciuje událost
        /// </param>
        /// 
        /// <param name="e">
        /// Argumenty udáaelosti
        /// </param>
        /// 
        /// <returns>
        /// Pokud je uživatel přihlášen nastaví DialogResult na OK, jinak na No.
        /// </returns>
        private void webBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            // This runs for every page the browser reaches, but only a recognised OAuth callback
            // address ends the dialog.
            FacebookOAuthResult oauthResult;
            if (fb.TryParseOAuthCallbackUrl(e.Url, out oauthResult))
            {
                FacebookOAuthResult = oauthResult;
                // Setting DialogResult closes a form shown modally. A failed or refused login
                // closes it with No instead of OK.
                DialogResult = FacebookOAuthResult.IsSuccess ? DialogResult.OK : DialogResult.No;
            }
            else
            {
                // Any other page clears the result, so a caller reads null unless the last page
                // was the callback.
                FacebookOAuthResult = null;
            }
        }

        /// <summary>
        /// Metoda naviguje na přihlašovací adresu
        /// </summary>
        /// 
        /// <param name="sender">
        /// Objekt který vyvolal událost
        /// </param>
        /// 
        /// <param name="e">
        /// Argumenty události
        /// </param>
        private void ProhlizecFacebookForm_Load(object sender, EventArgs e)
        {
            // Navigating on Load rather than in the constructor means the browser control already
            // belongs to a form.
            webBrowser.Navigate(loginUrl.AbsoluteUri);
        }
    }
}
