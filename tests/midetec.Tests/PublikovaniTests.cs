/*
 * Drives the publishing menu items from start to finish. Each test opens a page through
 * StranaTests.NovaStrana, registers answers for the modal dialogs before clicking the item that
 * opens them, and then checks what arrived outside the program. Facebook and Twitter posts land as
 * text and image files in Prostredi.Prispevky and are read back by Prispevky and JeJpeg; e-mail
 * lands as files under Prostredi.Posta. Login finishes without a browser, either by following the
 * login address with redirects off or by reading the PIN from the authorization page. All UI work
 * runs inside Ui.Spust, which rethrows a failed answer so it fails the test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using midetec.Controler;
using midetec.Interface;
using midetec.Model;
using midetec.View;
using Xunit;

namespace midetec.Tests
{
    /// <summary>
    /// Publishing by e-mail (local SMTP server), on Facebook and on Twitter (the stand-in server).
    /// </summary>
    [Collection("Program")]
    public class PublikovaniTests
    {
        /// <summary>
        /// Redirects are turned off so a redirect arrives as the response itself and Presmerovani
        /// can read its Location header; a status in the error range makes GetResponse throw a
        /// WebException instead.
        /// </summary>
        private static HttpWebResponse Otevri(Uri adresa)
        {
            HttpWebRequest pozadavek = (HttpWebRequest)WebRequest.Create(adresa);
            pozadavek.AllowAutoRedirect = false;
            return (HttpWebResponse)pozadavek.GetResponse();
        }

        /// <summary>
        /// The address the login dialog redirects to, as the browser would reach it.
        /// </summary>
        private static Uri Presmerovani(Uri prihlaseni)
        {
            using (HttpWebResponse odpoved = Otevri(prihlaseni))
                return new Uri(odpoved.Headers["Location"]);
        }

        private static string Pin(Uri autorizace)
        {
            // The PIN is the run of digits inside the element with id "pin"; when the page has
            // none, Groups[1].Value is an empty string and that empty PIN is what gets submitted.
            using (HttpWebResponse odpoved = Otevri(autorizace))
            using (StreamReader sr = new StreamReader(odpoved.GetResponseStream()))
                return Regex.Match(sr.ReadToEnd(), "id=\"pin\">(\\d+)<").Groups[1].Value;
        }

        /// <summary>
        /// Each post is a file named "&lt;prefix&gt;-&lt;service&gt;.txt"; the tests use
        /// Assert.Contains on this array, so a post counts only if a file's whole text equals the
        /// message.
        /// </summary>
        private static string[] Prispevky(string sluzba)
        {
            return Directory.GetFiles(Prostredi.Prispevky, "*-" + sluzba + ".txt").Select(File.ReadAllText).ToArray();
        }

        /// <summary>
        /// Compares the first two bytes of the image stored under the name typed into PostForm with
        /// the expected pair, showing that the page reached the server as a JPEG and not as any
        /// bytes.
        /// </summary>
        private static void JeJpeg(string nazev)
        {
            byte[] data = File.ReadAllBytes(Path.Combine(Prostredi.Prispevky, nazev));
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, data.Take(2).ToArray());
        }

        /// <summary>
        /// Fills the post dialog and sets DialogResult to OK, which closes the modal form and lets
        /// the publishing call go on.
        /// </summary>
        private static void Prispevek(PostForm d, string zprava, string obrazek)
        {
            Ui.Pole<TextBox>(d, "zpravaTextBox").Text = zprava;
            Ui.Pole<TextBox>(d, "nazevImgTextBox").Text = obrazek;
            d.DialogResult = DialogResult.OK;
        }

        [Fact]
        public void EmailJdeOdberatelumDruhuSPdf()
        {
            Ui.Spust(() =>
            {
                Okno okno = StranaTests.NovaStrana();
                StranaTests.Nakresli(okno, "elipsa", 10, 10, 200, 100);
                // Points the program's SMTP settings at the local server Prostredi started on port
                // 2525.
                Ui.Pole<ISpravaNastaveni>(okno, "inastaveni").SaveSetings(new Nastaveni { SMTP = "127.0.0.1", Port = "2525", EmailOdesilatel = "publikace@midetec.cz", NazevOdesilatel = "Midetec" });
                ISpravaKontaktu kontakty = Ui.Pole<ISpravaKontaktu>(okno, "ikontakt");
                // The two contacts subscribe to different kinds; a new page is of the first kind,
                // "Leták", so only the first contact should receive the message.
                kontakty.AddKontakt(new Kontakt { Email = "odberatel.letaku@firma.cz", Firma = "Firma", Odebira = new List<string> { "Leták" } });
                kontakty.AddKontakt(new Kontakt { Email = "odberatel.katalogu@firma.cz", Firma = "Firma", Odebira = new List<string> { "Katalog" } });
                // The answer is registered before the click because the menu item blocks in the
                // modal EmailForm until the answer's timer fires.
                Ui.Odpovez<EmailForm>(d =>
                {
                    Ui.Pole<TextBox>(d, "predmetTextBox").Text = "Letak na unor";
                    Ui.Pole<TextBox>(d, "textTextBox").Text = "Posilame novy letak.";
                    Ui.Pole<TextBox>(d, "prilohaTextBox").Text = "letak.pdf";
                    d.DialogResult = DialogResult.OK;
                });
                okno.Klik("emailToolStripMenuItem");
            });
            string zprava = null;
            // Delivery is polled for up to 50 rounds of 100 ms, about five seconds; the Mailbox
            // handler files each message under the "new" folder.
            for (int i = 0; i < 50 && zprava == null; i++, Thread.Sleep(100))
                zprava = Directory.GetFiles(Path.Combine(Prostredi.Posta, "new")).Select(File.ReadAllText).FirstOrDefault(z => z.Contains("Letak na unor"));
            Assert.NotNull(zprava);
            Assert.Contains("odberatel.letaku@firma.cz", zprava);
            Assert.DoesNotContain("odberatel.katalogu@firma.cz", zprava);
            Assert.Contains("application/pdf", zprava);
            Assert.Contains("letak.pdf", zprava);
            // "%PDF" in base64.
            Assert.Contains("JVBERi", zprava);
        }

        [Fact]
        public void FacebookPrihlaseniAObrazekStrany()
        {
            Ui.Spust(() =>
            {
                Okno okno = StranaTests.NovaStrana();
                Ui.Odpovez<ProhlizecFacebookForm>(d =>
                {
                    // Instead of showing a page, the handler is given the address the login URL
                    // redirects to, as the browser would report it after navigating; the assert
                    // inside the answer fails the test through Ui.Spust.
                    Ui.Volej(d, "webBrowser_Navigated", d, new WebBrowserNavigatedEventArgs(Presmerovani(Ui.Pole<Uri>(d, "loginUrl"))));
                    Assert.True(d.FacebookOAuthResult.IsSuccess);
                });
                Ui.Odpovez<PostForm>(d => Prispevek(d, "Nová brožura", "brozura-facebook.jpg"));
                okno.Klik("facebookToolStripMenuItem");
                // Signed in for the rest of the run: the next post asks for no login.
                Ui.Odpovez<PostForm>(d => Prispevek(d, "Druhý příspěvek", "druhy-facebook.jpg"));
                okno.Klik("facebookToolStripMenuItem");
            });
            JeJpeg("brozura-facebook.jpg");
            JeJpeg("druhy-facebook.jpg");
            Assert.Contains("Nová brožura", Prispevky("facebook"));
        }

        [Fact]
        public void TwitterPinAObrazekStrany()
        {
            Ui.Spust(() =>
            {
                Okno okno = StranaTests.NovaStrana();
                Ui.Odpovez<ProhlizecTwitterForm>(d =>
                {
                    // The PIN is read straight from the authorization page the dialog would show
                    // and typed into its box.
                    Ui.Pole<TextBox>(d, "pinTextBox").Text = Pin(Ui.Pole<Uri>(d, "authUrl"));
                    d.DialogResult = DialogResult.OK;
                });
                Ui.Odpovez<PostForm>(d => Prispevek(d, "Katalog je venku", "katalog-twitter.jpg"));
                okno.Klik("twitterToolStripMenuItem");
                // After the dialog closes, the window's own publishing object is still logged in.
                Assert.True(Ui.Pole<ISpravaPublikovani>(okno, "ipublikovani").TwitterLogedIn());
            });
            JeJpeg("katalog-twitter.jpg");
            Assert.Contains("Katalog je venku", Prispevky("twitter"));
        }

        [Fact]
        public void OstatniVolaniPublikovani()
        {
            string obrazek = Path.Combine(Prostredi.Slozka, "fotka.jpg");
            using (Bitmap b = new Bitmap(10, 10))
                b.Save(obrazek, System.Drawing.Imaging.ImageFormat.Jpeg);
            Ui.Spust(() =>
            {
                ISpravaPublikovani publikovani = new SpravaPublikovani();
                // Counted first so the later check can prove that the calls made without a token
                // added no file.
                int pocet = Prispevky("facebook").Length;
                // Without a token nothing is posted, and the user is told.
                Ui.OdpovezHlasce(DialogResult.OK);
                publikovani.FacebookPost("Titulek", "Bez přihlášení");
                Ui.OdpovezHlasce(DialogResult.OK);
                Assert.False(publikovani.FacebookPostImage("Bez přihlášení", obrazek));
                Assert.Equal(pocet, Prispevky("facebook").Length);

                // The browser form is never shown; only its navigation handler is called, to
                // obtain an access token that is then handed to this separate SpravaPublikovani.
                ProhlizecFacebookForm prohlizec = new ProhlizecFacebookForm();
                Ui.Volej(prohlizec, "webBrowser_Navigated", prohlizec, new WebBrowserNavigatedEventArgs(Presmerovani(publikovani.FacebookGenerateLoginUrl())));
                publikovani.FacebookSetAccessToken(prohlizec.FacebookOAuthResult.AccessToken);
                publikovani.FacebookPost("Titulek", "Jen text na Facebook");
                Assert.True(publikovani.FacebookPostImage("Fotka ze souboru", obrazek));

                // Not signed in: the image tweet fails; a wrong PIN leaves the user signed out.
                Assert.False(publikovani.TwitterPostImageMessage("Bez přihlášení", "x.jpg", new MemoryStream(new byte[] { 1 })));
                // The authorization address is fetched once, and the same one yields the PIN after
                // the wrong attempt, so the test relies on a failed exchange leaving that request
                // usable.
                Uri autorizace = publikovani.TwitterGetUri();
                Ui.OdpovezHlasce(DialogResult.OK);
                publikovani.TwitterExchangeRequestTokenForAnAccesToken("0");
                Assert.False(publikovani.TwitterLogedIn());
                publikovani.TwitterExchangeRequestTokenForAnAccesToken(Pin(autorizace));
                Assert.True(publikovani.TwitterLogedIn());
                publikovani.TwitterPostMessage("Jen text na Twitter");
            });
            Assert.Contains("Jen text na Facebook", Prispevky("facebook"));
            Assert.Contains("Fotka ze souboru", Prispevky("facebook"));
            // An uploaded image keeps the file name it was sent from.
            Assert.True(File.Exists(Path.Combine(Prostredi.Prispevky, "fotka.jpg")));
            Assert.Contains("Jen text na Twitter", Prispevky("twitter"));
        }
    }
}
