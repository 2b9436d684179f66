using System;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;

namespace midetec.Model
{
    /// <summary>
    /// An image placed on the page. Its box is held as a top-left corner plus a size, and its eight
    /// resize handles are kept as 6 x 6 rectangles around the box.
    /// </summary>
    [Serializable()]
    class Obrazek : GrafickyObjekt
    {
        /// <summary>
        /// Levý horní uchyt
        /// </summary>
        /// 
        /// <param name="PocatecniUchyt ">
        /// Metoda pro nastavění levého uchytu
        /// </param>
        /// 
        /// <returns>
        /// Metoda poskytne zpět levý uchyt
        /// </returns>
        /// 
        /// <example>
        /// PocatecniUchyt = new Rectangle(PocatecniBod.X - 3, PocatecniBod.Y - 3, 6, 6);
        /// </example>
        public Rectangle PocatecniUchyt { get; set; }

        /// <summary>
        /// Pravy dolní uchyt
        /// </summary>
        /// 
        /// <param name="KoncovyUchyt ">
        /// Metoda pro nastavení pravého dolního uchytu
        /// </param>
        /// 
        /// <returns>
        /// Metoda poskytne zpět pravý dolní uchyt
        /// </returns>
        /// 
        /// <example>
        /// KoncovyUchyt = new Rectangle(KoncovyBod.X - 3, KoncovyBod.Y - 3, 6, 6);
        /// </example>
        public Rectangle KoncovyUchyt { get; set; }

        /// <summary>
        /// Levý dolní uchyt
        /// </summary>
        /// 
        /// <param name="LevyDolni ">
        /// Metoda pro nastavení levého dolního uchytu
        /// </param>
        /// 
        /// <returns>
        /// Metoda poskytne zpět levý dolní uchyt
        /// </returns>
        /// 
        /// <example>
        /// LevyDolni = new Rectangle(PocatecniBod.X - 3, KoncovyBod.Y - 3, 6, 6);
        /// </example>
        public Rectangle LevyDolni { get; set; }

        /// <summary>
        /// Pravý horní uchyt
        /// </summary>
        /// 
        /// <param name="PravyHorni ">
        /// Metoda pro nastavení pravého horního uchytu
        /// </param>
        /// 
        /// <returns>
        /// Metoda poskytne zpět pravý horní uchyt
        /// </returns>
        /// 
        /// <example>
        /// PravyHorni = new Rectangle(KoncovyBod.X - 3, PocatecniBod.Y - 3, 6, 6);
        /// </example>
        public Rectangle PravyHorni { get; set; }

        /// <summary>
        /// Dolní uchyt
        /// </summary>
        /// 
        /// <param name="DolniUchyt ">
        /// Metoda pro nastavení dolního uchytu
        /// </param>
        /// 
        /// <returns>
        /// Metoda poskytne zpět dolní uchyt
        /// </returns>
        /// 
        /// <example>
        /// DolniUchyt = new Rectangle((KoncovyBod.X + PocatecniBod.X) / 2 - 3, KoncovyBod.Y - 3, 6, 6);;
        /// </example>
        public Rectangle DolniUchyt { get; set; }

        /// <summary>
        /// Pravý uchyt
        /// </summary>
        /// 
        /// <param name="PravyUchyt ">
        /// Metoda pro nastavení pravého uchytu
        /// </param>
        /// 
        /// <returns>
        /// Metoda poskytne zpět pravý uchyt
        /// </returns>
        /// 
        /// <example>
        /// PravyUchyt = new Rectangle(KoncovyBod.X - 3, (KoncovyBod.Y + PocatecniBod.Y) / 2 - 3, 6, 6);
        /// </example>
        public Rectangle PravyUchyt { get; set; }

        /// <summary>
        /// Horní uchyt
        /// </summary>
        /// 
        /// <param name="HorniUchyt ">
        /// Metoda pro nastavení horního uchytu
        /// </param>
        /// 
        /// <returns>
        /// Metoda poskytne zpět horní uchyt
        /// </returns>
        /// 
        /// <example>
        /// HorniUchyt = new Rectangle((KoncovyBod.X + PocatecniBod.X) / 2 - 3, PocatecniBod.Y - 3, 6, 6);
        /// </example>
        public Rectangle HorniUchyt { get; set; }

