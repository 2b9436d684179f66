// Shared by the replacements of the Facebook and TweetSharp client libraries (stubs/Facebook,
// stubs/TweetSharp): sends one HTTP POST as form fields, or as multipart/form-data when a field
// carries a file, and returns the answer's text. An error answer throws a WebException whose
// message carries the server's text.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;

namespace midetec.Stubs
{
    internal class Soubor
    {
        public string NazevSouboru;
        public string ContentType;
        public Stream Data;
    }

    internal static class HttpPozadavek
    {
        /// <summary>
        /// The address from the program's appSettings, or the default when the key is not set.
        /// </summary>
        public static string Adresa(string klic, string vychozi)
        {
            string adresa = ConfigurationManager.AppSettings[klic];
            return string.IsNullOrEmpty(adresa) ? vychozi : adresa;
        }

        public static string Zakoduj(string text)
        {
            return Uri.EscapeDataString(text ?? "");
        }

        /// <summary>
        /// The fields as name=value pairs joined by &amp;, both parts escaped.
        /// </summary>
        public static string Formular(IDictionary<string, object> pole)
        {
            List<string> casti = new List<string>();
            foreach (KeyValuePair<string, object> p in pole)
                casti.Add(Zakoduj(p.Key) + "=" + Zakoduj(Convert.ToString(p.Value)));
            return string.Join("&", casti);
        }

        /// <summary>
        /// Name=value pairs joined by &amp;, unescaped; a part without = is left out.
        /// </summary>
        public static Dictionary<string, string> Rozloz(string text)
        {
            Dictionary<string, string> pole = new Dictionary<string, string>();
            foreach (string cast in text.Split('&'))
            {
                string[] dvojice = cast.Split(new[] { '=' }, 2);
                if (dvojice.Length == 2)
                    pole[dvojice[0]] = Uri.UnescapeDataString(dvojice[1].Replace('+', ' '));
            }
            return pole;
        }

        public static bool MaSoubor(IDictionary<string, object> pole)
        {
            foreach (object hodnota in pole.Values)
                if (hodnota is Soubor)
                    return true;
            return false;
        }

        public static string Post(string url, IDictionary<string, object> pole, string autorizace)
        {
            HttpWebRequest pozadavek = (HttpWebRequest)WebRequest.Create(url);
            pozadavek.Method = "POST";
            if (autorizace != null)
                pozadavek.Headers[HttpRequestHeader.Authorization] = autorizace;
            byte[] telo;
            if (MaSoubor(pole))
            {
                string hranice = "----midetec" + Guid.NewGuid().ToString("N");
                pozadavek.ContentType = "multipart/form-data; boundary=" + hranice;
                MemoryStream ms = new MemoryStream();
                foreach (KeyValuePair<string, object> p in pole)
                {
                    Soubor soubor = p.Value as Soubor;
                    string hlavicka = "--" + hranice + "\r\nContent-Disposition: form-data; name=\"" + p.Key + "\"";
                    if (soubor != null)
                        hlavicka += "; filename=\"" + soubor.NazevSouboru + "\"\r\nContent-Type: " + soubor.ContentType;
                    Zapis(ms, hlavicka + "\r\n\r\n");
                    if (soubor != null)
                        soubor.Data.CopyTo(ms);
                    else
                        Zapis(ms, Convert.ToString(p.Value));
                    Zapis(ms, "\r\n");
                }
                Zapis(ms, "--" + hranice + "--\r\n");
                telo = ms.ToArray();
            }
            else
            {
                pozadavek.ContentType = "application/x-www-form-urlencoded";
                telo = Encoding.UTF8.GetBytes(Formular(pole));
            }
            using (Stream s = pozadavek.GetRequestStream())
                s.Write(telo, 0, telo.Length);
            try
            {
                using (WebResponse odpoved = pozadavek.GetResponse())
                using (StreamReader sr = new StreamReader(odpoved.GetResponseStream()))
                    return sr.ReadToEnd();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                using (StreamReader sr = new StreamReader(ex.Response.GetResponseStream()))
                    throw new WebException(ex.Message + " " + sr.ReadToEnd(), ex, ex.Status, ex.Response);
            }
        }

        private static void Zapis(Stream s, string text)
        {
            byte[] b = Encoding.UTF8.GetBytes(text);
            s.Write(b, 0, b.Length);
        }
    }
}
