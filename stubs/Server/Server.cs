// Stand-in for Facebook's and Twitter's servers, which cannot be reached from here. Facebook and
// Twitter are a sign-in service and social networks: they are not rebuilt. This small program
// answers the calls the replaced client libraries (stubs/Facebook, stubs/TweetSharp) make, on
// 127.0.0.1 at the port it is given, keeps what is posted in the folder it is given and prints one
// line per request.
//   mono StandInServer.exe PORT FOLDER
// Facebook: GET dialog/oauth redirects to redirect_uri#access_token=...; POST me/feed and me/photos
// need a token it issued. Twitter: POST oauth/request_token (prints the PIN), GET oauth/authorize
// (shows the PIN), POST oauth/access_token (the PIN as oauth_verifier), POST 1.1/statuses/update.json and
// 1.1/statuses/update_with_media.json with the access token.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace midetec.Stubs
{
    static class Server
    {
        static string slozka;
        static int dalsiId = 1000;
        static readonly HashSet<string> facebookTokeny = new HashSet<string>();
        // request token -> (secret, PIN); access token -> secret
        static readonly Dictionary<string, string[]> twitterPozadavky = new Dictionary<string, string[]>();
        static readonly Dictionary<string, string> twitterTokeny = new Dictionary<string, string>();
        static readonly Random nahoda = new Random();

        static void Main(string[] args)
        {
            slozka = args[1];
            Directory.CreateDirectory(slozka);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("stand-in listening on http://127.0.0.1:" + args[0] + "/, keeping posts in " + slozka);
            while (true)
            {
                HttpListenerContext kontext = listener.GetContext();
                try
                {
                    Obsluz(kontext);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("  failed: " + ex.Message);
                    kontext.Response.Abort();
                }
            }
        }

        static void Obsluz(HttpListenerContext kontext)
        {
            HttpListenerRequest pozadavek = kontext.Request;
            string cesta = pozadavek.Url.AbsolutePath.Trim('/');
            Dictionary<string, object> pole = Pole(pozadavek);
            NameValueCollection oauth = OAuth(pozadavek.Headers["Authorization"]);
            Console.WriteLine(pozadavek.HttpMethod + " /" + cesta);
            switch (cesta)
            {
                case "dialog/oauth":
                    // Facebook's dialog asks the user to log in; here it redirects at once with a
                    // new token for any request, with no login and no check of the client.
                    string token = Novy("fb");
                    facebookTokeny.Add(token);
                    kontext.Response.Redirect(pozadavek.QueryString["redirect_uri"] + "#access_token=" + token + "&expires_in=3600");
                    kontext.Response.Close();
                    Console.WriteLine("  facebook login, token " + token);
                    return;
                case "me/feed":
                case "me/photos":
                    // A token issued here never expires, although the redirect announces
                    // expires_in=3600.
                    if (!facebookTokeny.Contains(pole.ContainsKey("access_token") ? (string)pole["access_token"] : ""))
                    {
                        Odpovez(kontext, 400, "application/json", "{\"error\":{\"message\":\"Invalid OAuth access token.\",\"type\":\"OAuthException\",\"code\":190}}");
                        return;
                    }
                    string id = Uloz("facebook", pole, "message");
                    Odpovez(kontext, 200, "application/json", "{\"id\":\"" + id + "\"}");
                    return;
                case "oauth/request_token":
                    string rt = Novy("rt");
                    string pin = nahoda.Next(1000000, 9999999).ToString();
                    twitterPozadavky[rt] = new[] { Novy("rts"), pin };
                    Console.WriteLine("  twitter PIN " + pin);
                    Odpovez(kontext, 200, "text/plain", "oauth_token=" + rt + "&oauth_token_secret=" + twitterPozadavky[rt][0] + "&oauth_callback_confirmed=true");
                    return;
                case "oauth/authorize":
                    string[] udaje;
                    if (!twitterPozadavky.TryGetValue(pozadavek.QueryString["oauth_token"] ?? "", out udaje))
                    {
                        Odpovez(kontext, 401, "text/plain", "unknown request token");
                        return;
                    }
                    Console.WriteLine("  twitter PIN " + udaje[1]);
                    Odpovez(kontext, 200, "text/html", "<html><body><p>PIN: <code id=\"pin\">" + udaje[1] + "</code></p></body></html>");
                    return;
                case "oauth/access_token":
                    string[] zadost;
                    // Only the request token and the PIN are checked; the OAuth signature and
                    // consumer key are not verified, unlike Twitter, which rejects a request with
                    // a bad signature.
                    if (oauth["oauth_token"] == null || !twitterPozadavky.TryGetValue(oauth["oauth_token"], out zadost) || zadost[1] != oauth["oauth_verifier"])
                    {
                        Odpovez(kontext, 401, "text/plain", "wrong PIN or request token");
                        return;
                    }
                    twitterPozadavky.Remove(oauth["oauth_token"]);
                    string at = Novy("at");
                    twitterTokeny[at] = Novy("ats");
                    Odpovez(kontext, 200, "text/plain", "oauth_token=" + at + "&oauth_token_secret=" + twitterTokeny[at] + "&user_id=1&screen_name=midetec");
                    return;
                case "1.1/statuses/update.json":
                case "1.1/statuses/update_with_media.json":
                    if (oauth["oauth_token"] == null || !twitterTokeny.ContainsKey(oauth["oauth_token"]))
                    {
                        Odpovez(kontext, 401, "application/json", "{\"errors\":[{\"code\":89,\"message\":\"Invalid or expired token.\"}]}");
                        return;
                    }
                    string status = Uloz("twitter", pole, "status");
                    // The reply carries only id and text, unlike Twitter, which returns a full
                    // tweet object.
                    Odpovez(kontext, 200, "application/json", "{\"id\":" + status + ",\"text\":" + HttpUtility.JavaScriptStringEncode((string)pole["status"], true) + "}");
                    return;
            }
            Odpovez(kontext, 404, "text/plain", "not found");
        }

        /// <summary>
        /// Keeps the text field as ID-SERVICE.txt and each file under its own name; returns the id.
        /// </summary>
        static string Uloz(string sluzba, Dictionary<string, object> pole, string textovePole)
        {
            string id = (dalsiId++).ToString();
            File.WriteAllText(Path.Combine(slozka, id + "-" + sluzba + ".txt"), pole.ContainsKey(textovePole) ? (string)pole[textovePole] : "");
            foreach (KeyValuePair<string, object> p in pole)
            {
                KeyValuePair<string, byte[]>? soubor = p.Value as KeyValuePair<string, byte[]>?;
                if (soubor != null)
                {
                    File.WriteAllBytes(Path.Combine(slozka, Path.GetFileName(soubor.Value.Key)), soubor.Value.Value);
                    Console.WriteLine("  " + sluzba + " " + id + ": image " + soubor.Value.Key + " (" + soubor.Value.Value.Length + " bytes)");
                }
            }
            Console.WriteLine("  " + sluzba + " " + id + ": " + (pole.ContainsKey(textovePole) ? pole[textovePole] : ""));
            return id;
        }

        static string Novy(string predpona)
        {
            return predpona + Guid.NewGuid().ToString("N").Substring(0, 16);
        }

        static NameValueCollection OAuth(string hlavicka)
        {
            NameValueCollection pole = new NameValueCollection();
            if (hlavicka == null || !hlavicka.StartsWith("OAuth "))
                return pole;
            foreach (string cast in hlavicka.Substring(6).Split(','))
            {
                string[] dvojice = cast.Trim().Split(new[] { '=' }, 2);
                if (dvojice.Length == 2)
                    pole[Uri.UnescapeDataString(dvojice[0])] = Uri.UnescapeDataString(dvojice[1].Trim('"'));
            }
            return pole;
        }

        /// <summary>
        /// Form fields of the body, urlencoded or multipart/form-data; a file comes as its name and
        /// bytes.
        /// </summary>
        static Dictionary<string, object> Pole(HttpListenerRequest pozadavek)
        {
            Dictionary<string, object> pole = new Dictionary<string, object>();
            if (!pozadavek.HasEntityBody)
                return pole;
            MemoryStream ms = new MemoryStream();
            pozadavek.InputStream.CopyTo(ms);
            byte[] telo = ms.ToArray();
            string typ = pozadavek.ContentType ?? "";
            if (!typ.StartsWith("multipart/form-data"))
            {
                NameValueCollection hodnoty = HttpUtility.ParseQueryString(Encoding.UTF8.GetString(telo));
                foreach (string klic in hodnoty)
                    pole[klic] = hodnoty[klic];
                return pole;
            }
            byte[] hranice = Encoding.ASCII.GetBytes("--" + typ.Substring(typ.IndexOf("boundary=") + 9));
            int zacatek = Najdi(telo, hranice, 0);
            while (zacatek >= 0)
            {
                int hlavicky = zacatek + hranice.Length + 2;
                int konecHlavicek = Najdi(telo, Encoding.ASCII.GetBytes("\r\n\r\n"), hlavicky);
                int dalsi = Najdi(telo, hranice, hlavicky);
                if (konecHlavicek < 0 || dalsi < 0)
                    break;
                string hlavicka = Encoding.UTF8.GetString(telo, hlavicky, konecHlavicek - hlavicky);
                byte[] data = new byte[dalsi - 2 - (konecHlavicek + 4)];
                Array.Copy(telo, konecHlavicek + 4, data, 0, data.Length);
                string jmeno = Hodnota(hlavicka, "name");
                string soubor = Hodnota(hlavicka, "filename");
                if (soubor != null)
                    pole[jmeno] = new KeyValuePair<string, byte[]>(soubor, data);
                else
                    pole[jmeno] = Encoding.UTF8.GetString(data);
                zacatek = dalsi;
            }
            return pole;
        }

        static string Hodnota(string hlavicka, string nazev)
        {
            int i = hlavicka.IndexOf(" " + nazev + "=\"");
            if (i < 0)
                return null;
            i += nazev.Length + 3;
            return hlavicka.Substring(i, hlavicka.IndexOf('"', i) - i);
        }

        static int Najdi(byte[] kde, byte[] co, int od)
        {
            for (int i = od; i <= kde.Length - co.Length; i++)
            {
                int j = 0;
                while (j < co.Length && kde[i + j] == co[j])
                    j++;
                if (j == co.Length)
                    return i;
            }
            return -1;
        }

        static void Odpovez(HttpListenerContext kontext, int kod, string typ, string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            kontext.Response.StatusCode = kod;
            kontext.Response.ContentType = typ + "; charset=utf-8";
            kontext.Response.OutputStream.Write(data, 0, data.Length);
            kontext.Response.Close();
            if (kod != 200)
                Console.WriteLine("  refused: " + kod + " " + text);
        }
    }
}
