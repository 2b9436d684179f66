/*
 * Models a straight line as a drawable, hit-testable, serializable shape. Vykresli draws the line
 * and, while the object is selected, end-point handles whose rectangles it stores for
 * OznaceniUchytu to test. Obsahuje hit-tests the line with a distance tolerance, and serialization
 * adds the two handle rectangles to the base entries.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace midetec.Model
{
    [Serializable()]
    internal class Cara : GrafickyObjekt
    {
        /// <summary>
        /// Handle squares, set on each draw while selected; before the first such draw they are
        /// empty rectangles, which contain no point.
        /// </summary>
        public Rectangle PocatecniUchyt;
        public Rectangle KoncovyUchyt;

        public Cara(Point pb, Point kb, Pen pero)
        {
            Stetec = null;
            Pero = pero;
            PocatecniBod = pb;
            KoncovyBod = kb;
            Okraj = false;
            Srafy = false;
        }

        public override void Vykresli(Graphics g)
        {
            if (Pero != null)
                g.DrawLine(Pero, PocatecniBod, KoncovyBod);
            if (Oznacen)
                vykresleniUchytu(g);
        }

        private void vykresleniUchytu(Graphics g)
        {
            // Each handle is a 6 by 6 square centred on its end point, e.g. end (10, 20) gives the
            // square from (7, 17) to (13, 23).
            PocatecniUchyt = new Rectangle(PocatecniBod.X - 3, PocatecniBod.Y - 3, 6, 6);
            KoncovyUchyt = new Rectangle(KoncovyBod.X - 3, KoncovyBod.Y - 3, 6, 6);
            using SolidBrush stetecUchytu = new SolidBrush(BarvaUchytu);
            using Pen peroUchytu = new Pen(BarvaUchytu);
            g.FillRectangle(stetecUchytu, PocatecniUchyt);
            g.DrawRectangle(peroUchytu, PocatecniUchyt);
            g.FillRectangle(stetecUchytu, KoncovyUchyt);
            g.DrawRectangle(peroUchytu, KoncovyUchyt);
        }

        public override bool Obsahuje(Point point)
        {
            Point p = new Point(KoncovyBod.X - PocatecniBod.X, KoncovyBod.Y - PocatecniBod.Y);  //vektor cary
            Point n = new Point(p.Y, -p.X); //normala
            // q makes n·x + q zero for every point on the line, so for a point (i, j) the value t
            // below is the perpendicular distance times the length of n.
            int q = -(n.X * PocatecniBod.X + n.Y * PocatecniBod.Y);

            // A point outside the rectangle spanned by the two end points, widened by the 3 pixels
            // tried below, is rejected before the line test. Without the widening a horizontal or
            // vertical line spans an empty rectangle and is never hit.
            Obdelnik ohraniceni = new Obdelnik(PocatecniBod, KoncovyBod, null, null);
            Rectangle obdelnik = new Rectangle(ohraniceni.PocatecniBod, ohraniceni.Velikost);
            obdelnik.Inflate(3, 3);
            if (obdelnik.Contains(point))
            {
                // Tries pixels from 3 before to 2 after the click on each axis and accepts |t| <
                // 100, i.e. a distance under 100 divided by the line length: for (0,0)–(10,0), n =
                // (0,-10) and t = -10j, so rows with |j| under 10 match. A zero-length line gives
                // n = 0, so t is 0 everywhere in the widened rectangle.
                for (int i = point.X - 3; i < point.X + 3; i++)
                {
                    for (int j = point.Y - 3; j < point.Y + 3; j++)
                    {
                        int t = n.X * i + n.Y * j + q;
                        if (t > -100 && t < 100)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Tests against the rectangles from the last selected draw, so only handles that were
        /// actually drawn can be hit.
        /// </summary>
        public bool OznaceniUchytu(Point point)
        {
            if (PocatecniUchyt.Contains(point)) return true;
            if (KoncovyUchyt.Contains(point)) return true;
            return false;
        }

        /// <summary>
        /// Reads the base entries first, then the two handle rectangles under the keys
        /// GetObjectData writes.
        /// </summary>
        protected Cara(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            PocatecniUchyt = (Rectangle)info.GetValue("PocatecniUchyt", typeof(Rectangle));
            KoncovyUchyt = (Rectangle)info.GetValue("KoncovyUchyt", typeof(Rectangle));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("PocatecniUchyt", PocatecniUchyt);
            info.AddValue("KoncovyUchyt", KoncovyUchyt);
        }
    }
}
