/*
 * Declares publishing by email with a MemoryStream attachment and to Facebook and Twitter, each
 * with its own login steps.
 */
using System;
using System.IO;
using Facebook;

namespace midetec.Interface
{
    interface ISpravaPublikovani
    {
        void OdesliEmail(string predmet, string textEmailu, string NazevPrilohy, string typTiskoviny, MemoryStream stream);

        /// <summary>
        /// ProhlizecFacebookForm opens this URL in its browser when it loads.
        /// </summary>
        Uri FacebookGenerateLoginUrl();
        void FacebookSetAccessToken(string token);
        void FacebookPost(string titulek, string zprava);
        /// <summary>
        /// The image posts return bool, while the text-only posts return nothing.
        /// </summary>
        bool FacebookPostImage(string zprava, string ImagePath);
        bool FacebookPostImage(string zprava, string nazevImg, Stream imgStream);

        Uri TwitterGetUri();
        void TwitterExchangeRequestTokenForAnAccesToken(string pin);
        void TwitterPostMessage(string message);
        bool TwitterLogedIn();
        bool TwitterPostImageMessage(string message, string nazevImg, Stream imageStream);
    }
}
