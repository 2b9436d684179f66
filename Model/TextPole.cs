/*
 * Models a rectangle derived from GrafickyObjekt that can be filled, outlined and labelled with
 * text. ZmenSouradnice turns any two corner points into a top-left PocatecniBod, a bottom-right
 * KoncovyBod and a Velikost, which Vykresli and Obsahuje then use to paint and hit-test. While the
 * shape is marked Oznacen, painting also rebuilds eight handle rectangles that OznaceniUchytu
 * later tests, so handle hits follow the most recent paint. The serialization constructor and
 * GetObjectData use matching keys, and both skip the text styling when Text is empty.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Runtime.Serialization;

namespace midetec.Model
{
    [Serializable]
    class TextPole : GrafickyObjekt
    {
        /// <summary>
        /// Each handle is a 6x6 square centred on a corner or an edge midpoint; the handles are
        /// assigned only while painting a selected shape or when deserializing.
        /// </summary>
        Rectangle pocatecniUchyt;
        public Rectangle PocatecniUchyt
        {
            get { return pocatecniUchyt; }
            set { pocatecniUchyt = value; }
        }
        Rectangle koncovyUchyt;
        public Rectangle KoncovyUchyt
        {
            get { return koncovyUchyt; }
            set { koncovyUchyt = value; }
        }
        Rectangle levyDolni;
        public Rectangle LevyDolni
        {
            get { return levyDolni; }
            set { levyDolni = value; }
        }
        Rectangle pravyHorni;
        public Rectangle PravyHorni
        {
            get { return pravyHorni; }
            set { pravyHorni = value; }
        }
        Rectangle dolniUchyt;
        public Rectangle DolniUchyt
        {
            get { return dolniUchyt; }
            set { dolniUchyt = value; }
        }
        Rectangle pravyUchyt;
        public Rectangle PravyUchyt
        {
            get { return pravyUchyt; }
            set { pravyUchyt = value; }
        }
        Rectangle horniUchyt;
        public Rectangle HorniUchyt
        {
            get { return horniUchyt; }
            set { horniUchyt = value; }
        }
        Rectangle levyUchyt;
        public Rectangle LevyUchyt
        {
            get { return levyUchyt; }
            set { levyUchyt = value; }
        }
        /// <summary>
        /// Holds the width and height between PocatecniBod and KoncovyBod and is kept in step by
        /// ZmenSouradnice; drawing and hit-testing build their rectangle from PocatecniBod and this
        /// size, not from KoncovyBod.
        /// </summary>
        Size velikost;
        public Size Velikost
        {
            get { return velikost; }
            set { velikost = value; }
        }

        String text;
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        /// <summary>
        /// Serialization keeps only the Alignment and LineAlignment of this format.
        /// </summary>
        StringFormat textFormat;
        public StringFormat TextFormat
        {
            get { return textFormat; }
            set { textFormat = value; }
        }

        Font textFont;
        public Font TextFont
        {
            get { return textFont; }
            set { textFont = value; }
        }

        Color barvaTextu;
        public Color BarvaTextu
        {
            get { return barvaTextu; }
            set { barvaTextu = value; }
        }

        /// <summary>
        /// Okraj and Srafy are always set true here; a null pero or stetec makes Vykresli skip the
        /// outline or the fill.
        /// </summary>
        public TextPole(Point poc, Point kon, Pen pero, Brush stetec, String text, 
                        StringFormat textFormat, Font textFont, Color barvaTextu)
        {
            this.ZmenSouradnice(poc, kon);
            this.Stetec = stetec;
            this.Pero = pero;
            this.Okraj = true;
            this.Srafy = true;

            this.Text = text;
            this.TextFormat = textFormat;
            this.TextFont = textFont;
            this.BarvaTextu = barvaTextu;
        }

        /// <summary>
        /// The four conditions split on how kon compares to poc on each axis, so exactly one branch
        /// runs. Example: poc (50,10) and kon (20,40) take the third branch, giving PocatecniBod
        /// (20,10), KoncovyBod (50,40) and Velikost 30x30.
        /// </summary>
        public void ZmenSouradnice(Point poc, Point kon)
        {
            if (kon.X < poc.X && kon.Y < poc.Y)
            {
                this.PocatecniBod = kon;
                this.KoncovyBod = poc;
            }

            if (kon.X >= poc.X && kon.Y >= poc.Y)
            {
                this.PocatecniBod = poc;
                this.KoncovyBod = kon;
            }

            if (kon.X < poc.X && kon.Y >= poc.Y)
            {
                this.PocatecniBod = new Point(kon.X, poc.Y);
                this.KoncovyBod = new Point(poc.X, kon.Y);
            }

            if (kon.X >= poc.X && kon.Y < poc.Y)
            {
                this.PocatecniBod = new Point(poc.X, kon.Y);
                this.KoncovyBod = new Point(kon.X, poc.Y);
            }
            // After normalization these differences are already non-negative.
            int width = Math.Abs(KoncovyBod.X - PocatecniBod.X);
            int height = Math.Abs(KoncovyBod.Y - PocatecniBod.Y);
            this.Velikost = new Size(width, height);
        }

        /// <summary>
        /// Layers paint in the order fill, outline, text, handles, so each one covers the one
        /// before; the text is laid out inside the same rectangle using TextFormat.
        /// </summary>
        public override void Vykresli(Graphics g)
        {
            if (Stetec != null)
            {
                g.FillRectangle(Stetec, new Rectangle(PocatecniBod, Velikost));
            }
            if (Pero != null)
            {
                g.DrawRectangle(Pero, new Rectangle(PocatecniBod, Velikost));
            }
            // A text brush is created from BarvaTextu and disposed on each paint; empty text never
            // touches TextFont or TextFormat, which may be null after deserialization.
            if(!String.IsNullOrEmpty(Text))
                using (SolidBrush stetecTextu = new SolidBrush(BarvaTextu))
                    g.DrawString(Text, TextFont, stetecTextu, new Rectangle(PocatecniBod, Velikost), TextFormat);
            if (Oznacen)
                vykresleniUchytu(g);
        }

        /// <summary>
        /// Rectangle.Contains excludes the right and bottom edges, so a point at KoncovyBod is
        /// outside, and a zero-width or zero-height shape contains no point.
        /// </summary>
        public override Boolean Obsahuje(Point point)
        {
            Rectangle rec = new Rectangle(PocatecniBod, Velikost);
            return rec.Contains(point);
        }

        private void vykresleniUchytu(Graphics g)
        {
            // Example: PocatecniBod (20,10) and KoncovyBod (50,40) put the top-left handle at
            // (17,7), spanning 17 to 22, and the top handle at X (50+20)/2-3 = 32; midpoints use
            // integer division, which rounds down.
            PocatecniUchyt = new Rectangle(PocatecniBod.X - 3, PocatecniBod.Y - 3, 6, 6);
            KoncovyUchyt = new Rectangle(KoncovyBod.X - 3, KoncovyBod.Y - 3, 6, 6);
            LevyDolni = new Rectangle(PocatecniBod.X - 3, KoncovyBod.Y - 3, 6, 6);
            PravyHorni = new Rectangle(KoncovyBod.X - 3, PocatecniBod.Y - 3, 6, 6);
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
        /// Tells only whether some handle was hit, not which one. Before the first selected paint
        /// the handles are empty rectangles, which contain no point; after deselection they keep
        /// their last painted positions.
        /// </summary>
        public Boolean OznaceniUchytu(Point point)
        {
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
        /// The base constructor restores the shared state first. Text styling is read only when the
        /// stored Text is non-empty, matching GetObjectData, so for empty text TextFormat and
        /// TextFont stay null.
        /// </summary>
        protected TextPole(SerializationInfo info, StreamingContext context) : base(info, context)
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
            this.Text = info.GetString("Text");
            if (!String.IsNullOrEmpty(info.GetString("Text")))
            {
                this.TextFormat = new StringFormat();
                this.TextFormat.Alignment = (StringAlignment)info.GetValue("TextFormatAlignment", typeof(StringAlignment));
                // This key must match the one written in GetObjectData exactly as it is spelled
                // there, or reading the value throws.
                this.TextFormat.LineAlignment = (StringAlignment)info.GetValue("TextFormatLineAligment", typeof(StringAlignment));
                this.TextFont = (Font)info.GetValue("TextFont", typeof(Font));
                this.BarvaTextu = (Color)info.GetValue("BarvaTextu", typeof(Color));
            }
        }

        /// <summary>
        /// Base values are written first, then this class's values under the keys the serialization
        /// constructor reads; writing the styling only for non-empty Text keeps both sides making
        /// the same choice.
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
            info.AddValue("Text", this.Text);
            if (!String.IsNullOrEmpty(this.Text))
            {
                info.AddValue("TextFormatAlignment", this.TextFormat.Alignment);
                info.AddValue("TextFormatLineAligment", TextFormat.LineAlignment);
                info.AddValue("TextFont", this.TextFont);
                info.AddValue("BarvaTextu", this.BarvaTextu);
            }
        }
    }
}
