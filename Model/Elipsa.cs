using System;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;

namespace midetec.Model
{
    /// <summary>
    /// An ellipse inscribed in its box. The corners are ordered, the handles are placed and the
    /// object is serialised in the same way as for Obrazek.
    /// </summary>
    [Serializable()]
    internal class Elipsa : GrafickyObjekt
    {
        /// <summary>
        /// Počáteční uchyt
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
        /// Konečný uchyt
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
        /// Konstruktor elipsy
        /// </summary>
        /// 
        /// <param name="poc ">
        /// Počáteční bod 
        /// </param>
        /// <param name="kon ">
        /// Koncový bod 
        /// </param>
        /// <param name="pero ">
        /// Pero se kterým se kreslí
        /// </param>
        /// 
        /// <returns>
        /// Metoda poskytne novou elipsu
        /// </returns>
        /// 
        /// <example>
        /// return Elipsa;
        /// </example>
        public Elipsa(Point poc, Point kon, Pen pero, Brush stetec)
        {
            // The corners and the size are set before the pen and brush, because drawing and hit
            // tests depend on them.
            ZmenSouradnice(poc, kon);
            Stetec = stetec;
            Pero = pero;
            Okraj = true;
            Srafy = true;
        }

        /// <summary>
        ///Metoda pro nastavení souřadnic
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
            // Makes PocatecniBod the top-left and KoncovyBod the bottom-right corner, whatever the
            // drag direction. A shared X or Y falls into a branch with >=.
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
            // Dragged down and to the left. For example, poc (50,10) and kon (20,40) give (20,10)
            // and (50,40).
            if (kon.X < poc.X && kon.Y >= poc.Y)
            {
                PocatecniBod = new Point(kon.X, poc.Y);
                KoncovyBod = new Point(poc.X, kon.Y);
            }
            // Dragged up and to the right. For example, poc (20,40) and kon (50,10) give (20,10)
            // and (50,40).
            if (kon.X >= poc.X && kon.Y < poc.Y)
            {
                PocatecniBod = new Point(poc.X, kon.Y);
                KoncovyBod = new Point(kon.X, poc.Y);
            }
            // For example, corners (20,10) and (50,40) give a size of 30 x 30. After the ordering
            // the differences cannot be negative.
            int x = Math.Abs(KoncovyBod.X - PocatecniBod.X);
            int y = Math.Abs(KoncovyBod.Y - PocatecniBod.Y);
            Velikost = new Size(x, y);
        }

        /// <summary>
        /// Metoda pro vykreslení elipsy
        /// </summary>
        /// 
        /// <param name="g">
        /// Grafika, do které se elipsa vykreslí
        /// </param>
        /// 
        /// <example>
        /// g.FillEllipse(Stetec, new Rectangle(PocatecniBod, Velikost));
        /// g.DrawEllipse(Pero, new Rectangle(PocatecniBod, Velikost));
        /// vykresleniUchytu(g);
        /// </example>
        public override void Vykresli(Graphics g)
        {
            // The fill is drawn first and the outline over it. A null brush or a null pen leaves
            // that part out.
            if (Stetec != null)
            {
                g.FillEllipse(Stetec, new Rectangle(PocatecniBod, Velikost));
            }
            if (Pero != null)
            {
                g.DrawEllipse(Pero, new Rectangle(PocatecniBod, Velikost));
            }
            // The handles are drawn last so they lie over the shape.
            if (Oznacen)
            {
                vykresleniUchytu(g);
            }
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
            // Each handle is a 6 x 6 square centred on a corner or edge midpoint. For example, a
            // corner at (20,10) gives a handle at (17,7).
            PocatecniUchyt = new Rectangle(PocatecniBod.X - 3, PocatecniBod.Y - 3, 6, 6);
            KoncovyUchyt = new Rectangle(KoncovyBod.X - 3, KoncovyBod.Y - 3, 6, 6);
            LevyDolni = new Rectangle(PocatecniBod.X - 3, KoncovyBod.Y - 3, 6, 6);
            PravyHorni = new Rectangle(KoncovyBod.X - 3, PocatecniBod.Y - 3, 6, 6);
            // The midpoints are rounded down by integer division. For example, X values 20 and 51
            // give 35, so the handle starts at 32.
            DolniUchyt = new Rectangle((KoncovyBod.X + PocatecniBod.X) / 2 - 3, KoncovyBod.Y - 3, 6, 6);
            PravyUchyt = new Rectangle(KoncovyBod.X - 3, (KoncovyBod.Y + PocatecniBod.Y) / 2 - 3, 6, 6);
            HorniUchyt = new Rectangle((KoncovyBod.X + PocatecniBod.X) / 2 - 3, PocatecniBod.Y - 3, 6, 6);
            LevyUchyt = new Rectangle(PocatecniBod.X - 3, (KoncovyBod.Y + PocatecniBod.Y) / 2 - 3, 6, 6);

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
            // The first matching handle wins. The result says only that some handle was hit.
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
            // The hit test uses the whole bounding box, so the corners outside the ellipse also
            // count as inside. The right and bottom edges are outside.
            Rectangle obj = new Rectangle(PocatecniBod, Velikost);
            return obj.Contains(point);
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
        protected Elipsa(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // These keys must match GetObjectData one for one.
            PocatecniUchyt = (Rectangle)info.GetValue("PocatecniUchyt", typeof(Rectangle));
            KoncovyUchyt = (Rectangle)info.GetValue("KoncovyUchyt", typeof(Rectangle));
            LevyDolni = (Rectangle)info.GetValue("LevyDolni", typeof(Rectangle));
            PravyHorni = (Rectangle)info.GetValue("PravyHorni", typeof(Rectangle));
            DolniUchyt = (Rectangle)info.GetValue("DolniUchyt", typeof(Rectangle));
            PravyUchyt = (Rectangle)info.GetValue("PravyUchyt", typeof(Rectangle));
            HorniUchyt = (Rectangle)info.GetValue("HorniUchyt", typeof(Rectangle));
            LevyUchyt = (Rectangle)info.GetValue("LevyUchyt", typeof(Rectangle));
            Velikost = (Size)info.GetValue("Velikost", typeof(Size));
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
            // The base data goes first, matching the base deserialising constructor.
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
        }

    }
}
