/*
 * A drawable rectangle that keeps its two defining points ordered as top-left and bottom-right,
 * together with its size. It draws itself, tests whether a point lies inside it, and, while
 * selected, draws eight small grip squares at its corners and edge midpoints. The grip rectangles
 * are only recalculated while they are being drawn, so OznaceniUchytu tests the positions from the
 * last drawing of the selected shape. The size and grips are stored during serialization in
 * addition to what the base class stores.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Runtime.Serialization;

namespace midetec.Model
{
    [Serializable]
    class Obdelnik : GrafickyObjekt
    {
        /// <summary>
        /// Grip square at the top-left corner. Like the other grips, it is updated only in
        /// vykresleniUchytu.
        /// </summary>
        private Rectangle pocatecniUchyt;

        public Rectangle PocatecniUchyt
        {
            get { return pocatecniUchyt; }
            set { pocatecniUchyt = value; }
        }

        private Rectangle koncovyUchyt;

        public Rectangle KoncovyUchyt
        {
            get { return koncovyUchyt; }
            set { koncovyUchyt = value; }
        }

        private Rectangle levyDolni;

        public Rectangle LevyDolni
        {
            get { return levyDolni; }
            set { levyDolni = value; }
        }

        private Rectangle pravyHorni;

        public Rectangle PravyHorni
        {
            get { return pravyHorni; }
            set { pravyHorni = value; }
        }

        private Rectangle dolniUchyt;

        public Rectangle DolniUchyt
        {
            get { return dolniUchyt; }
            set { dolniUchyt = value; }
        }

        private Rectangle pravyUchyt;

        public Rectangle PravyUchyt
        {
            get { return pravyUchyt; }
            set { pravyUchyt = value; }
        }

        private Rectangle horniUchyt;

        public Rectangle HorniUchyt
        {
            get { return horniUchyt; }
            set { horniUchyt = value; }
        }

        private Rectangle levyUchyt;

        public Rectangle LevyUchyt
        {
            get { return levyUchyt; }
            set { levyUchyt = value; }
        }

        /// <summary>
        /// Width and height calculated by ZmenSouradnice. Drawing and hit testing use it together
        /// with PocatecniBod.
        /// </summary>
        private Size velikost;

        public Size Velikost
        {
            get { return velikost; }
            set { velikost = value; }
        }
	
        

        /// <summary>
        /// The points can be given in any order, because ZmenSouradnice sorts them into corners.
        /// </summary>
        public Obdelnik(Point poc, Point kon, Pen pero, Brush stetec)
        {
            ZmenSouradnice(poc, kon);
            this.Stetec = stetec;
            this.Pero = pero;
            this.Okraj = true;
            this.Srafy = true;
        }

      
        /// <summary>
        /// Sorts the two points so that PocatecniBod is the top-left corner and KoncovyBod is the
        /// bottom-right corner. For example, poc (10,50) and kon (40,20) match the fourth case and
        /// give (10,20) and (40,50), which is a size of 30 by 30.
        /// </summary>
        public void ZmenSouradnice(Point poc, Point kon)
        {
            // A shared X or Y falls into a branch with >=, so both corners are always set.
            if(kon.X < poc.X && kon.Y <poc.Y )
            {
                PocatecniBod = kon;
                KoncovyBod = poc;        
            }

            if (kon.X >= poc.X && kon.Y >= poc.Y)
            {
                PocatecniBod = poc;
                KoncovyBod = kon;
                
            }
            if (kon.X < poc.X && kon.Y >= poc.Y)
            {
                PocatecniBod = new Point(kon.X,poc.Y);
                KoncovyBod = new Point(poc.X, kon.Y);
            }
            if (kon.X >= poc.X && kon.Y < poc.Y)
            {
                PocatecniBod = new Point(poc.X, kon.Y);
                KoncovyBod = new Point(kon.X, poc.Y);
            }

            // After the ordering the differences are never negative.
            int sirka = Math.Abs(KoncovyBod.X - PocatecniBod.X);
            int vyska = Math.Abs(KoncovyBod.Y - PocatecniBod.Y);
            Velikost = new Size(sirka, vyska);
        }
        
        public override void  Vykresli(Graphics g)
        {
            // Filling comes before the outline so that the border is drawn on top of the fill. A
            // null brush or pen skips that part.
            if (this.Stetec != null)
            {
                g.FillRectangle(this.Stetec, new Rectangle(PocatecniBod,Velikost));
            }

            if (this.Pero != null)
            {
                g.DrawRectangle(this.Pero, new Rectangle(PocatecniBod, Velikost));
            }
            // Grips are drawn only when the shape is selected. This is also the step that updates
            // their positions.
            if(this.Oznacen)
            {
                vykresleniUchytu(g);
            }

        }

        public override bool Obsahuje(Point point)
        {
            Rectangle objekt = new Rectangle(PocatecniBod, Velikost);
            // Rectangle.Contains leaves out the right and bottom edges. For the 30 by 30 rectangle
            // at (10,20), (39,49) is inside but (40,50) is not.
            return (objekt.Contains(point));         
        }

        private void vykresleniUchytu(Graphics g)
        {
            // Each grip is a 6 by 6 square centred on its point by moving it 3 pixels up and left.
            PocatecniUchyt = new Rectangle(PocatecniBod.X - 3, PocatecniBod.Y - 3, 6, 6);
            KoncovyUchyt = new Rectangle(KoncovyBod.X - 3, KoncovyBod.Y - 3, 6, 6);
            LevyDolni = new Rectangle(PocatecniBod.X - 3, KoncovyBod.Y - 3, 6, 6);
            PravyHorni = new Rectangle(KoncovyBod.X - 3, PocatecniBod.Y - 3, 6, 6);

            // Edge midpoints use integer division. For X values from 10 to 41 the midpoint is 51/2
            // = 25.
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

        public bool OznaceniUchytu(Point point)
        {
            // Returns true if the point lies in any of the eight grips. Before the first drawing
            // of the selected shape, all grips are empty rectangles and never match.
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

            return false;
        }

        /// <summary>
        /// Reads back the grips and the size under the same keys that GetObjectData writes. The
        /// base constructor restores the rest.
        /// </summary>
        protected Obdelnik(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            this.PocatecniUchyt = (Rectangle)info.GetValue("PocatecniUchyt", typeof(Rectangle));
            this.KoncovyUchyt = (Rectangle)info.GetValue("KoncovyUchyt", typeof(Rectangle));
            this.LevyDolni = (Rectangle)info.GetValue("LevyDolni", typeof(Rectangle));
            this.PravyHorni = (Rectangle)info.GetValue("PravyHorni", typeof(Rectangle));
            this.DolniUchyt = (Rectangle)info.GetValue("DolniUchyt", typeof(Rectangle));
            this.PravyUchyt = (Rectangle)info.GetValue("PravyUchyt", typeof(Rectangle));
            this.HorniUchyt = (Rectangle)info.GetValue("HorniUchyt", typeof(Rectangle));
            this.LevyUchyt = (Rectangle)info.GetValue("LevyUchyt", typeof(Rectangle));
            this.Velikost = (Size)info.GetValue("Velikost", typeof(Size));
        }

        /// <summary>
        /// The base class is called first so that its values are stored together with the grip and
        /// size values added here.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("PocatecniUchyt", this.PocatecniUchyt);
            info.AddValue("KoncovyUchyt", this.KoncovyUchyt);
            info.AddValue("LevyDolni", this.LevyDolni);
            info.AddValue("PravyHorni", this.PravyHorni);
            info.AddValue("DolniUchyt", this.DolniUchyt);
            info.AddValue("PravyUchyt", this.PravyUchyt);
            info.AddValue("HorniUchyt", this.HorniUchyt);
            info.AddValue("LevyUchyt", this.LevyUchyt);
            info.AddValue("Velikost", this.Velikost);

        }
    }
}
