// Replacement of TweetSharp, which is not served: an OAuth 1.0a client with only the members that
// midetec calls. Every request is signed with HMAC-SHA1 from the consumer secret and the token
// secret. Where the API is is the program's setting (appSettings TwitterApiUrl).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web.Script.Serialization;
using midetec.Stubs;

namespace TweetSharp
{
    public class TwitterClientInfo
    {
        public string ConsumerKey { get; set; }
        public string ConsumerSecret { get; set; }
    }

    public class OAuthRequestToken
    {
        public string Token { get; set; }
        public string TokenSecret { get; set; }
    }

    public class OAuthAccessToken
    {
        public string Token { get; set; }
        public string TokenSecret { get; set; }
    }

    public class SendTweetOptions
    {
        public string Status { get; set; }
    }

    public class SendTweetWithMediaOptions
    {
        public string Status { get; set; }
        public IDictionary<string, Stream> Images { get; set; }
    }

    public class TwitterStatus
    {
        public long Id { get; set; }
        public string Text { get; set; }
    }

    public class TwitterService
    {
        private readonly TwitterClientInfo klient;
        private string token;
        private string tokenSecret;

        public TwitterService(TwitterClientInfo info)
        {
            klient = info;
        }

        private static string Api
        {
            get { return HttpPozadavek.Adresa("TwitterApiUrl", "https://api.twitter.com/").TrimEnd('/') + "/"; }
        }

        public OAuthRequestToken GetRequestToken()
        {
            Dictionary<string, string> odpoved = HttpPozadavek.Rozloz(Posli("oauth/request_token", new Dictionary<string, object>(),
                new Dictionary<string, string> { { "oauth_callback", "oob" } }, null, null));
            return new OAuthRequestToken { Token = odpoved["oauth_token"], TokenSecret = odpoved["oauth_token_secret"] };
        }

        public Uri GetAuthorizationUri(OAuthRequestToken requestToken)
        {
            return new Uri(Api + "oauth/authorize?oauth_token=" + HttpPozadavek.Zakoduj(requestToken.Token));
        }

        /// <summary>
        /// When the server refuses the PIN, the token's Token and TokenSecret are "?".
        /// </summary>
        public OAuthAccessToken GetAccessToken(OAuthRequestToken requestToken, string verifier)
        {
            try
            {
                Dictionary<string, string> odpoved = HttpPozadavek.Rozloz(Posli("oauth/access_token", new Dictionary<string, object>(),
                    new Dictionary<string, string> { { "oauth_verifier", verifier } }, requestToken.Token, requestToken.TokenSecret));
                return new OAuthAccessToken { Token = odpoved["oauth_token"], TokenSecret = odpoved["oauth_token_secret"] };
            }
            catch (WebException)
            {
                return new OAuthAccessToken { Token = "?", TokenSecret = "?" };
            }
        }

        public void AuthenticateWith(string token, string tokenSecret)
        {
            this.token = token;
            this.tokenSecret = tokenSecret;
        }

        public TwitterStatus SendTweet(SendTweetOptions options)
        {
            return Status(Posli("1.1/statuses/update.json", new Dictionary<string, object> { { "status", options.Status } },
                new Dictionary<string, string>(), token, tokenSecret));
        }

        public TwitterStatus SendTweetWithMedia(SendTweetWithMediaOptions options)
        {
            Dictionary<string, object> pole = new Dictionary<string, object> { { "status", options.Status } };
            foreach (KeyValuePair<string, Stream> obrazek in options.Images)
                pole["media[]"] = new Soubor { NazevSouboru = obrazek.Key, ContentType = "application/octet-stream", Data = obrazek.Value };
            return Status(Posli("1.1/statuses/update_with_media.json", pole, new Dictionary<string, string>(), token, tokenSecret));
        }

        /// <summary>
        /// Signs the request (OAuth 1.0a, HMAC-SHA1) and sends it; form fields of a request
        /// without a file are part of the signature.
        /// </summary>
        private string Posli(string cesta, Dictionary<string, object> pole, Dictionary<string, string> oauth, string tokenPozadavku, string secretPozadavku)
        {
            string url = Api + cesta;
            oauth["oauth_consumer_key"] = klient.ConsumerKey;
            oauth["oauth_nonce"] = Guid.NewGuid().ToString("N");
            oauth["oauth_signature_method"] = "HMAC-SHA1";
            oauth["oauth_timestamp"] = ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).ToString();
            oauth["oauth_version"] = "1.0";
            if (tokenPozadavku != null)
                oauth["oauth_token"] = tokenPozadavku;

            SortedDictionary<string, string> podepsane = new SortedDictionary<string, string>(StringComparer.Ordinal);
            foreach (KeyValuePair<string, string> p in oauth)
                podepsane[HttpPozadavek.Zakoduj(p.Key)] = HttpPozadavek.Zakoduj(p.Value);
            if (!HttpPozadavek.MaSoubor(pole))
                foreach (KeyValuePair<string, object> p in pole)
                    podepsane[HttpPozadavek.Zakoduj(p.Key)] = HttpPozadavek.Zakoduj(Convert.ToString(p.Value));
            List<string> casti = new List<string>();
            foreach (KeyValuePair<string, string> p in podepsane)
                casti.Add(p.Key + "=" + p.Value);
            string zaklad = "POST&" + HttpPozadavek.Zakoduj(url) + "&" + HttpPozadavek.Zakoduj(string.Join("&", casti));
            string klic = HttpPozadavek.Zakoduj(klient.ConsumerSecret) + "&" + HttpPozadavek.Zakoduj(secretPozadavku);
            using (HMACSHA1 hmac = new HMACSHA1(Encoding.ASCII.GetBytes(klic)))
                oauth["oauth_signature"] = Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(zaklad)));

            List<string> hlavicka = new List<string>();
            foreach (KeyValuePair<string, string> p in oauth)
                hlavicka.Add(HttpPozadavek.Zakoduj(p.Key) + "=\"" + HttpPozadavek.Zakoduj(p.Value) + "\"");
            return HttpPozadavek.Post(url, pole, "OAuth " + string.Join(", ", hlavicka));
        }

        /// <summary>
        /// Only Id and Text are read from the answer's JSON. TweetSharp's own TwitterStatus also
        /// carries fields such as the author and the creation date, which this stub neither has nor
        /// fills.
        /// </summary>
        private static TwitterStatus Status(string odpoved)
        {
            Dictionary<string, object> json = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(odpoved);
            return new TwitterStatus { Id = Convert.ToInt64(json["id"]), Text = Convert.ToString(json["text"]) };
        }
    }
}
