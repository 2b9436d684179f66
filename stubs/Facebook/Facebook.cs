// Replacement of the Facebook client library, which is not served. It holds only the members that
// midetec calls, written from those calls: the OAuth login address, reading the address the login
// dialog comes back to, and POSTs to the Graph API. Where the dialog and the Graph API are is the
// program's setting (appSettings FacebookDialogUrl and FacebookGraphUrl).
using System;
using System.Collections.Generic;
using System.IO;
using midetec.Stubs;

namespace Facebook
{
    public class FacebookOAuthResult
    {
        public bool IsSuccess { get; internal set; }
        public string AccessToken { get; internal set; }
    }

    public class FacebookMediaStream
    {
        public string ContentType { get; set; }
        public string FileName { get; set; }
        internal Stream Hodnota;

        public FacebookMediaStream SetValue(Stream value)
        {
            Hodnota = value;
            return this;
        }
    }

    public class FacebookClient
    {
        /// <summary>
        /// The page the login dialog redirects to; only an address on it is a callback.
        /// </summary>
        private const string StrankaPresmerovani = "/connect/login_success.html";

        public string AccessToken { get; set; }

        public Uri GetLoginUrl(object parameters)
        {
            return new Uri(HttpPozadavek.Adresa("FacebookDialogUrl", "https://www.facebook.com/dialog/oauth") + "?" + HttpPozadavek.Formular(Parametry(parameters)));
        }

        /// <summary>
        /// True only for an address on the redirect page that carries access_token or error, in its
        /// fragment or its query.
        /// </summary>
        public bool TryParseOAuthCallbackUrl(Uri url, out FacebookOAuthResult result)
        {
            result = null;
            if (url == null || !url.AbsolutePath.EndsWith(StrankaPresmerovani, StringComparison.OrdinalIgnoreCase))
                return false;
            Dictionary<string, string> pole = HttpPozadavek.Rozloz(url.Query.TrimStart('?') + "&" + url.Fragment.TrimStart('#'));
            string token;
            pole.TryGetValue("access_token", out token);
            if (token == null && !pole.ContainsKey("error"))
                return false;
            result = new FacebookOAuthResult { AccessToken = token, IsSuccess = token != null && !pole.ContainsKey("error") };
            return true;
        }

        /// <summary>
        /// Posts the parameters (an ExpandoObject or an anonymous object) with the access token to
        /// the Graph API; a FacebookMediaStream value goes as a file.
        /// </summary>
        public object Post(string path, object parameters)
        {
            Dictionary<string, object> pole = Parametry(parameters);
            foreach (string klic in new List<string>(pole.Keys))
            {
                FacebookMediaStream media = pole[klic] as FacebookMediaStream;
                if (media != null)
                    pole[klic] = new Soubor { NazevSouboru = media.FileName, ContentType = media.ContentType, Data = media.Hodnota };
            }
            pole["access_token"] = AccessToken;
            string graph = HttpPozadavek.Adresa("FacebookGraphUrl", "https://graph.facebook.com/");
            return HttpPozadavek.Post(graph.TrimEnd('/') + "/" + path.TrimStart('/'), pole, null);
        }

        private static Dictionary<string, object> Parametry(object parameters)
        {
            IDictionary<string, object> slovnik = parameters as IDictionary<string, object>;
            if (slovnik != null)
                return new Dictionary<string, object>(slovnik);
            Dictionary<string, object> pole = new Dictionary<string, object>();
            foreach (var vlastnost in parameters.GetType().GetProperties())
                pole[vlastnost.Name] = vlastnost.GetValue(parameters, null);
            return pole;
        }
    }
}
