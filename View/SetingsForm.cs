/*
 * Settings dialog for mail sending and antialiasing. The constructor loads a Nastaveni object, the
 * Load handler copies it into the controls, and FormClosed writes the controls back and saves it.
 * Saving happens only when the dialog closes with OK, which the Uložit button sets. The login
 * checkbox enables or disables the name and password controls.
 */
using System;
using System.Windows.Forms;
using midetec.Model;
using midetec.Controler;
using midetec.Interface;



namespace midetec.View
{
    public partial class SetingsForm : Form
    {
        private Nastaveni nastaveni;
        /// <summary>
        /// Field initializers run before the constructor body, so this exists when the constructor
        /// calls GetNastveni.
        /// </summary>
        private ISpravaNastaveni inastaveni = new SpravaNastaveni();
        public SetingsForm()
        {
            // Loaded before InitializeComponent, but the controls are only filled later, in Load.
            nastaveni = inastaveni.GetNastveni();
            InitializeComponent();
        }
        /// <summary>
        /// Prozec na hody aktualní nastavení do komponent 
        /// </summary>
        void NastavKomponenty()
        {
            smtpTextBox.Text = nastaveni.SMTP;
            portTextBox.Text = nastaveni.Port;
            SslCheckBox.Checked = nastaveni.SSL;
            // CheckedChanged fires only when the value actually changes, so Load applies the
            // enable logic itself afterwards.
            prihlasovaniCheckBox.Checked = nastaveni.Prihlasovani;
            jmenoTextBox.Text = nastaveni.PrihlaseniJmeno;
            hesloTextBox.Text = nastaveni.PrihlaseniHeslo;
            emailTextBox.Text = nastaveni.EmailOdesilatel;
            nazevTextBox.Text = nastaveni.NazevOdesilatel;
            AntialiasingCheckBox.Checked = nastaveni.Antialiasing;
        }

        private void prihlasovaniCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling only greys out the controls; their text stays and is still saved on close.
            if (!prihlasovaniCheckBox.Checked)
            {
                jmenoLabel.Enabled=false;
                hesloLabel.Enabled=false;
                jmenoTextBox.Enabled = false;
                hesloTextBox.Enabled=false;
            }
            else
            {
                jmenoLabel.Enabled = true;
                hesloLabel.Enabled = true;
                jmenoTextBox.Enabled = true;
                hesloTextBox.Enabled = true;            
            }
        }

        private void SetingsForm_Load(object sender, EventArgs e)
        {
             NastavKomponenty();
             if (!prihlasovaniCheckBox.Checked)
             {
                 jmenoLabel.Enabled = false;
                 hesloLabel.Enabled = false;
                 jmenoTextBox.Enabled = false;
                 hesloTextBox.Enabled = false;
             }
             else
             {
                 jmenoLabel.Enabled = true;
                 hesloLabel.Enabled = true;
                 jmenoTextBox.Enabled = true;
                 hesloTextBox.Enabled = true;
             }
        }

        private void SetingsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Any result other than OK, such as Storno, leaves nastaveni untouched and saves
            // nothing.
            if (this.DialogResult != DialogResult.OK)
                return;

            //Predejeme nove hondoty do objektu nastaveni
            nastaveni.SMTP=smtpTextBox.Text;
            // Port is kept as raw text, with no number check here.
            nastaveni.Port=portTextBox.Text;
            nastaveni.SSL= SslCheckBox.Checked;
            nastaveni.Prihlasovani=prihlasovaniCheckBox.Checked;
            nastaveni.PrihlaseniJmeno = jmenoTextBox.Text;
            nastaveni.PrihlaseniHeslo=hesloTextBox.Text;
            nastaveni.EmailOdesilatel = emailTextBox.Text;
            nastaveni.NazevOdesilatel = nazevTextBox.Text;
            nastaveni.Antialiasing = AntialiasingCheckBox.Checked;

            // Saves the same instance that was loaded in the constructor.
            inastaveni.SaveSetings(nastaveni);
        }
    }
}
