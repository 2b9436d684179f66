/*
 * Dialog for creating or editing one contact. For editing, the caller sets kontakt before showing
 * it, and Load copies that contact into the controls. When the dialog is closed with OK,
 * FormClosing checks the entries and cancels the close on the first problem. FormClosed then
 * writes the controls into kontakt, creating a new one if none was set. The caller reads the
 * result from kontakt after ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;
using midetec.Controler;
using midetec.Interface;
using midetec.Model;

namespace midetec.View
{
    partial class KontaktForm: Form
    {
        Kontakt kontaktFormulare;
        /// <summary>
        /// The object the caller passes in is changed in place by FormClosed, not copied.
        /// </summary>
        public Kontakt kontakt 
        {
            get { return kontaktFormulare; }
            set { kontaktFormulare = value; }  
        }
      
        ISpravaKontaktu ikontakt = new SpravaKontaktu();
        ISpravaTiskovin iTiskoviny = new SpravaTiskovin();

        public KontaktForm()
        {
            InitializeComponent();
            // Items are plain publication names; Nastavkomponenty ticks them by comparing with the
            // strings in Odebira, so both must use the same names.
            foreach (string s in iTiskoviny.GetDruhTiskovin())
            {
                     druhTiskovinCheckedListBox.Items.Add(s);
            }
        }

        //nastavi komponenty na data
        private void Nastavkomponenty()
        {
            nazevFirmyTextBox.Text = kontakt.Firma;
            prijmeniKlientTextBox.Text = kontakt.Prijmeni;
            jmenoKlienttextBox.Text = kontakt.Jmeno;
            emailTextBox.Text = kontakt.Email;
            foreach (string s in kontakt.Odebira)
            {
                for (int i = 0; i <= druhTiskovinCheckedListBox.Items.Count-1; i++)
                {
                    // A name in Odebira with no matching item is ignored.
                    if (druhTiskovinCheckedListBox.Items[i].ToString()==s)
                        druhTiskovinCheckedListBox.SetItemChecked(i, true);
                }
            }
        }
        //validace zadanich dat
        private void KontaktForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the OK button is validated; Storno sets Abort and skips every check. Order:
            // firm or full name, both name parts or neither, then e-mail present, well formed and
            // unused.
            if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                if (string.IsNullOrEmpty(nazevFirmyTextBox.Text) && string.IsNullOrEmpty(jmenoKlienttextBox.Text) && string.IsNullOrEmpty(prijmeniKlientTextBox.Text))
                {
                    Hlaska.HlaskaInformation("Vyplňte název firmy nebo jméno a přijmení klienta.");
                    nazevFirmyTextBox.Focus();
                    e.Cancel = true;
                }
                else if (!string.IsNullOrEmpty(jmenoKlienttextBox.Text) && string.IsNullOrEmpty(prijmeniKlientTextBox.Text))
                {
                    Hlaska.HlaskaInformation("Vyplňte přijmení klienta.");
                    prijmeniKlientTextBox.Focus();
                    e.Cancel = true;
                }
                else if (string.IsNullOrEmpty(jmenoKlienttextBox.Text) && !string.IsNullOrEmpty(prijmeniKlientTextBox.Text))
                {
                    Hlaska.HlaskaInformation("Vyplňte jméno klienta.");
                    jmenoKlienttextBox.Focus();
                    e.Cancel = true;
                }
                else if (string.IsNullOrEmpty(emailTextBox.Text))
                {
                    Hlaska.HlaskaInformation("Vyplňte e-mail.");
                    emailTextBox.Focus();
                    e.Cancel = true;
                }
                else if (!ikontakt.IsValidEmail(emailTextBox.Text))
                {
                    Hlaska.HlaskaInformation("E-mail není validní!");
                    emailTextBox.Focus();
                    e.Cancel = true;
                }
                else if (ikontakt.IsExistEmail(emailTextBox.Text) && (kontakt==null || kontakt.Email!=emailTextBox.Text))
                {
                    Hlaska.HlaskaInformation("Zadaný e-mail už existuje!");
                    emailTextBox.Focus();
                    e.Cancel = true;
                }
                else
                { }
            }
        }
        //uloží ufdaje do instance kontakt
        private void KontaktForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // It runs on every close, including Storno. The caller shown uses kontakt only after
            // OK.
            if (kontakt == null)
                kontakt = new Kontakt();
            kontakt.Email = emailTextBox.Text;
            kontakt.Firma = nazevFirmyTextBox.Text;
            kontakt.Jmeno = jmenoKlienttextBox.Text;
            kontakt.Prijmeni = prijmeniKlientTextBox.Text;
            // Cleared first so that publications unticked in the dialog are removed from the
            // contact.
            kontakt.Odebira.Clear();
            foreach (Object itemChecked in druhTiskovinCheckedListBox.CheckedItems)
            {
                kontakt.Odebira.Add(itemChecked.ToString());
            }
        }

        private void KontaktForm_Load(object sender, EventArgs e)
        {
            // With no contact set, the dialog opens empty for a new contact.
            if (kontaktFormulare == null)
            {
                emailTextBox.Text = null;
                nazevFirmyTextBox.Text = null;
                jmenoKlienttextBox.Text = null;
                prijmeniKlientTextBox.Text = null;
            }
            else Nastavkomponenty();
        }
    }
}
