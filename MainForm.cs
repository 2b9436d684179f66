/*
 * Runs the drawing program's main window. The page-graphics controller (igrafika) holds the page,
 * its file name, the unsaved-changes flag, the drawing mode, the selected object and the dragged
 * handle number, and every file, tool and mouse handler goes through it. New, Open and closing the
 * window first go through UlozitZmeny, which can cancel them. The canvas, the tool panel and the
 * page commands stay disabled until ZobrazStranu runs after a page is created or opened. Mouse
 * handling on the canvas runs in three steps. MouseDown records the start point and, in selection
 * mode, picks resize or move. MouseMove moves or resizes the selected object, or draws an XOR
 * rubber band. MouseUp adds the new object from the current tool settings.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using midetec.Controler;
using midetec.Interface;
using midetec.Model;
using midetec.View;

namespace midetec
{
    /// <summary>
    /// Hlavní okno: menu, panel nástrojů a grafická strana. Jediné místo, které pro uživatele
    /// vytváří správce (po jednom na celý běh) a otevírá dialogy midetec.View.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Every page operation and every mouse handler reads or changes state through this single
        /// controller, so the selection, mode and handle number persist between mouse events.
        /// </summary>
        private ISpravaGrafiky igrafika = new SpravaGrafiky();
        private ISpravaKontaktu ikontakt = new SpravaKontaktu();
        private ISpravaNastaveni inastaveni = new SpravaNastaveni();
        // Přihlášení na Facebook a Twitter žije v této jediné instanci.
        private ISpravaPublikovani ipublikovani = new SpravaPublikovani();
        /// <summary>
        /// Set after the first successful Facebook login dialog and never reset, so later posts in
        /// the same run skip the dialog and use the token already given to ipublikovani.
        /// </summary>
        private bool facebookPrihlasen = false;

        // Pořadí odpovídá filtru dialogu exportu.
        private static readonly string[] typyExportu = { "JPEG", "PNG", "GIF", "BMP", "TIFF", "PDF" };
        private const string filtrStrany = "Grafická strana (*.gst)|*.gst";
        private const string filtrXml = "XML (*.xml)|*.xml";
        private const string filtrCsv = "CSV (*.csv)|*.csv";

        /// <summary>
        /// The default font for text objects; the font dialog replaces it, and both new objects and
        /// the Apply button use it.
        /// </summary>
        private Font pismo = new Font(FontFamily.GenericSansSerif, 12);
        /// <summary>
        /// Loaded when the image mode is chosen; every image object drawn afterwards uses it until
        /// another file is picked.
        /// </summary>
        private Image obrazek;
        /// <summary>
        /// True only between a left-button MouseDown and its MouseUp; MouseMove and MouseUp do
        /// nothing while it is false.
        /// </summary>
        private bool tazeni = false;
        /// <summary>
        /// The drag start point; it is one corner of the new object and the fixed end of the rubber
        /// band.
        /// </summary>
        private Point pocatecniBod;
        /// <summary>
        /// The last mouse position seen; it gives the move delta and says where the previous XOR
        /// band was drawn so it can be erased.
        /// </summary>
        private Point predchoziBod;

        public MainForm()
        {
            InitializeComponent();
            // Each combo needs a selection because VytvorPero and VytvorStetec cast SelectedItem
            // to a value type, and unboxing a null item would throw.
            stylPeraComboBox.SelectedIndex = 0;
            vyplnComboBox.SelectedIndex = 0;
            srafovaniComboBox.SelectedIndex = 0;
            zarovnaniComboBox.SelectedIndex = 0;
            svisleZarovnaniComboBox.SelectedIndex = 0;
            // Dokud strana neexistuje, strana, nástroje a příkazy, které ji potřebují, jsou vypnuté.
            PovolStranu(false);
        }

        private void PovolStranu(bool povolit)
        {
            platno.Visible = povolit;
            nastrojePanel.Enabled = povolit;
            ulozitToolStripMenuItem.Enabled = povolit;
            ulozitJakoToolStripMenuItem.Enabled = povolit;
            exportovatToolStripMenuItem.Enabled = povolit;
            publikovatToolStripMenuItem.Enabled = povolit;
        }

        private void ZobrazStranu()
        {
            // The canvas takes the page's pixel size from the controller before it is enabled and
            // repainted.
            platno.Size = new Size(igrafika.GetSirkaGrafickeStrany(), igrafika.GetVyskaGrafickeStrany());
            PovolStranu(true);
            platno.Invalidate();
        }

        /// <summary>
        /// Nechá uživatele vybrat soubor; vrací null, když výběr zruší.
        /// </summary>
        protected virtual string VyberSoubor(FileDialog dialog, string filtr)
        {
            // The dialog is disposed here, so each caller passes a freshly created one and must
            // not use it afterwards.
            using (dialog)
            {
                dialog.Filter = filtr;
                // Any result other than OK, including closing the dialog, gives null; callers
                // treat null as a cancelled action.
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : null;
            }
        }

        #region Soubor
        /// <summary>
        /// Při neuložených změnách se zeptá na uložení; vrací false, když uživatel akci zruší.
        /// </summary>
        private bool UlozitZmeny()
        {
            // When the controller reports nothing to save, the calling action proceeds without
            // asking.
            if (!igrafika.GetUlozit())
                return true;
            // Yes saves, and can still end in false if Save As is cancelled. No discards the
            // changes. Cancel or closing the box returns false, so the caller stops.
            switch (Hlaska.HlaskaQuestionThreeButtons("Grafická strana obsahuje neuložené změny. Chcete je uložit?"))
            {
                case DialogResult.Yes:
                    return Ulozit();
                case DialogResult.No:
                    return true;
                default:
                    return false;
            }
        }

        private bool Ulozit()
        {
            // A page that was never saved or opened has no file name, so Save falls back to Save
            // As.
            if (igrafika.GetFileName() == null)
                return UlozitJako();
            igrafika.Serializuj(igrafika.GetFileName());
            return true;
        }

        private bool UlozitJako()
        {
            string soubor = VyberSoubor(new SaveFileDialog(), filtrStrany);
            if (soubor == null)
                return false;
            // The file name is recorded only after Serializuj returns, so later plain saves go to
            // this file.
            igrafika.Serializuj(soubor);
            igrafika.SetFileName(soubor);
            return true;
        }

        private void novaStranaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cancelling the save prompt keeps the current page and skips the new-page dialog.
            if (!UlozitZmeny())
                return;
            using (NovaStrana dlg = new NovaStrana())
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // The page built by the dialog replaces the controller's page; a cancelled
                    // dialog leaves the old page as it was.
                    igrafika.NastavGrafickouStranu(dlg.grafickaStrana);
                    ZobrazStranu();
                }
            }
        }

        private void otevritToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!UlozitZmeny())
                return;
            string soubor = VyberSoubor(new OpenFileDialog(), filtrStrany);
            if (soubor == null)
                return;
            try
            {
                // If Deserializuj throws, the file name is not set and the page is not shown; only
                // the error message appears.
                igrafika.Deserializuj(soubor);
                igrafika.SetFileName(soubor);
                ZobrazStranu();
            }
            catch (Exception ex)
            {
                Hlaska.HlaskaError("Soubor nelze otevřít: " + ex.Message);
            }
        }

        private void ulozitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Ulozit();
        }

        private void ulozitJakoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UlozitJako();
        }

        private void exportovatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "JPEG (*.jpg)|*.jpg|PNG (*.png)|*.png|GIF (*.gif)|*.gif|BMP (*.bmp)|*.bmp|TIFF (*.tif)|*.tif|PDF (*.pdf)|*.pdf";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // FilterIndex is 1-based, so picking the second filter (PNG) gives
                    // typyExportu[1], which is "PNG".
                    igrafika.Export(typyExportu[dlg.FilterIndex - 1], dlg.FileName);
                    platno.Invalidate();
                }
            }
        }

        private void konecToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so the unsaved-changes prompt also runs for this menu
            // item.
            Close();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Setting Cancel keeps the window open; this covers both the Exit menu item and the
            // window's close button.
            if (!UlozitZmeny())
                e.Cancel = true;
        }
        #endregion

        #region Kontakty
        private void novyKontaktToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (KontaktForm dlg = new KontaktForm())
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                try
                {
                    // An error from AddKontakt is only reported; the dialog has already closed
                    // with OK, so the entered contact is not kept anywhere else.
                    ikontakt.AddKontakt(dlg.kontakt);
                }
                catch (Exception ex)
                {
                    Hlaska.HlaskaError("Kontakt nebyl uložen, chyba: " + ex.Message);
                }
            }
        }

        private void seznamKontaktuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (KontaktSeznamForm dlg = new KontaktSeznamForm())
                dlg.ShowDialog(this);
        }

        private void importXmlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string soubor = VyberSoubor(new OpenFileDialog(), filtrXml);
            // The import returns a text that is shown to the user as an information message.
            if (soubor != null)
                Hlaska.HlaskaInformation(ikontakt.DeserealizaceXML(soubor));
        }

        private void exportXmlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string soubor = VyberSoubor(new SaveFileDialog(), filtrXml);
            if (soubor != null)
                ikontakt.SerealizaceXML(soubor);
        }

        private void importCsvToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string soubor = VyberSoubor(new OpenFileDialog(), filtrCsv);
            if (soubor != null)
                Hlaska.HlaskaInformation(ikontakt.ImportCSV(soubor));
        }

        private void exportCsvToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string soubor = VyberSoubor(new SaveFileDialog(), filtrCsv);
            if (soubor != null)
                ikontakt.ExportCSV(soubor);
        }
        #endregion

        #region Publikovat
        private void emailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (EmailForm dlg = new EmailForm())
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                try
                {
                    // The page goes along as a PDF built in memory, together with its kind, as an
                    // attachment named in the dialog.
                    ipublikovani.OdesliEmail(dlg.Predmet, dlg.TextZpravy, dlg.NazevPrilohy, igrafika.GetDruhGrafickeStrany(), igrafika.MemoryPDF());
                }
                catch (Exception ex)
                {
                    Hlaska.HlaskaError("E-mail se nepodařilo odeslat, chyba: " + ex.Message);
                }
                platno.Invalidate();
            }
        }

        private void facebookToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The login browser appears only before the first successful login; cancelling it
            // returns without opening the post dialog.
            if (!facebookPrihlasen)
            {
                using (ProhlizecFacebookForm dlg = new ProhlizecFacebookForm())
                {
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                        return;
                    // The access token comes from the OAuth result the browser dialog collected.
                    ipublikovani.FacebookSetAccessToken(dlg.FacebookOAuthResult.AccessToken);
                    facebookPrihlasen = true;
                }
            }
            using (PostForm dlg = new PostForm())
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    ipublikovani.FacebookPostImage(dlg.TextZpravy, dlg.NazevObrazku, igrafika.GetImageStream());
            }
            platno.Invalidate();
        }

        private void twitterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The login dialog opens with the authorization address from ipublikovani, and the
                // PIN the user enters is exchanged for an access token.
                if (!ipublikovani.TwitterLogedIn())
                {
                    using (ProhlizecTwitterForm dlg = new ProhlizecTwitterForm(ipublikovani.TwitterGetUri()))
                    {
                        if (dlg.ShowDialog(this) != DialogResult.OK)
                            return;
                        ipublikovani.TwitterExchangeRequestTokenForAnAccesToken(dlg.Pin);
                    }
                }
                // Checked again because the PIN exchange may not have logged in; in that case the
                // handler returns without posting or showing a message.
                if (!ipublikovani.TwitterLogedIn())
                    return;
                using (PostForm dlg = new PostForm())
                {
                    // Because of the short-circuit, the post is sent only when the dialog returns
                    // OK, and the error is shown only when the post reports false.
                    if (dlg.ShowDialog(this) == DialogResult.OK
                        && !ipublikovani.TwitterPostImageMessage(dlg.TextZpravy, dlg.NazevObrazku, igrafika.GetImageStream()))
                        Hlaska.HlaskaError("Zprávu se nepodařilo odeslat na Twitter.");
                }
                platno.Invalidate();
            }
            catch (Exception ex)
            {
                // This catch covers getting the authorization address, the token exchange and the
                // post itself.
                Hlaska.HlaskaError("Twitter není dostupný, chyba: " + ex.Message);
            }
        }
        #endregion

        private void nastaveniToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SetingsForm dlg = new SetingsForm())
                dlg.ShowDialog(this);
            // Antialiasing se mohl změnit.
            platno.Invalidate();
        }

        #region Nástroje
        private void rezim_CheckedChanged(object sender, EventArgs e)
        {
            // All mode radio buttons share this handler. CheckedChanged fires for both the button
            // being unchecked and the one being checked, so the unchecked one returns here.
            RadioButton tlacitko = (RadioButton)sender;
            if (!tlacitko.Checked)
                return;
            if (tlacitko == obrazekRadioButton)
            {
                // Obrázek pro příští tažení se vybere hned.
                string soubor = VyberSoubor(new OpenFileDialog(), "Obrázky|*.jpg;*.jpeg;*.png;*.gif;*.bmp;*.tif;*.tiff");
                if (soubor == null)
                {
                    // Cancelling the file choice switches back to selection mode. That raises this
                    // handler again for vyberRadioButton, which sets the selection mode.
                    vyberRadioButton.Checked = true;
                    return;
                }
                obrazek = Image.FromFile(soubor);
            }
            // The Tag of each mode button holds its RezimKresleni value; a button without one
            // fails this cast.
            igrafika.SetRezimKresleni((RezimKresleni)tlacitko.Tag);
        }

        private void barva_Click(object sender, EventArgs e)
        {
            // This handler is shared by the colour buttons. The button's BackColor is the stored
            // colour, which VytvorPero, VytvorStetec and the text calls read later.
            Button tlacitko = (Button)sender;
            using (ColorDialog dlg = new ColorDialog())
            {
                dlg.Color = tlacitko.BackColor;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    tlacitko.BackColor = dlg.Color;
            }
        }

        private void pismoButton_Click(object sender, EventArgs e)
        {
            using (FontDialog dlg = new FontDialog())
            {
                dlg.Font = pismo;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    pismo = dlg.Font;
            }
        }

        private Pen VytvorPero()
        {
            Pen pero = new Pen(barvaPeraButton.BackColor, (float)sirkaPeraNumericUpDown.Value);
            // The cast requires the style combo's items to be DashStyle values.
            pero.DashStyle = (DashStyle)stylPeraComboBox.SelectedItem;
            return pero;
        }

        /// <summary>
        /// Jen štětce, které GrafickyObjekt umí uložit: žádný, SolidBrush a HatchBrush.
        /// </summary>
        private Brush VytvorStetec()
        {
            // Index 0 (or none) gives no fill, that is null. Index 1 gives a solid fill in the
            // fill colour. Index 2 gives a hatch with the fill colour in front and the
            // background-button colour behind.
            switch (vyplnComboBox.SelectedIndex)
            {
                case 1:
                    return new SolidBrush(barvaVyplneButton.BackColor);
                case 2:
                    return new HatchBrush((HatchStyle)srafovaniComboBox.SelectedItem, barvaVyplneButton.BackColor, barvaPozadiButton.BackColor);
                default:
                    return null;
            }
        }

        private StringFormat VytvorFormatTextu()
        {
            // Položky jdou v pořadí StringAlignment: Near, Center, Far.
            StringFormat format = new StringFormat();
            // The cast maps a combo index straight to an enum value; for example, index 1 gives
            // StringAlignment.Center.
            format.Alignment = (StringAlignment)zarovnaniComboBox.SelectedIndex;
            format.LineAlignment = (StringAlignment)svisleZarovnaniComboBox.SelectedIndex;
            return format;
        }

        private void aplikovatButton_Click(object sender, EventArgs e)
        {
            // Nothing is applied when no object is selected.
            if (igrafika.GetOznaceny() == null)
                return;
            // All current tool settings overwrite the selected object's style at once, not only
            // the ones the user changed.
            igrafika.SetGrafickyObjekt(VytvorPero(), VytvorStetec(), textTextBox.Text, VytvorFormatTextu(), pismo, barvaTextuButton.BackColor);
            platno.Invalidate();
        }

        private void poradi_Click(object sender, EventArgs e)
        {
            if (igrafika.GetOznaceny() == null)
                return;
            // Each button maps to one reorder call; any other sender, including the delete button
            // and the Delete key, removes the selected object.
            if (sender == nahoruButton)
                igrafika.PosunNahoru();
            else if (sender == doluButton)
                igrafika.PosunDolu();
            else if (sender == doPoprediButton)
                igrafika.PosunDoPopredi();
            else if (sender == doPozadiButton)
                igrafika.PosunDoPozadi();
            else
                igrafika.OdeberOznaceny();
            platno.Invalidate();
        }

        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete v textových polích maže text, ne objekt.
            if (e.KeyCode == Keys.Delete && platno.Visible && !textTextBox.Focused && !sirkaPeraNumericUpDown.ContainsFocus)
                poradi_Click(smazatButton, e);
        }
        #endregion

        #region Strana
        private void platno_Paint(object sender, PaintEventArgs e)
        {
            // The whole canvas is cleared every time, and antialiasing is read from the settings
            // on each paint, so a changed setting shows on the next repaint.
            e.Graphics.Clear(Color.White);
            e.Graphics.SmoothingMode = inastaveni.isAntialiasing() ? SmoothingMode.AntiAlias : SmoothingMode.None;
            igrafika.Vykreslovani(e.Graphics);
        }

        /// <summary>
        /// Úchyty v pořadí, v jakém je testuje OznaceniUchytu; čára má jen dva.
        /// </summary>
        private static Rectangle[] Uchyty(GrafickyObjekt objekt)
        {
            // Through dynamic, the handle properties are looked up on the object's runtime type.
            // The indices are 0 start, 1 end, 2 bottom-left, 3 top-right, 4 bottom, 5 right, 6 top
            // and 7 left, which matches the cases in Roztahni.
            dynamic o = objekt;
            if (objekt is Cara)
                return new Rectangle[] { o.PocatecniUchyt, o.KoncovyUchyt };
            return new Rectangle[] { o.PocatecniUchyt, o.KoncovyUchyt, o.LevyDolni, o.PravyHorni, o.DolniUchyt, o.PravyUchyt, o.HorniUchyt, o.LevyUchyt };
        }

        private void platno_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag.
            if (e.Button != MouseButtons.Left)
                return;
            // The drag state is set in every mode, so the drawing modes also get their start
            // point.
            tazeni = true;
            pocatecniBod = e.Location;
            predchoziBod = e.Location;
            if (igrafika.GetRezimKresleni() != RezimKresleni.vyber)
                return;
            // A hit on a handle wins over a hit on the body. FindIndex returns the first handle
            // rectangle containing the point; for example, a click inside KoncovyUchyt gives 1.
            if (igrafika.UchytObsahuje(e.Location))
            {
                igrafika.SetRezimOvladaniObjektu(RezimOvladaniObjektu.roztahovani);
                igrafika.SetCisloUchytu(Array.FindIndex(Uchyty(igrafika.GetOznaceny()), u => u.Contains(e.Location)));
            }
            else if (igrafika.OznacenyObsahuje(e.Location) || igrafika.Obsahuje(e.Location) != null)
                igrafika.SetRezimOvladaniObjektu(RezimOvladaniObjektu.posouvani);
            platno.Invalidate();
        }

        private void platno_MouseMove(object sender, MouseEventArgs e)
        {
            if (!tazeni)
                return;
            if (igrafika.GetRezimKresleni() == RezimKresleni.vyber)
            {
                GrafickyObjekt oznaceny = igrafika.GetOznaceny();
                // With nothing selected the handler returns before predchoziBod is updated, so
                // nothing moves.
                if (oznaceny == null)
                    return;
                if (igrafika.GetRezimOvladaniObjektu() == RezimOvladaniObjektu.posouvani)
                    Posun(oznaceny, e.X - predchoziBod.X, e.Y - predchoziBod.Y);
                else if (igrafika.GetRezimOvladaniObjektu() == RezimOvladaniObjektu.roztahovani)
                    Roztahni(oznaceny, igrafika.GetCisloUchytu(), e.Location);
                platno.Invalidate();
            }
            else
            {
                // Gumová čára se kreslí XORem: nové nakreslení předchozí smaže.
                if (predchoziBod != pocatecniBod)
                    KresliGumu(predchoziBod);
                KresliGumu(e.Location);
            }
            // Updated after each move so that the next delta and the next erase use this point.
            predchoziBod = e.Location;
        }

        private void platno_MouseUp(object sender, MouseEventArgs e)
        {
            if (!tazeni)
                return;
            tazeni = false;
            RezimKresleni rezim = igrafika.GetRezimKresleni();
            if (rezim == RezimKresleni.vyber)
            {
                // Selection mode only ends the move or resize here; it adds no object.
                igrafika.SetRezimOvladaniObjektu(RezimOvladaniObjektu.nic);
                return;
            }
            // The last XOR band is erased before the real object is added, so no band outline is
            // left on the canvas.
            if (predchoziBod != pocatecniBod)
                KresliGumu(predchoziBod);
            if (rezim == RezimKresleni.obrazek)
                igrafika.AddGrafickyObjekt(pocatecniBod, e.Location, VytvorPero(), obrazek);
            else
                igrafika.AddGrafickyObjekt(pocatecniBod, e.Location, VytvorPero(), VytvorStetec(), textTextBox.Text, VytvorFormatTextu(), pismo, barvaTextuButton.BackColor);
            platno.Invalidate();
        }

        private void KresliGumu(Point konec)
        {
            // Line mode draws an XOR line and ellipse mode an XOR ellipse; any other mode, such as
            // rectangle, text or image, shows a rectangle between the start point and the pointer.
            switch (igrafika.GetRezimKresleni())
            {
                case RezimKresleni.cara:
                    platno.XorDrawLine(pocatecniBod.X, pocatecniBod.Y, konec.X, konec.Y);
                    break;
                case RezimKresleni.elipsa:
                    platno.XorDrawEllipse(pocatecniBod.X, pocatecniBod.Y, konec.X, konec.Y);
                    break;
                default:
                    platno.XorDrawRectangle(pocatecniBod.X, pocatecniBod.Y, konec.X, konec.Y);
                    break;
            }
        }

        private static void Posun(GrafickyObjekt objekt, int dx, int dy)
        {
            Point poc = new Point(objekt.PocatecniBod.X + dx, objekt.PocatecniBod.Y + dy);
            Point kon = new Point(objekt.KoncovyBod.X + dx, objekt.KoncovyBod.Y + dy);
            // A line takes its two points directly; other objects change through ZmenSouradnice,
            // found at run time through dynamic.
            if (objekt is Cara)
            {
                objekt.PocatecniBod = poc;
                objekt.KoncovyBod = kon;
            }
            else
                ((dynamic)objekt).ZmenSouradnice(poc, kon);
        }

        /// <summary>
        /// Přesune tažený úchyt na bod; číslo úchytu je index z Uchyty.
        /// </summary>
        private static void Roztahni(GrafickyObjekt objekt, int cisloUchytu, Point bod)
        {
            if (objekt is Cara)
            {
                if (cisloUchytu == 0)
                    objekt.PocatecniBod = bod;
                else
                    objekt.KoncovyBod = bod;
                return;
            }
            // PocatecniBod supplies the left and top values and KoncovyBod the right and bottom,
            // and each handle replaces only its own sides. For example, for (10,10)-(50,40),
            // dragging handle 4 to (30,60) gives (10,10)-(50,60) with X ignored, and handle 2 to
            // (5,45) gives (5,10)-(50,45).
            int vlevo = objekt.PocatecniBod.X, nahore = objekt.PocatecniBod.Y;
            int vpravo = objekt.KoncovyBod.X, dole = objekt.KoncovyBod.Y;
            // A handle number outside 0 to 7 matches no case, so the object keeps its coordinates.
            switch (cisloUchytu)
            {
                case 0: vlevo = bod.X; nahore = bod.Y; break;
                case 1: vpravo = bod.X; dole = bod.Y; break;
                case 2: vlevo = bod.X; dole = bod.Y; break;
                case 3: vpravo = bod.X; nahore = bod.Y; break;
                case 4: dole = bod.Y; break;
                case 5: vpravo = bod.X; break;
                case 6: nahore = bod.Y; break;
                case 7: vlevo = bod.X; break;
            }
            ((dynamic)objekt).ZmenSouradnice(new Point(vlevo, nahore), new Point(vpravo, dole));
        }
        #endregion
    }
}
