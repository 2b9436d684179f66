using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using System.IO;
using Facebook;
using TweetSharp;
using midetec.Interface;
using PdfSharp;
using PdfSharp.Pdf;

namespace midetec.Controler
{
    class SpravaPublikovani : ISpravaPublikovani
    {
        private ISpravaNastaveni inastaveni = new SpravaNastaveni();

        #region Email
        public void OdesliEmail(string predmet, string textEmailu, string NazevPrilohy, String typTiskoviny, MemoryStream stream)
        {
            try
            {
                //nastavi novy email

                if (string.IsNullOrEmpty(inastaveni.ValidNastaveniEmail()))
                {
                    //kontrola pokud je nastaveni ok

                    Model.Nastaveni ModelNastaveni = inastaveni.GetNastveni();

                    ISpravaKontaktu ikontakt = new SpravaKontaktu();

                    //adresa odesilatele

                    MailAddress maOdesilatel = new MailAddress(ModelNastaveni.EmailOdesilatel, ModelNastaveni.NazevOdesilatel);

                    using MailMessage msg = new MailMessage();
                    msg.From = maOdesilatel;

                    // The recipients are chosen by material type. If the list is empty, msg.To
                    // stays empty and Send fails with an exception instead of sending nothing.
                    List<MailAddress> maPrijemci = ikontakt.GetEmailAdress(typTiskoviny);

                    foreach (MailAddress item in maPrijemci)
                    {
                        //Email prijemci

                        msg.To.Add(item);
                    }

                    msg.Subject = predmet;

                    msg.Body = textEmailu;

                    // Rewind the stream, since the caller may have written the PDF into it and
                    // left the position at the end. Without this, Attachment would read from the
                    // current position and send an empty or cut-off file.
                    stream.Position = 0;

                    Attachment atc = new Attachment( stream , NazevPrilohy, "application/pdf"); //Vytvoří newattachment object a naplni jej streamem a predpkada ze je ve formatu pdf

                 
                    atc.ContentType.MediaType = "application/pdf";

                    msg.Attachments.Add(atc);


                    using SmtpClient SMTP = new SmtpClient();

                    //nastaveni podle nastaveni emailu
                    SMTP.Host = ModelNastaveni.SMTP;
                    // Port is kept as text in the settings. A non-numeric value throws
                    // FormatException here, which is not an SmtpException, so the general catch
                    // rethrows it to the caller.
                    SMTP.Port = int.Parse(ModelNastaveni.Port);
                    SMTP.EnableSsl = ModelNastaveni.SSL;
                    SMTP.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                    SMTP.Credentials = new System.Net.NetworkCredential(ModelNastaveni.PrihlaseniJmeno, ModelNastaveni.PrihlaseniHeslo);
                    // The timeout is 20000 ms, or 20 s, for the synchronous Send, which blocks the
                    // calling thread until the server answers or the time runs out.
                    SMTP.Timeout = 20000;


                    SMTP.Send(msg);

                }
                else
                {
                    
                    View.Hlaska.HlaskaInformation("Email nelze odeslat: \r\n" + inastaveni.ValidNastaveniEmail());
                }
            }
            catch (SmtpException ex)
            {
                View.Hlaska.HlaskaError("E-mail se nepodařilo odeslat, chyba: " + ex.Message);
               
            }
            catch (Exception ex)
            {
                throw;
            }

        }
        #endregion

        #region Facebook


        private const string appId = "YOUR_FACEBOOK_APP_ID"; 
        private const string extendedPermissions = "user_about_me,publish_stream";

        private FacebookClient fb = new FacebookClient();//vytvoreni externiho FB cliepnta

        public Uri FacebookGenerateLoginUrl()
        {
            dynamic parameters = new System.Dynamic.ExpandoObject();
            parameters.client_id = appId;
            parameters.redirect_uri = "https://www.facebook.com/connect/login_success.html";
            parameters.response_type = "token";
            parameters.display = "popup";

            // add the 'scope' parameter only if we have extendedPermissions.
            if (!string.IsNullOrWhiteSpace(extendedPermissions))
                parameters.scope = extendedPermissions;

            // generate the login url
            return fb.GetLoginUrl(parameters);
        }

        /// <summary>
        /// The token is kept twice: AccessToken is the field FacebookPost checks, and
        /// fb.AccessToken is what the client sends with each request.
        /// </summary>
        public void FacebookSetAccessToken(string token)
        {
            AccessToken = token;
            fb.AccessToken = token;
        }

        public void FacebookPost(String titulek, String zprava) //slouzi pro odeslani zpravy na facebook zatil jen titulek a text dalsi jako odkaz, obrazek, nazev popis se nepouzivaji
        {
            // Only FacebookPost checks for sign-in first. The image methods post straight away and
            // report any failure through the catch.
            if (!string.IsNullOrEmpty( AccessToken)) //pokud je nastaveni access toke facebokoo
            {
                dynamic post = new System.Dynamic.ExpandoObject();

                post.message = zprava;  //zprava
                post.title = titulek;   //titulek

                fb.Post("me/feed", post);    //odesilani na sociální sit pokud komunikuje s mou FB instanci která je na adrese me
            }
            else
            {
                View.Hlaska.HlaskaInformation("Zpráva nelze odeslat");//pokud zpravu nelze odeslat 
            }
        }