        /// <summary>
        /// Levý uchyt
        /// </summary>
        /// 
        /// <param name="LevyUchyt ">
        /// Metoda pro nastavení levého uchytu
        /// </param>
        /// 
        /// <returns>
        /// Metoda poskytne zpět levý uchyt
        /// </returns>
        /// 
        /// <example>
        /// LevyUchyt = new Rectangle(PocatecniBod.X - 3, (KoncovyBod.Y + PocatecniBod.Y) / 2 - 3, 6, 6);;
        /// </example>
        public Rectangle LevyUchyt { get; set; }

        /// <summary>
        /// Velikost
        /// </summary>
        /// 
        /// <param name="Velikost ">
        /// Metoda pro nastavení velikosti
        /// </param>
        /// 
        /// <returns>
        /// Metoda poskytne zpět velikost
        /// </returns>
        /// 
        /// <example>
        /// Velikost = new Size(x, y);
        /// </example>
        public Size Velikost { get; set; }

        /// <summary>
        /// Obrázek
        /// </summary>
        /// 
        /// <param name="Img ">
        /// Metoda pro nastavení obrázku
        /// </param>
        /// 
        /// <returns>
        /// Metoda poskytne zpět porázek
        /// </returns>
        /// 
        /// <example>
        /// Img = img;
        /// </example>
        public Image Img { get; set; }
      
        /// <summary>
        /// Konstruktor obrázku
        /// </summary>
        /// 
        /// <param name="poc ">
        /// Bod kde bylo stisknuto tlačítko myši
        /// </param>
        /// <param name="kon ">
        /// Bod kde bylo puštěno tlačítko myši
        /// </param>
        /// <param name="pero ">
        /// Pero které se nastaví jako obrys obrázku
        /// </param>
        /// 
        /// <returns>
        /// Metoda poskytne zpět nastavený obrázek
        /// </returns>
        /// 
        /// <example>
        /// return Obrázek;
        /// </example>
        public Obrazek(Point poc, Point kon, Pen pero, Image img)
        {
            // The corners and the size must be set before anything reads PocatecniBod or Velikost.
            ZmenSouradnice(poc, kon);
            // With no brush the box is never filled. Only the image and the outline are drawn.
            base.Stetec = null;
            Pero = pero;
            Okraj = true;
            Srafy = true;
            Img = img;
        }

        /// <summary>
        /// Metoda pro nastavení souřadnic
        /// </summary>
        /// 
        /// <param name="poc ">
        /// Metoda pro nastavení počátečního bodu
        /// </param>
        /// <param name="kon ">
        /// Metoda pro nastavení koncového bodu
        /// </param>
        /// 
        /// <returns>
        /// Metoda poskytne zpět souřadnice
        /// </returns>
        /// 
        /// <example>
        /// PocatecniBod = kon;
        /// KoncovyBod = poc;
        /// 
        /// PocatecniBod = poc;
        /// KoncovyBod = kon;
        /// 
        /// PocatecniBod = new Point(kon.X, poc.Y);
        /// KoncovyBod = new Point(poc.X, kon.Y);
        /// 
        /// PocatecniBod = new Point(poc.X, kon.Y);
        /// KoncovyBod = new Point(kon.X, poc.Y);
        /// </example>
        public void ZmenSouradnice(Point poc, Point kon)
        {
            // Puts the two drag points in order so that PocatecniBod is always the top-left and
            // KoncovyBod the bottom-right corner, whichever way the mouse was dragged.
            if (kon.X < poc.X && kon.Y < poc.Y)
            {
                PocatecniBod = kon;
                KoncovyBod = poc;
            }

            if (kon.X >= poc.X && kon.Y >= poc.Y)
            {
                PocatecniBod = poc;
                KoncovyBod = kon;
            }

            // Dragged down and to the left. For example, poc (50,10) and kon (20,40) give
            // PocatecniBod (20,10) and KoncovyBod (50,40).
            if (kon.X < poc.X && kon.Y >= poc.Y)
            {
                PocatecniBod = new Point(kon.X, poc.Y);
                KoncovyBod = new Point(poc.X, kon.Y);
            }

            // Dragged up and to the right. For example, poc (20,40) and kon (50,10) give
            // PocatecniBod (20,10) and KoncovyBod (50,40).
            if (kon.X >= poc.X && kon.Y < poc.Y)
            {
                PocatecniBod = new Point(poc.X, kon.Y);
                KoncovyBod = new Point(kon.X, poc.Y);
            }
            // After the ordering the differences are never negative, so Math.Abs changes nothing
            // here. For example, (20,10) to (50,40) gives a size of 30 x 30.
            int x = Math.Abs(KoncovyBod.X - PocatecniBod.X);
            int y = Math.Abs(KoncovyBod.Y - PocatecniBod.Y);
            Velikost = new Size(x, y);
        }

