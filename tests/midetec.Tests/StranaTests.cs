/*
 * Exercises the main window through its private handlers. NovaStrana opens a shown window with a
 * new page, Nakresli draws by feeding the canvas mouse handlers a press, two moves and a release,
 * and Grafika exposes the window's graphics object so tests can read the selection, handles, saved
 * state and rendered pixels. Every test body runs inside Ui.Spust, and helpers called from there
 * run inline because Spust skips the invoke when already on the UI thread. Dialogs are answered by
 * Ui.Odpovez or OdpovezHlasce, registered before the click that opens them, and Okno.Soubor
 * supplies the path for every file dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using midetec.Controler;
using midetec.Interface;
using midetec.Model;
using midetec.View;
using Xunit;

namespace midetec.Tests
{
    /// <summary>
    /// The main window, the page, drawing, selection, order, files and export.
    /// </summary>
    [Collection("Program")]
    public class StranaTests
    {
        /// <summary>
        /// A shown main window with a new page from Soubor → Nová strana (A5, 96 DPI, first kind).
        /// </summary>
        internal static Okno NovaStrana()
        {
            return Ui.Spust(() =>
            {
                Okno okno = new Okno();
                okno.Show();
                // Mono scales the window to its font once it has been shown.
                Application.DoEvents();
                // Answering NovaStrana with OK and untouched fields takes its default format,
                // resolution and kind.
                Ui.Odpovez<NovaStrana>(d => d.DialogResult = DialogResult.OK);
                okno.Klik("novaStranaToolStripMenuItem");
                return okno;
            });
        }

        internal static ISpravaGrafiky Grafika(Okno okno)
        {
            return Ui.Pole<ISpravaGrafiky>(okno, "igrafika");
        }

        /// <summary>
        /// Draws with the named tool by pressing at (x1, y1), moving to the midpoint and then to
        /// (x2, y2), and releasing there; for (60, 20) to (10, 90) the middle move goes to (35,
        /// 55). DoEvents lets the queued repaint run before the next step reads the image.
        /// </summary>
        internal static void Nakresli(Okno okno, string nastroj, int x1, int y1, int x2, int y2)
        {
            Ui.Pole<RadioButton>(okno, nastroj + "RadioButton").Checked = true;
            okno.Mys("MouseDown", x1, y1);
            okno.Mys("MouseMove", (x1 + x2) / 2, (y1 + y2) / 2);
            okno.Mys("MouseMove", x2, y2);
            okno.Mys("MouseUp", x2, y2);
            Application.DoEvents();
        }

        /// <summary>
        /// Switches the fill combo to its second entry and stores the colour in the button's
        /// BackColor; the tests rely on the colour being read from there when the next object is
        /// drawn or settings are applied.
        /// </summary>
        private static void Vypln(Okno okno, Color barva)
        {
            Ui.Pole<ComboBox>(okno, "vyplnComboBox").SelectedIndex = 1;
            Ui.Pole<Button>(okno, "barvaVyplneButton").BackColor = barva;
        }

        /// <summary>
        /// Reads a pixel of the page as rendered by GetImage, so it shows which object is drawn on
        /// top at that point.
        /// </summary>
        private static Color Pixel(Okno okno, int x, int y)
        {
            return ((Bitmap)Grafika(okno).GetImage()).GetPixel(x, y);
        }

        [Fact]
        public void StartBezStranyMaStranuANastrojeVypnute()
        {
            Ui.Spust(() =>
            {
                // A plain MainForm with no page yet: the canvas is hidden, and the tools and the
                // export and publish menus are disabled.
                MainForm okno = new MainForm();
                okno.Show();
                Assert.False(Ui.Pole<DoubleBuffPanel>(okno, "platno").Visible);
                Assert.False(Ui.Pole<Panel>(okno, "nastrojePanel").Enabled);
                Assert.False(Ui.Pole<ToolStripMenuItem>(okno, "exportovatToolStripMenuItem").Enabled);
                Assert.False(Ui.Pole<ToolStripMenuItem>(okno, "publikovatToolStripMenuItem").Enabled);
                okno.Hide();
            });
        }

        [Fact]
        public void NovaStranaMaVelikostFormatuADruh()
        {
            Ui.Spust(() =>
            {
                Okno okno = NovaStrana();
                // 559 x 794 pixels is A5 at 96 DPI; the same rounding of millimetres / 25.4 × DPI
                // gives 210 / 25.4 × 300 ≈ 2480 and 297 / 25.4 × 300 ≈ 3508 for A4 at 300.
                Assert.Equal(new Size(559, 794), Ui.Pole<DoubleBuffPanel>(okno, "platno").Size);
                Assert.True(Ui.Pole<DoubleBuffPanel>(okno, "platno").Visible);
                Assert.Equal("Leták", Grafika(okno).GetDruhGrafickeStrany());
                Assert.Equal(new[] { 2480, 3508 }, new SpravaGrafiky().VypocetRozliseni("A4", 300));
            });
        }

        [Fact]
        public void KazdyNastrojKresliSvujObjekt()
        {
            string png = Path.Combine(Prostredi.Slozka, "obrazek.png");
            using (Bitmap b = new Bitmap(20, 20))
                b.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            Ui.Spust(() =>
            {
                Okno okno = NovaStrana();
                // Okno.Soubor answers the file dialog that the image tool opens.
                okno.Soubor = png;
                Ui.Pole<TextBox>(okno, "textTextBox").Text = "Akce";
                Type[] typy = { typeof(Obdelnik), typeof(Elipsa), typeof(Cara), typeof(TextPole), typeof(Obrazek) };
                string[] nastroje = { "obdelnik", "elipsa", "cara", "text", "obrazek" };
                for (int i = 0; i < nastroje.Length; i++)
                {
                    // Each object is dragged from right to left, from (60, y) to (10, y + 70), one
                    // row 100 pixels lower per tool.
                    Nakresli(okno, nastroje[i], 60, 20 + i * 100, 10, 90 + i * 100);
                    GrafickyObjekt objekt = Grafika(okno).GetOznaceny();
                    Assert.IsType(typy[i], objekt);
                    // A line keeps the point where the drag started, here (60, 220) for the third
                    // tool; every other object is stored with its top-left corner as the start and
                    // its bottom-right corner as the end.
                    if (objekt is Cara)
                        Assert.Equal(new Point(60, 220), objekt.PocatecniBod);
                    else
                        Assert.Equal(new[] { new Point(10, 20 + i * 100), new Point(60, 90 + i * 100) }, new[] { objekt.PocatecniBod, objekt.KoncovyBod });
                }
                // (30, 350) lies inside the text object's row (320 to 390) and (30, 450) inside
                // the image's row (420 to 490).
                Assert.Equal("Akce", ((TextPole)Grafika(okno).Obsahuje(new Point(30, 350))).Text);
                Assert.NotNull(((Obrazek)Grafika(okno).Obsahuje(new Point(30, 450))).Img);
                // A click without a drag adds nothing.
                Nakresli(okno, "obdelnik", 300, 300, 300, 300);
                Assert.Null(Grafika(okno).Obsahuje(new Point(300, 300)));
            });
        }

        [Fact]
        public void OznacenyObjektSePosouvaRoztahujeMeniAMaze()
        {
            Ui.Spust(() =>
            {
                Okno okno = NovaStrana();
                Nakresli(okno, "obdelnik", 100, 100, 200, 200);
                Nakresli(okno, "cara", 300, 300, 400, 350);
                Nakresli(okno, "cara", 300, 450, 400, 450);
                Ui.Pole<RadioButton>(okno, "vyberRadioButton").Checked = true;
                ISpravaGrafiky grafika = Grafika(okno);

                // Click selects, drag moves by the mouse's step.
                okno.Mys("MouseDown", 150, 150);
                Assert.IsType<Obdelnik>(grafika.GetOznaceny());
                // The drag from (150, 150) to (160, 170) moves both corners by (10, 20), so (100,
                // 100)–(200, 200) becomes (110, 120)–(210, 220).
                okno.Mys("MouseMove", 160, 170);
                okno.Mys("MouseUp", 160, 170);
                Obdelnik obdelnik = (Obdelnik)grafika.GetOznaceny();
                Assert.Equal(new Point(110, 120), obdelnik.PocatecniBod);
                Application.DoEvents();

                // The bottom-right corner handle (210, 220), then the left edge handle (110, 170).
                okno.Mys("MouseDown", 210, 220);
                // Handle 1 is the bottom-right corner; dragging it to (250, 260) moves only the
                // end point.
                Assert.Equal(1, grafika.GetCisloUchytu());
                okno.Mys("MouseMove", 250, 260);
                okno.Mys("MouseUp", 250, 260);
                Assert.Equal(new Point(250, 260), obdelnik.KoncovyBod);
                Application.DoEvents();
                // After the resize the rectangle spans y 120 to 260, so the middle of its left
                // edge is (110, 190); handle 7 there changes only x, taking the start to (90,
                // 120).
                okno.Mys("MouseDown", 110, 190);
                Assert.Equal(7, grafika.GetCisloUchytu());
                okno.Mys("MouseMove", 90, 150);
                okno.Mys("MouseUp", 90, 150);
                Assert.Equal(new[] { new Point(90, 120), new Point(250, 260) }, new[] { obdelnik.PocatecniBod, obdelnik.KoncovyBod });
                // Releasing the mouse returns the control mode to nic.
                Assert.Equal(RezimOvladaniObjektu.nic, grafika.GetRezimOvladaniObjektu());

                // A line's end handle moves that end only.
                okno.Mys("MouseDown", 350, 325);
                okno.Mys("MouseUp", 350, 325);
                Application.DoEvents();
                // (350, 325) is the middle of the line from (300, 300) to (400, 350), so the click
                // above selects it; this press at (400, 350) then grabs its end handle.
                okno.Mys("MouseDown", 400, 350);
                okno.Mys("MouseMove", 420, 380);
                okno.Mys("MouseUp", 420, 380);
                Assert.Equal(new[] { new Point(300, 300), new Point(420, 380) }, new[] { grafika.GetOznaceny().PocatecniBod, grafika.GetOznaceny().KoncovyBod });
                // A horizontal line is hit as well.
                okno.Mys("MouseDown", 350, 451);
                // The click is one pixel below the line at y 450 and still selects it, as its
                // start point shows.
                okno.Mys("MouseUp", 350, 451);
                Assert.Equal(new Point(300, 450), grafika.GetOznaceny().PocatecniBod);

                // Apply the tool settings to the selected object, then delete it with the Delete key.
                okno.Mys("MouseDown", 150, 150);
                // (150, 150) is still inside the rectangle, now (90, 120)–(250, 260), so it is
                // selected again before Aplikovat copies the fill and pen width onto it.
                okno.Mys("MouseUp", 150, 150);
                Vypln(okno, Color.Red);
                Ui.Pole<NumericUpDown>(okno, "sirkaPeraNumericUpDown").Value = 3;
                okno.Klik("aplikovatButton");
                Assert.Equal(3, obdelnik.Pero.Width);
                Assert.Equal(Color.Red.ToArgb(), ((SolidBrush)obdelnik.Stetec).Color.ToArgb());
                // The Delete key goes through the form's KeyDown handler, which removes the
                // selected object.
                Ui.Volej(okno, "MainForm_KeyDown", okno, new KeyEventArgs(Keys.Delete));
                Assert.Null(grafika.GetOznaceny());
                Assert.Null(grafika.Obsahuje(new Point(150, 150)));
            });
        }

        [Fact]
        public void PoradiKresleniSeMeni()
        {
            Ui.Spust(() =>
            {
                Okno okno = NovaStrana();
                // Red (10, 10)–(60, 60) is drawn first and blue (40, 40)–(100, 100) second; both
                // cover (50, 50), so that pixel shows whichever is on top.
                Vypln(okno, Color.Red);
                Nakresli(okno, "obdelnik", 10, 10, 60, 60);
                Vypln(okno, Color.Blue);
                Nakresli(okno, "obdelnik", 40, 40, 100, 100);
                Ui.Pole<RadioButton>(okno, "vyberRadioButton").Checked = true;
                Action<string, Color> krok = (tlacitko, nahore) =>
                {
                    // (20, 20) lies only in the red rectangle, so each step selects red before the
                    // button moves it: to front shows red, to back blue, one up red, one down
                    // blue.
                    okno.Mys("MouseDown", 20, 20);
                    okno.Mys("MouseUp", 20, 20);
                    // One handler serves all four order buttons and tells them apart by the
                    // sender, so the button itself is passed.
                    Ui.Volej(okno, "poradi_Click", Ui.Pole<Button>(okno, tlacitko), EventArgs.Empty);
                    Assert.Equal(nahore.ToArgb(), Pixel(okno, 50, 50).ToArgb());
                };
                Assert.Equal(Color.Blue.ToArgb(), Pixel(okno, 50, 50).ToArgb());
                krok("doPoprediButton", Color.Red);
                krok("doPozadiButton", Color.Blue);
                krok("nahoruButton", Color.Red);
                krok("doluButton", Color.Blue);
            });
        }

        [Fact]
        public void StranaSeUloziAOtevre()
        {
            string soubor = Path.Combine(Prostredi.Slozka, "strana.gst");
            string png = Path.Combine(Prostredi.Slozka, "obrazek-strany.png");
            using (Bitmap b = new Bitmap(20, 20))
                b.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            Ui.Spust(() =>
            {
                Okno okno = NovaStrana();
                // The green fill is set before the text is drawn, so the saved object carries it
                // and the reopened copy can be checked for it.
                Vypln(okno, Color.Green);
                Ui.Pole<TextBox>(okno, "textTextBox").Text = "Pozvánka";
                Nakresli(okno, "text", 10, 10, 200, 100);
                okno.Soubor = png;
                Nakresli(okno, "obrazek", 10, 200, 100, 300);
                // Okno.Soubor is switched from the image to the page path because the same
                // override also answers the save dialog.
                okno.Soubor = soubor;
                okno.Klik("ulozitToolStripMenuItem");
                // After saving, GetUlozit reports no unsaved changes and the page remembers its
                // file name.
                Assert.False(Grafika(okno).GetUlozit());
                Assert.Equal(soubor, Grafika(okno).GetFileName());

                // A second window, never shown, opens the file; its tools become enabled and both
                // objects come back at their places.
                Okno druhe = new Okno();
                druhe.Soubor = soubor;
                druhe.Klik("otevritToolStripMenuItem");
                Assert.Equal(soubor, Grafika(druhe).GetFileName());
                Assert.True(Ui.Pole<Panel>(druhe, "nastrojePanel").Enabled);
                TextPole text = (TextPole)Grafika(druhe).Obsahuje(new Point(50, 50));
                Assert.Equal("Pozvánka", text.Text);
                Assert.Equal(Color.Green.ToArgb(), ((SolidBrush)text.Stetec).Color.ToArgb());
                Assert.NotNull(((Obrazek)Grafika(druhe).Obsahuje(new Point(50, 250))).Img);

                // A file that is no page is reported and changes nothing.
                File.WriteAllText(soubor + ".spatny", "nic");
                Okno treti = new Okno();
                treti.Soubor = soubor + ".spatny";
                // The unreadable file shows a message box, answered with OK, and the third window
                // keeps its tools disabled.
                Ui.OdpovezHlasce(DialogResult.OK);
                treti.Klik("otevritToolStripMenuItem");
                Assert.False(Ui.Pole<Panel>(treti, "nastrojePanel").Enabled);
                // A file of another type is refused before anything in it is created.
                using (FileStream fs = File.Create(soubor + ".cizi"))
                    new BinaryFormatter().Serialize(fs, new List<string> { "nic" });
                // Deserializuj is called directly rather than through the menu, so Assert.Throws
                // receives the exception.
                Assert.Throws<SerializationException>(() => Grafika(treti).Deserializuj(soubor + ".cizi"));
            });
        }

        [Fact]
        public void NeulozeneZmenySeNabidnouKUlozeni()
        {
            string soubor = Path.Combine(Prostredi.Slozka, "zmeny.gst");
            Ui.Spust(() =>
            {
                Okno okno = NovaStrana();
                Nakresli(okno, "elipsa", 10, 10, 50, 50);
                // Drawing marks the page as changed, which makes the next new page or close ask
                // first.
                Assert.True(Grafika(okno).GetUlozit());
                // Cancel stops the new page; the page stays.
                Ui.OdpovezHlasce(DialogResult.Cancel);
                okno.Klik("novaStranaToolStripMenuItem");
                // The ellipse is still selected, showing the page was not replaced.
                Assert.NotNull(Grafika(okno).GetOznaceny());
                // Yes saves under a new name first, then the new page comes.
                okno.Soubor = soubor;
                Ui.OdpovezHlasce(DialogResult.Yes);
                // Both answers are registered before the click: the message box comes first and
                // Yes saves to Okno.Soubor, then the NovaStrana dialog opens.
                Ui.Odpovez<NovaStrana>(d => d.DialogResult = DialogResult.OK);
                okno.Klik("novaStranaToolStripMenuItem");
                Assert.True(File.Exists(soubor));
                // The new page has no selection and no unsaved changes.
                Assert.Null(Grafika(okno).GetOznaceny());
                Assert.False(Grafika(okno).GetUlozit());
                // Closing the window asks too; Cancel keeps it open.
                Nakresli(okno, "elipsa", 10, 10, 50, 50);
                // Cancel starts false, so a true value afterwards can only come from the closing
                // handler.
                FormClosingEventArgs zavirani = new FormClosingEventArgs(CloseReason.UserClosing, false);
                Ui.OdpovezHlasce(DialogResult.Cancel);
                Ui.Volej(okno, "MainForm_FormClosing", okno, zavirani);
                Assert.True(zavirani.Cancel);
            });
        }

        [Fact]
        public void ExportVeVsechFormatech()
        {
            Ui.Spust(() =>
            {
                Okno okno = NovaStrana();
                Nakresli(okno, "obdelnik", 10, 10, 100, 100);
                // Each type is exported to its own file, and its first four bytes, as hex without
                // the dashes BitConverter puts between them, must start with the matching entry;
                // StartsWith allows entries shorter than four bytes.
                string[] typy = { "JPEG", "PNG", "GIF", "BMP", "TIFF", "PDF" };
                string[] zacatky = { "FFD8", "89504E47", "47494638", "424D", "49492A00", "25504446" };
                for (int i = 0; i < typy.Length; i++)
                {
                    string soubor = Path.Combine(Prostredi.Slozka, "export." + typy[i]);
                    Grafika(okno).Export(typy[i], soubor);
                    byte[] data = File.ReadAllBytes(soubor);
                    Assert.StartsWith(zacatky[i], BitConverter.ToString(data, 0, 4).Replace("-", ""));
                }
                // The PDF page is A5 (420 x 595 pt).
                Assert.Contains("/MediaBox[0 0 420 595]", File.ReadAllText(Path.Combine(Prostredi.Slozka, "export.PDF")));
            });
        }
    }
}
