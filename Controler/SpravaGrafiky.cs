/*
 * Keeps the current drawing page and the editor's drawing mode, object-control mode and handle
 * number, and turns mouse input into shapes added to that page. Selection, hit tests, layer order
 * and drawing are passed on to the page, and the ulozit flag is set whenever the page changes
 * through this class. Serializuj writes the whole page with BinaryFormatter; Deserializuj reads it
 * back through a nested binder that allows only a fixed list of types, then clears the selection.
 * Export, MemoryPDF, GetImageStream and GetImage each clear the selection and render the page onto
 * a white bitmap, using antialiasing if the settings ask for it, and then save it as an image
 * file, wrap it in a one-page PDF or return it in memory.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using midetec.Interface;
using midetec.Model;


namespace midetec.Controler
{
    class SpravaGrafiky : ISpravaGrafiky
    {
        /// <summary>
        /// Every method works on whichever page was last assigned here, by GetInstanc at
        /// construction, by NastavGrafickouStranu or by a successful Deserializuj.
        /// </summary>
        private GrafickaStrana grafStrana = GrafickaStrana.GetInstanc();
        private RezimKresleni rezimKresleni;
        private RezimOvladaniObjektu rezimOvladaniObjektu;
        /// <summary>
        /// Read only for its antialiasing setting, once per render in the export methods.
        /// </summary>
        private ISpravaNastaveni inastaveni = new SpravaNastaveni();

        /// <summary>
        /// This class only stores the handle number through SetCisloUchytu and hands it back
        /// through GetCisloUchytu; nothing here reads it.
        /// </summary>
        private int cisloUchytu;
        private string fileName;
        /// <summary>
        /// Set to true by every add, edit, removal and reorder made through this class. Set to
        /// false when a new page is assigned, saved or loaded. Read by callers through GetUlozit.
        /// </summary>
        private bool ulozit;


        /// <summary>
        /// A new controller starts in selection mode (vyber) with no object control (nic) and with
        /// no changes recorded.
        /// </summary>
        public SpravaGrafiky()
        {
            ulozit = false;
            rezimKresleni = RezimKresleni.vyber;
            rezimOvladaniObjektu = RezimOvladaniObjektu.nic;
        }

        #region getters and setters
        public void SetRezimKresleni(RezimKresleni rezim)
        {
            rezimKresleni = rezim;
        }

        public RezimKresleni GetRezimKresleni()
        {
            return rezimKresleni;
        }

        public void SetRezimOvladaniObjektu(RezimOvladaniObjektu rezim)
        {
            rezimOvladaniObjektu = rezim;
        }

        public RezimOvladaniObjektu GetRezimOvladaniObjektu()
        {
            return rezimOvladaniObjektu;
        }

        public void SetCisloUchytu(int cislo)
        {
            cisloUchytu = cislo;
        }

        public int GetCisloUchytu()
        {
            return cisloUchytu;
        }

        public void NastavGrafickouStranu(GrafickaStrana grafickaStrana)
        {
            //nastavuje polozku pro grafickou stranu 
            grafStrana = grafickaStrana;
            // A newly assigned page counts as unchanged and has no file name, so GetFileName
            // returns null until SetFileName is called again.
            ulozit = false;
            fileName = null;
        }

        public int GetSirkaGrafickeStrany()
        {
            return grafStrana.Sirka;
        }

        public int GetVyskaGrafickeStrany()
        {
            return grafStrana.Vyska;
        }

        /// <summary>
        /// Vypocita rozliseni pro danou velikost stran
        /// </summary>
        /// <param name="format">Formát strany</param>
        /// <param name="DPI">DPI které se má použít</param>
        /// <returns>[0] - szka [1] - vyska</returns>
        public int[] VypocetRozliseni(String format, int DPI) 
        {
            // A format name not listed below leaves both sizes at 0, so the result is {0, 0}.
            float sirka = 0;
            float vyska = 0;
            switch (format)
            {
                case "A4":
                    sirka = 210;
                    vyska = 297;
                    break;
                case "A5":
                    sirka = 148;
                    vyska = 210;
                    break;
                case "A6":
                    sirka = 105;
                    vyska = 148;
                    break;
                case "A3":
                    sirka = 297;
                    vyska = 420;
                    break;
                case "B5":
                    sirka = 176;
                    vyska = 250;
                    break;
                case "B4":
                    sirka = 250;
                    vyska = 353;
                    break;
                case "B3":
                    sirka = 353;
                    vyska = 500;
                    break;
                case "C6":
                    sirka = 114;
                    vyska = 162;
                    break;
                case "C5":
                    sirka = 162;
                    vyska = 229;
                    break;
            }
            // Millimetres are divided by 25.4 to get inches, then multiplied by DPI. For A4 at 300
            // DPI: 210 / 25.4 × 300 = 2480.3, which rounds to 2480, and 297 / 25.4 × 300 = 3507.9,
            // which rounds to 3508. Math.Round with zero digits rounds an exact .5 to the even
            // neighbour.
            double imgSirka = Math.Round((sirka / 25.4) * DPI, 0);
            double imgVyska = Math.Round((vyska / 25.4) * DPI, 0);
            return new int[]{Convert.ToInt32(imgSirka), Convert.ToInt32(imgVyska)};
        }

        /// <summary>
        /// Metoda, ktera nastavi velikost stranky pdf
        /// </summary>
        /// <param name="velikost">Velikost formátu</param>
        /// <param name="page">Stránka</param>
        private static void SetPageSize(String velikost, PdfPage page)
        {
            // A and B sizes use PdfSharp's predefined sizes. A6, C6 and C5 are set in millimetres
            // and match the table in VypocetRozliseni, so the PDF page has the same proportions as
            // the rendered bitmap. An unknown name leaves the page at the size it was created
            // with.
            switch (velikost)
            {
                case "A4":
                    page.Size = PdfSharp.PageSize.A4;
                    break;
                case "A5":
                    page.Size = PdfSharp.PageSize.A5;
                    break;
                case "A6":
                    page.Width = XUnit.FromMillimeter(105.0);
                    page.Height = XUnit.FromMillimeter(148.0);
                    break;
                case "A3":
                    page.Size = PdfSharp.PageSize.A3;
                    break;
                case "B5":
                    page.Size = PdfSharp.PageSize.B5;
                    break;
                case "B4":
                    page.Size = PdfSharp.PageSize.B4;
                    break;
                case "B3":
                    page.Size = PdfSharp.PageSize.B3;
                    break;
                case "C6":
                    page.Width = XUnit.FromMillimeter(114.0);
                    page.Height = XUnit.FromMillimeter(162.0);
                    break;
                case "C5":
                    page.Width = XUnit.FromMillimeter(162.0);
                    page.Height = XUnit.FromMillimeter(229.0);
                    break;
            }
        }

        /// <summary>
        /// Metoda, která vrátí označený objekt
        /// </summary>
        /// <returns>Grafický objekt</returns>
        public GrafickyObjekt GetOznaceny()
        {
            // With no page assigned this returns null instead of throwing.
            if (grafStrana != null)
            {
                return grafStrana.Oznaceny;
            }
            return null;
        }
        #endregion


        public void OdeberOznaceny()
        {
            grafStrana.Odeber(grafStrana.Oznaceny);
            grafStrana.Oznaceny = null;
            ulozit = true;
        }

        public void AddGrafickyObjekt(Point pocatecniBod, Point koncovyBod, Pen pero, Brush stetec)
        {
            // Equal start and end points add nothing and leave ulozit unchanged, so a click that
            // does not move the mouse creates no zero-size shape.
            if(pocatecniBod == koncovyBod)//kvuli chybe dvojklik - pak se chyba pridala 
            {
                return;
            }
            // Only rectangle, ellipse and line are handled in this overload. Any other mode,
            // including text and image, adds nothing here, yet ulozit is still set below.
            switch(rezimKresleni)
            {          
                case RezimKresleni.obdelnik:
                     Obdelnik o = new Obdelnik(pocatecniBod, koncovyBod, pero, stetec);
                     this.grafStrana.AddObjekt(o);
                    break;

                case RezimKresleni.elipsa:
                     Elipsa e = new Elipsa(pocatecniBod, koncovyBod, pero, stetec);
                     this.grafStrana.AddObjekt(e);
                    break;

                case RezimKresleni.cara:                    
                    // A line is built without the brush; the stetec argument is not used in this
                    // case.
                    Cara c = new Cara(pocatecniBod, koncovyBod, pero);
                    this.grafStrana.AddObjekt(c);
                    break;
               
            }
            ulozit = true;
        }

        /// <summary>
        /// This is the same as the overload above but with an extra text case; the text, format,
        /// font and colour arguments are used only when the mode is text.
        /// </summary>
        public void AddGrafickyObjekt(Point pocatecniBod, Point koncovyBod, Pen pero, Brush stetec, String text, StringFormat textFormat, Font textFont, Color barvaTextu)
        {
            if (pocatecniBod == koncovyBod)//kvuli chybe dvojklik - pak se chyba pridala 
            {
                return;
            }
            switch (rezimKresleni)
            {
                case RezimKresleni.obdelnik:
                    Obdelnik o = new Obdelnik(pocatecniBod, koncovyBod, pero, stetec);
                    this.grafStrana.AddObjekt(o);
                    break;

                case RezimKresleni.elipsa:
                    Elipsa e = new Elipsa(pocatecniBod, koncovyBod, pero, stetec);
                    this.grafStrana.AddObjekt(e);
                    break;

                case RezimKresleni.cara:
                    Cara c = new Cara(pocatecniBod, koncovyBod, pero);
                    this.grafStrana.AddObjekt(c);
                    break;
                case RezimKresleni.text:
                    TextPole t = new TextPole(pocatecniBod, koncovyBod, pero, stetec, text, textFormat, textFont, barvaTextu);
                    this.grafStrana.AddObjekt(t);
                    break;
            }
            ulozit = true;
        }

        public void AddGrafickyObjekt(Point pocatecniBod, Point koncovyBod, Pen pero, Image img)
        {
            if (pocatecniBod == koncovyBod)//kvuli chybe dvojklik - pak se chyba pridala 
            {
                return;
            }
            // An object is added only in image mode. Every other mode adds nothing, but ulozit is
            // still set to true.
            if (rezimKresleni == RezimKresleni.obrazek)
            {
                Obrazek o = new Obrazek(pocatecniBod, koncovyBod, pero, img);
                this.grafStrana.AddObjekt(o);
            }
            ulozit = true;
        }


        /// <summary>
        /// nastavuje hodnoty pro oznaceny objekt
        /// </summary>
        public void SetGrafickyObjekt(Pen pero, Brush stetec, String text, StringFormat textFormat, Font textFont, Color barvaTextu)
        {
            // Pen and brush are passed to the page's own setters. The four text properties are
            // changed only when the selected object is a TextPole, and are ignored for every other
            // shape.
            grafStrana.SetPen(pero);
            grafStrana.SetStetec(stetec);
            if(grafStrana.Oznaceny is TextPole)
            {
                (grafStrana.Oznaceny as TextPole).Text = text;
                (grafStrana.Oznaceny as TextPole).TextFormat = textFormat;
                (grafStrana.Oznaceny as TextPole).TextFont = textFont;
                (grafStrana.Oznaceny as TextPole).BarvaTextu = barvaTextu;
            }
            ulozit = true;
        }

        public void Vykreslovani(System.Drawing.Graphics g)
        {
            grafStrana.Vykreslovani(g);
        }

        #region pozice objektu
        /// <summary>
        /// Each of the four methods below passes the current selection to one of the page's
        /// ordering methods and marks the page as changed. The first two call PosunNahoru and
        /// PosunDolu, the last two call Dolu and Nahoru.
        /// </summary>
        public void PosunNahoru()
        {
            grafStrana.PosunNahoru(grafStrana.Oznaceny);
            ulozit = true;
        }

        public void PosunDolu()
        {
            grafStrana.PosunDolu(grafStrana.Oznaceny);
            ulozit = true;
        }

        public void PosunDoPozadi()
        {
            grafStrana.Dolu(grafStrana.Oznaceny);
            ulozit = true;
        }

        public void PosunDoPopredi()
        {
            grafStrana.Nahoru(grafStrana.Oznaceny);
            ulozit = true;
        }
        #endregion

        public GrafickyObjekt Obsahuje(Point point)
        {
            // Returns whatever the page's own hit test gives for the point.
            return grafStrana.Obsahuje(point);
        }

        public bool OznacenyObsahuje(Point point)
        {
            // A hit on the selected object counts only in selection mode and only when something
            // is selected; otherwise the result is false.
            if (grafStrana.Oznaceny != null && rezimKresleni == RezimKresleni.vyber)
            {
                return grafStrana.OznacenyObsahuje(point);
            }
            return false;
        }

        public bool UchytObsahuje(Point point)
        {
            if (grafStrana.Oznaceny != null && rezimKresleni == RezimKresleni.vyber)
            {
               // Checks each concrete shape type in turn and asks it whether the point falls on
               // one of its handles. A selected object of any other type falls through and gives
               // false.
               if(grafStrana.Oznaceny is Obdelnik)
               {
                   return (grafStrana.Oznaceny as Obdelnik).OznaceniUchytu(point);
               }
               else if (grafStrana.Oznaceny is Elipsa)
               {
                   return (grafStrana.Oznaceny as Elipsa).OznaceniUchytu(point);
               }
               else if (grafStrana.Oznaceny is Cara)
               {
                   return (grafStrana.Oznaceny as Cara).OznaceniUchytu(point);
               }
               else if (grafStrana.Oznaceny is TextPole)
               {
                   return (grafStrana.Oznaceny as TextPole).OznaceniUchytu(point);
               }
               else if (grafStrana.Oznaceny is Obrazek)
               {
                   return (grafStrana.Oznaceny as Obrazek).OznaceniUchytu(point);
               }
            }
            return false;
        }
        
        public void Serializuj(String soubor)
        {
            // With no page nothing is written and ulozit keeps its value. File.Create replaces an
            // existing file with the same name.
            if (grafStrana != null)
            {
                BinaryFormatter bf = new BinaryFormatter();
                using (FileStream fs = File.Create(soubor))
                {
                    bf.Serialize(fs, grafStrana);
                }
                // ulozit is cleared only after the stream has been written and closed; if
                // Serialize throws, the flag stays as it was.
                ulozit = false;
            }
        }

        public void Deserializuj(String soubor)
        {
            BinaryFormatter bf = new BinaryFormatter();
            // The binder is set before Deserialize runs, so every type name found in the file goes
            // through StranaBinder.BindToType.
            bf.Binder = new StranaBinder();
            try
            {
                using (FileStream fs = File.OpenRead(soubor))
                {
                    // grafStrana is replaced only after the whole stream has been read and cast.
                    // If reading throws, the previous page and ulozit stay as they were. Clearing
                    // the selection means no object from the file starts out selected.
                    grafStrana = (GrafickaStrana)bf.Deserialize(fs);
                    grafStrana.OznacenySetNull();
                }
                ulozit = false;
            }
            catch (Exception)
            {
                // The exception is passed on unchanged to the caller, so a rejected or unreadable
                // file surfaces there.
                throw;
            }
        }

        /// <summary>
        /// Ze souboru se vytvoří jen typy, ze kterých se grafická strana skládá; soubor s jiným
        /// typem se neotevře.
        /// </summary>
        private sealed class StranaBinder : SerializationBinder
        {
            /// <summary>
            /// The whole set of types that may appear in a saved page: the page and its object
            /// list, the five shape classes, and the drawing value types they hold.
            /// </summary>
            private static readonly Type[] povoleneTypy = {
                typeof(GrafickaStrana), typeof(SeznamGrafickychObjektu), typeof(List<GrafickyObjekt>), typeof(GrafickyObjekt),
                typeof(Obdelnik), typeof(Elipsa), typeof(Cara), typeof(TextPole), typeof(Obrazek),
                typeof(Point), typeof(Size), typeof(Rectangle), typeof(Color), typeof(Font), typeof(FontStyle), typeof(GraphicsUnit),
                typeof(Bitmap), typeof(StringAlignment), typeof(System.Drawing.Drawing2D.DashStyle), typeof(System.Drawing.Drawing2D.HatchStyle) };

            /// <summary>
            /// Matches only on the full type name and ignores the assembly name, returning the
            /// first type in the list whose FullName is equal. Any other name throws a
            /// SerializationException, which stops the whole Deserialize call.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                foreach (Type typ in povoleneTypy)
                {
                    if (typ.FullName == typeName)
                        return typ;
                }
                throw new SerializationException("Soubor obsahuje nepovolený typ " + typeName);
            }
        }

        public void SetFileName(String fileName)
        {
            // Only stored and returned through GetFileName; Serializuj and Export take their own
            // path argument.
            this.fileName = fileName;
        }

        public String GetFileName()
        {
            return fileName;
        }

        public Boolean GetUlozit()
        {
            return ulozit;
        }

        /// <summary>
        /// Metoda pro exportování do vybraného formátu
        /// </summary>
        /// <param name="typ">Typ souboru</param>
        /// <param name="fileName">Jméno souboru</param>
        public void Export(String typ, String fileName)
        {
            // Clears the selection before drawing, so nothing is selected in the editor afterwards
            // either. The bitmap is sized from the page's Sirka and Vyska in pixels, and
            // SetResolution only records the page's DPI in the image.
            grafStrana.OznacenySetNull();
            using Bitmap img = new Bitmap(grafStrana.Sirka, grafStrana.Vyska);
            img.SetResolution(grafStrana.DPI, grafStrana.DPI);
            using (Graphics g = Graphics.FromImage(img))
            {
                if (inastaveni.isAntialiasing())
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                else
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

                // A new Bitmap starts transparent. Filling it with white first gives formats
                // without transparency, such as JPEG and BMP, a white background instead of black.
                g.Clear(Color.White);
                Vykreslovani(g);                        
            }
            // A type name not listed below writes no file and raises no error.
            switch (typ)
            {
                case "JPEG":
                    img.Save(fileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                    break;
                case "PNG":
                    img.Save(fileName, System.Drawing.Imaging.ImageFormat.Png);
                    break;
                case "GIF":
                    img.Save(fileName, System.Drawing.Imaging.ImageFormat.Gif);
                    break;
                case "BMP":
                     img.Save(fileName, System.Drawing.Imaging.ImageFormat.Bmp);
                    break;
                case "TIFF":
                    img.Save(fileName, System.Drawing.Imaging.ImageFormat.Tiff);
                    break;
                case "PDF":
                    // The PDF page is sized from the page's format name, and the rendered bitmap
                    // is placed on it through a PNG copy held in memory.
                    PdfDocument pdf = new PdfDocument();
                    pdf.Info.Title = "Vytvořeno Korporatním publikačním systém";
                    PdfSharp.Pdf.PdfPage page = pdf.AddPage();
                    SetPageSize(grafStrana.VelikostStrany, page);
                    XGraphics gfx = XGraphics.FromPdfPage(page);
                    if (inastaveni.isAntialiasing())
                        gfx.SmoothingMode = PdfSharp.Drawing.XSmoothingMode.AntiAlias;
                    else
                        gfx.SmoothingMode = PdfSharp.Drawing.XSmoothingMode.None;
                    MemoryStream imgStream = new MemoryStream();
                    img.Save(imgStream, System.Drawing.Imaging.ImageFormat.Png);
                    // Image.Save leaves the stream position at the end of the written data, so it
                    // has to be moved back to 0 before XImage.FromStream can read the PNG.
                    imgStream.Position = 0;
                    PdfSharp.Drawing.XImage ximg = XImage.FromStream(imgStream);
                    // The bitmap's DPI is lost on the way, so the image is drawn over the whole page.
                    gfx.DrawImage(ximg, 0, 0, page.Width.Point, page.Height.Point);
                    gfx.Dispose();
                    pdf.Save(fileName);
                    pdf.Dispose();
                    break;
            }
        }


        /// <summary>
        /// Renders the page the same way as the PDF branch of Export, but writes the document to a
        /// new MemoryStream instead of a file. The false argument keeps that stream open so it can
        /// be returned.
        /// </summary>
        public MemoryStream MemoryPDF()
        {
            grafStrana.OznacenySetNull();
            using Bitmap img = new Bitmap(grafStrana.Sirka, grafStrana.Vyska);
            img.SetResolution(grafStrana.DPI, grafStrana.DPI);
            using (Graphics g = Graphics.FromImage(img))
            {
                if (inastaveni.isAntialiasing())
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                else
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

                g.Clear(Color.White);
                Vykreslovani(g);
            }

            using PdfDocument pdf = new PdfDocument();
            pdf.Info.Title = "Vytvořeno Korporatním publikačním systém";
            PdfSharp.Pdf.PdfPage page = pdf.AddPage();
            SetPageSize(grafStrana.VelikostStrany, page);
            XGraphics gfx = XGraphics.FromPdfPage(page);
            if(inastaveni.isAntialiasing())
                gfx.SmoothingMode = PdfSharp.Drawing.XSmoothingMode.AntiAlias;
            else
                gfx.SmoothingMode = PdfSharp.Drawing.XSmoothingMode.None;

            MemoryStream imgStream = new MemoryStream();
            img.Save(imgStream, System.Drawing.Imaging.ImageFormat.Png);
            imgStream.Position = 0;
            PdfSharp.Drawing.XImage ximg = XImage.FromStream(imgStream);
            gfx.DrawImage(ximg, 0, 0, page.Width.Point, page.Height.Point);
            gfx.Dispose();
            MemoryStream ms = new MemoryStream();
            // The PdfDocument is disposed when the method ends, but ms is a separate stream and
            // stays usable by the caller.
            pdf.Save(ms, false);
            return ms;
           
        }

        public String GetDruhGrafickeStrany()
        {
            return grafStrana.Druh;
        }

        /// <summary>
        /// Renders as in Export and writes JPEG data into a new MemoryStream. Its position is left
        /// where the encoder finished writing.
        /// </summary>
        public Stream GetImageStream()
        {
            grafStrana.OznacenySetNull();
            using Bitmap img = new Bitmap(grafStrana.Sirka, grafStrana.Vyska);
            img.SetResolution(grafStrana.DPI, grafStrana.DPI);
            using (Graphics g = Graphics.FromImage(img))
            {
                if (inastaveni.isAntialiasing())
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                else
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

                g.Clear(Color.White);
                Vykreslovani(g);
            }
            Stream stream = new MemoryStream();
            img.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
            return stream;
        }

        public Image GetImage()
        {
             grafStrana.OznacenySetNull();
            // This bitmap is not in a using block because it is returned; the caller owns it and
            // is responsible for disposing it.
            Bitmap img = new Bitmap(grafStrana.Sirka, grafStrana.Vyska);
            img.SetResolution(grafStrana.DPI, grafStrana.DPI);
            using (Graphics g = Graphics.FromImage(img))
            {
                if (inastaveni.isAntialiasing())
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                else
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

                g.Clear(Color.White);
                Vykreslovani(g);
            }
            return img;
        }
    }
}