        /// <summary>
        /// Returns true once the post call finishes without throwing. On any exception the user
        /// sees a message and the method returns false.
        /// </summary>
        public Boolean FacebookPostImage(string zprava, string ImagePath) //posle obrazek dle zadane cesty
        {
            try
            {
                // The file is opened for reading, and a missing or locked path throws into the
                // catch below. The stream is closed when the method ends.
                using FileStream fileStream = File.OpenRead(ImagePath); //otevre se fileStream

                fb.Post("/me/photos",
                            new
                            {
                                message = zprava,
                                source = new FacebookMediaStream
                                {
                                    ContentType = "image/jpg",
                                    FileName = Path.GetFileName(ImagePath)
                                }.SetValue(fileStream)
                            });

                return true;

            }
            catch (Exception ex)
            {
                View.Hlaska.HlaskaInformation("Zpráva nelze odeslat, chyba: " + ex.Message);
                return false;
            }

        }


        /// <summary>
        /// pošle na facebook zprávu s obrazkem
        /// </summary>
        /// <param name="zprava">zprava co zobrazí k obrazku</param>
        /// <param name="nazevImg">nazev obrazku</param>
        /// <param name="imgStream">streamu obrzku</param>
        public Boolean FacebookPostImage(string zprava,String nazevImg, Stream imgStream)
        {
            try
            {
                // Rewind for the same reason as the e-mail attachment, so the whole image is
                // uploaded even if the caller has just written it.
                imgStream.Position = 0; // setneme stream na 0

                fb.Post("/me/photos",
                     new
                     {
                         message = zprava,
                         source = new FacebookMediaStream
                         {
                             ContentType = "image/jpeg",
                             FileName = nazevImg
                         }.SetValue(imgStream)
                     });


                return true;

            }
            catch (Exception ex)
            {
                View.Hlaska.HlaskaInformation("Zpráva nelze odeslat, chyba: " + ex.Message);
                return false;
            }

        }


        #endregion  


        #region Twitter

        private const string consumerKey = "YOUR_TWITTER_CONSUMER_KEY";
        private const string ConsumerSecret = "YOUR_TWITTER_CONSUMER_SECRET";
        private string AccessToken;
        private TwitterClientInfo twitterClientInfo = new TwitterClientInfo();
        private TwitterService twitterService;// other api calls occur off this context object
        private OAuthRequestToken requestToken;
        private Boolean userAuthenticated = false;

        /// <summary>
        /// The Twitter service is built once with the consumer credentials. The user's access token
        /// is added later by AuthenticateWith.
        /// </summary>
        public SpravaPublikovani()
        {
            twitterClientInfo.ConsumerKey = consumerKey;
            twitterClientInfo.ConsumerSecret = ConsumerSecret;
            twitterService = new TwitterService(twitterClientInfo);
        }



        public Uri TwitterGetUri()
        {
            // The request token is stored because TwitterExchangeRequestTokenForAnAccesToken needs
            // this same token together with the PIN. Call this method first.
            requestToken = twitterService.GetRequestToken(); //pozadame do API twitteru o token
            return twitterService.GetAuthorizationUri(requestToken); //a vratime adresu WEB na autorizaci
        }

        public void TwitterExchangeRequestTokenForAnAccesToken(string pin)
        {
            // Calling this before TwitterGetUri passes a null request token.
            OAuthAccessToken access = twitterService.GetAccessToken(requestToken, pin);

            if (access.Token != "?")
            {
                twitterService.AuthenticateWith(access.Token, access.TokenSecret);
                // This flag is the only sign-in state that TwitterPostMessage and TwitterLogedIn
                // check.
                userAuthenticated = true;
            }
            else
            {
                View.Hlaska.HlaskaInformation("Aplikace nebyla autorizována!");
            }



        }

        /// <summary>
        /// Unlike TwitterPostMessage, this method does not check userAuthenticated. Every failure,
        /// including not being signed in, returns false with no message.
        /// </summary>
        public bool TwitterPostImageMessage(string message, string nazevImg, Stream imageStream)
        {
            try
            {
                imageStream.Position = 0;//posunu stream na nulu
                SendTweetWithMediaOptions options = new SendTweetWithMediaOptions();
                options.Status = message;
                // The dictionary key is sent as the image file name, and the value is the stream
                // to upload.
                options.Images = new Dictionary<string, Stream> { { nazevImg,  imageStream} }; //poslu nazev a ramku

                twitterService.SendTweetWithMedia(options);

                return true;
            }
            catch
            {

                return false;
            }



        }

        public void TwitterPostMessage(string message)
        {
            // When the user is not signed in, the tweet is skipped silently with no message.
            if (userAuthenticated)
            {
                SendTweetOptions options = new SendTweetOptions();
                options.Status = message;
                twitterService.SendTweet(options);
            }
        }

        public Boolean TwitterLogedIn()
        {
            return userAuthenticated;
        }

        #endregion

    }
}