        /// <summary>
        /// Metoda pro vykreslení obrázku
        /// </summary>
        /// 
        /// <param name="g ">
        /// Metoda pro nastavení přípony pro vykreslování
        /// </param>
        /// 
        /// <returns>
        /// Metoda vykreslí obrázek pomocí DrawImage a obrys pomocí DrawRectangle
        /// </returns>
        /// 
        /// <example>
        /// g.DrawImage(Img, new Rectangle(PocatecniBod, Velikost));
        /// g.DrawRectangle(Pero, new Rectangle(PocatecniBod, Velikost));
        /// vykresleniUchytu(g);
        /// </example>
        public override void Vykresli(Graphics g)
        {
            // The image is drawn first, the outline over it, and the handles last so they stay
            // visible on top.
            if (Img != null)
            {
                g.DrawImage(Img, new Rectangle(PocatecniBod, Velikost));
            }
            if (Pero != null)
            {
                g.DrawRectangle(Pero, new Rectangle(PocatecniBod, Velikost));
            }
            if (Oznacen)
            {
                vykresleniUchytu(g);
            }
        }

        /// <summary>
        /// Metoda zjistí, zda bod leží uvnitř obdélníku objektu
        /// </summary>
        /// <param name="point">
        /// Bod, který se testuje
        /// </param>
        /// <returns>
        /// Vrací true pokud objekt bod obsahuje a false pokud ne
        /// </returns>
        public override bool Obsahuje(Point point)
        {
            // Rectangle.Contains treats the right and bottom edges as outside, so a point exactly
            // on KoncovyBod does not count as a hit.
            Rectangle obj = new Rectangle(PocatecniBod, Velikost);
            return obj.Contains(point);
        }

        ///<summary>
        /// Metoda pro vykreslení uchytu
        /// </summary>
        /// <param name="g">
        /// Pomocí kterého se kreslý
        /// kteří se nachází kolem objektu
        /// </param>
        private void vykresleniUchytu(Graphics g)
        {
            // Each handle is 6 x 6 and centred on its point by subtracting 3. For example, a
            // corner at (20,10) gives a handle at (17,7) with size 6 x 6.
            PocatecniUchyt = new Rectangle(PocatecniBod.X - 3, PocatecniBod.Y - 3, 6, 6);
            KoncovyUchyt = new Rectangle(KoncovyBod.X - 3, KoncovyBod.Y - 3, 6, 6);
            LevyDolni = new Rectangle(PocatecniBod.X - 3, KoncovyBod.Y - 3, 6, 6);
            PravyHorni = new Rectangle(KoncovyBod.X - 3, PocatecniBod.Y - 3, 6, 6);
            // The middle handles use integer division, so an odd total rounds down. For example, X
            // values 20 and 51 give 35, and the handle starts at 32.
            DolniUchyt = new Rectangle((KoncovyBod.X + PocatecniBod.X) / 2 - 3, KoncovyBod.Y - 3, 6, 6);
            PravyUchyt = new Rectangle(KoncovyBod.X - 3, (KoncovyBod.Y + PocatecniBod.Y) / 2 - 3, 6, 6);
            HorniUchyt = new Rectangle((KoncovyBod.X + PocatecniBod.X) / 2 - 3, PocatecniBod.Y - 3, 6, 6);
            LevyUchyt = new Rectangle(PocatecniBod.X - 3, (KoncovyBod.Y + PocatecniBod.Y) / 2 - 3, 6, 6);

            // One brush and one pen serve every handle and are released after the draw.
            using SolidBrush stetecUchytu = new SolidBrush(BarvaUchytu);
            using Pen peroUchytu = new Pen(BarvaUchytu);
            g.FillRectangle(stetecUchytu, PocatecniUchyt);
            g.DrawRectangle(peroUchytu, PocatecniUchyt);
            g.FillRectangle(stetecUchytu, KoncovyUchyt);
            g.DrawRectangle(peroUchytu, KoncovyUchyt);
            g.FillRectangle(stetecUchytu, LevyDolni);
            g.DrawRectangle(peroUchytu, LevyDolni);
            g.FillRectangle(stetecUchytu, PravyHorni);
            g.DrawRectangle(peroUchytu, PravyHorni);
            g.FillRectangle(stetecUchytu, DolniUchyt);
            g.DrawRectangle(peroUchytu, DolniUchyt);
            g.FillRectangle(stetecUchytu, PravyUchyt);
            g.DrawRectangle(peroUchytu, PravyUchyt);
            g.FillRectangle(stetecUchytu, HorniUchyt);
            g.DrawRectangle(peroUchytu, HorniUchyt);
            g.FillRectangle(stetecUchytu, LevyUchyt);
            g.DrawRectangle(peroUchytu, LevyUchyt);
        }

