/*
 * A dialog collecting a message text and an image name. FormClosing blocks an OK close while the
 * image name, or else the message, is empty, and focuses that box. FormClosed copies both texts
 * into the properties only after OK, so after any other close they remain null.
 */
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace midetec.View
{
    public partial class PostForm : Form
    {
        private string mZpravaPost;

        /// <summary>
        /// The setter is private, so the values can only come from FormClosed; callers read them
        /// after ShowDialog returns OK.
        /// </summary>
        public string TextZpravy
        {
            get { return mZpravaPost; }
            private set { mZpravaPost = value; }
        }
        private string mNazevObrazku;
        public string NazevObrazku
        {
            get { return mNazevObrazku; }
            private set { mNazevObrazku = value; }
        }

        public PostForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closes with any result other than OK, such as Storno, skip both checks.
        /// </summary>
        private void PostForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                if (string.IsNullOrEmpty(nazevImgTextBox.Text))
                {
                    Hlaska.HlaskaInformation("Neni zadaná cesta k obrázku.");
                    nazevImgTextBox.Focus();
                    e.Cancel = true;
                }
                else if (string.IsNullOrEmpty(zpravaTextBox.Text))
                {
                    Hlaska.HlaskaInformation("Vyplňte text zprávy.");
                    zpravaTextBox.Focus();
                    e.Cancel = true;
                }
                else
                {
                }
            }
        }

        private void PostForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                this.NazevObrazku = this.nazevImgTextBox.Text;
                this.TextZpravy = this.zpravaTextBox.Text;
            }
        }
    }
}
