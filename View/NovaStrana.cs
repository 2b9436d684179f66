/*
 * A dialog for choosing the size, resolution and print kind of a new graphic page. The constructor
 * fills the kind list and Load preselects defaults. FormClosing refuses an OK close while any list
 * lacks a selection. FormClosed, only after OK, writes the DPI, pixel width and height, kind and
 * size into grafickaStrana, which callers read once ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;
using midetec.Controler;
using midetec.Interface;
using midetec.Model;

namespace midetec.View
{
    // zalozeni nove strany tiskoviny
    internal partial class NovaStrana : System.Windows.Forms.Form
    {
        public NovaStrana()
        {
            InitializeComponent();

            // naplneni druhu tiskovin ComboBoxu 
            foreach (string typTiskoviny in iTiskoviny.GetDruhTiskovin())
            {
                druhComboBox.Items.Add(typTiskoviny);
            }

        }

        /// <summary>
        /// Holds the dialog's result and stays null after a cancel unless the caller assigned an
        /// instance beforehand, which FormClosed then updates in place instead of replacing.
        /// </summary>
        public GrafickaStrana grafickaStrana { get; set;}

        ISpravaGrafiky igrafika = new SpravaGrafiky();
        /// <summary>
        /// Field initializers run before the constructor body, so iTiskoviny already exists when
        /// the constructor fills druhComboBox from it.
        /// </summary>
        ISpravaTiskovin iTiskoviny = new SpravaTiskovin();

        private void NovaStrana_Load(object sender, EventArgs e)
        {
            // vychozi stav
            velikostComboBox.SelectedIndex = 1;
            rozliseniComboBox.SelectedIndex = 0;
            // Index 0 needs at least one kind loaded by the constructor; the other defaults are
            // the second size (A5) and the first resolution (96 DPI).
            druhComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs before FormClosed. Only OK results are checked, in the order size, resolution,
        /// kind; setting e.Cancel keeps the dialog open with focus on the first list that lacks a
        /// selection.
        /// </summary>
        private void NovaStrana_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ostrani formu

            if (this.DialogResult == DialogResult.OK)
            {
                // kontroly

                if (velikostComboBox.SelectedIndex == -1)
                {
                    Hlaska.HlaskaInformation("Vyberte velikost grafické strany.");
                    velikostComboBox.Focus();
                    e.Cancel = true;
                }
                else if (rozliseniComboBox.SelectedIndex == -1)
                {
                    Hlaska.HlaskaInformation("Vyberte rozlišení grafické strany.");
                    rozliseniComboBox.Focus();
                    e.Cancel = true;
                }
                else if (druhComboBox.SelectedIndex == -1)
                {
                    Hlaska.HlaskaInformation("Vyberte druh tiskoviny.");
                    druhComboBox.Focus();
                    e.Cancel = true;
                }
                else
                {
                    
                }
            }
        }

        private void NovaStrana_FormClosed(object sender, FormClosedEventArgs e)
        {
            // po uspesnem zavreni vytvori novou grafickou stranu a nastavi parametry 

            if (this.DialogResult == DialogResult.OK)
            {
                // zajisti konstrunkci objektu ;)
                if (grafickaStrana == null) grafickaStrana = new GrafickaStrana();
                
                // rozliseni pole
                int[] rozliseni = new int[2];

                // The cases match the designer's resolution labels exactly; an unmatched label
                // leaves rozliseni as two zeros and DPI unchanged. VypocetRozliseni yields the
                // width at [0] and the height at [1].
                switch (rozliseniComboBox.SelectedItem.ToString())
                {
                    case "96 DPI (Web)":
                        rozliseni = igrafika.VypocetRozliseni(velikostComboBox.SelectedItem.ToString(), 96);
                        grafickaStrana.DPI = 96;
                        break;
                    case "150 DPI (Standartní tisk)":
                        rozliseni = igrafika.VypocetRozliseni(velikostComboBox.SelectedItem.ToString(), 150);
                        grafickaStrana.DPI = 150;
                        break;
                    case "300 DPI (Tisk ve vysoké kvalitě)":
                        rozliseni = igrafika.VypocetRozliseni(velikostComboBox.SelectedItem.ToString(), 300);
                        grafickaStrana.DPI = 300;
                        break;
                }

                grafickaStrana.Sirka = rozliseni[0];
                grafickaStrana.Vyska = rozliseni[1];
                grafickaStrana.Druh = druhComboBox.SelectedItem.ToString();
                grafickaStrana.VelikostStrany = velikostComboBox.SelectedItem.ToString();
                
            }
        }
    }
}