        /// <summary>
        ///Metoda pro zjištění zda je uchyt označený
        /// </summary>
        /// <param name="point">
        /// Bod kde se nachází označený uchyt
        /// </param>
        /// <returns>
        /// Vrací true nebo false podle toho zda je uchyt označený
        /// </returns>
        public bool OznaceniUchytu(Point point)
        {
            // The handles are checked in a fixed order and the first hit wins. Where handles
            // overlap on a very small box, the earlier one is the one reported.
            if (PocatecniUchyt.Contains(point)) 
                return true;
            else if (KoncovyUchyt.Contains(point)) 
                return true;
            else if (LevyDolni.Contains(point)) 
                return true;
            else if (PravyHorni.Contains(point)) 
                return true;
            else if (DolniUchyt.Contains(point)) 
                return true;
            else if (PravyUchyt.Contains(point)) 
                return true;
            else if (HorniUchyt.Contains(point)) 
                return true;
            else if (LevyUchyt.Contains(point)) 
                return true;
            else 
                return false;
        }
     
        /// <summary>
        /// Metoda pro získání hodnot z metody která je nadřazena
        /// </summary>
        /// <param name="info">
        /// parametr do kterého se ukládají informace o nastavení pro následující
        /// proměnné 
        /// </param>
        /// <param name="context">
        /// Je potřeba pro převedení informací z "info"
        /// </param>
        protected Obrazek(SerializationInfo info, StreamingContext context)
          : base(info, context)
        {
            // The key names must match the ones written in GetObjectData exactly, or
            // deserialisation fails for the missing key.
            PocatecniUchyt = (Rectangle)info.GetValue("PocatecniUchyt", typeof(Rectangle));
            KoncovyUchyt = (Rectangle)info.GetValue("KoncovyUchyt", typeof(Rectangle));
            LevyDolni = (Rectangle)info.GetValue("LevyDolni", typeof(Rectangle));
            PravyHorni = (Rectangle)info.GetValue("PravyHorni", typeof(Rectangle));
            DolniUchyt = (Rectangle)info.GetValue("DolniUchyt", typeof(Rectangle));
            PravyUchyt = (Rectangle)info.GetValue("PravyUchyt", typeof(Rectangle));
            HorniUchyt = (Rectangle)info.GetValue("HorniUchyt", typeof(Rectangle));
            LevyUchyt = (Rectangle)info.GetValue("LevyUchyt", typeof(Rectangle));
            Velikost = (Size)info.GetValue("Velikost", typeof(Size));
            // The image is stored in the serialised data together with the handles and the size.
            Img = (Image)info.GetValue("Img", typeof(Image));
        }

        /// <summary>
        /// Metoda pro nastavení hodnot pro předání metodě nadřazené
        /// </summary>
        /// <param name="info">
        /// parametr do kterého se ukládají informace o nastavení pro následující
        /// proměnné 
        /// </param>
        /// <param name="context">
        /// Je potřeba pro převedení informací do "info"
        /// </param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base values must be written first, in line with the base constructor that reads
            // them when the object is restored.
            base.GetObjectData(info, context);
            info.AddValue("PocatecniUchyt", PocatecniUchyt);
            info.AddValue("KoncovyUchyt", KoncovyUchyt);
            info.AddValue("LevyDolni", LevyDolni);
            info.AddValue("PravyHorni", PravyHorni);
            info.AddValue("DolniUchyt", DolniUchyt);
            info.AddValue("PravyUchyt", PravyUchyt);
            info.AddValue("HorniUchyt", HorniUchyt);
            info.AddValue("LevyUchyt", LevyUchyt);
            info.AddValue("Velikost", Velikost);
            info.AddValue("Img", Img);
        }
    }
}
