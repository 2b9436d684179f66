/*
 * Base type for the shapes: it holds the shared drawing state (end points, selection and anchoring
 * flags, pen, brush, handle colour) and declares virtual drawing and hit-test methods for
 * subclasses to override. Instances serialize through ISerializable, with GetObjectData writing
 * named entries and the protected constructor reading them back, so both must use the same keys.
 * Pen and brush are not stored as objects; they are broken into their colour, width, style and
 * kind and rebuilt on reading.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Text;

namespace midetec.Model
{
    [Serializable()]
    internal class GrafickyObjekt : ISerializable
    {
        private int vzdalenost;
        private bool srafy;
        private bool okraj;
        private Point pocatecniBod;
        private Point koncovyBod;
        private bool oznacen;
        private bool ukotveni;
        private Pen pero;
        private Brush stetec;
        private Color barvaUchytu;

        public int Vzdalenost { get => vzdalenost; set => vzdalenost = value; }
        public bool Srafy { get => srafy; set => srafy = value; }
        public bool Okraj { get => okraj; set => okraj = value; }
        public Point PocatecniBod { get => pocatecniBod; set => pocatecniBod = value; }
        public Point KoncovyBod { get => koncovyBod; set => koncovyBod = value; }
        public bool Oznacen { get => oznacen; set => oznacen = value; }
        public bool Ukotveni { get => ukotveni; set => ukotveni = value; }
        public Pen Pero { get => pero; set => pero = value; }
        public Brush Stetec { get => stetec; set => stetec = value; }
        public Color BarvaUchytu { get => barvaUchytu; set => barvaUchytu = value; }

        /// <summary>
        /// New objects start unselected and unanchored with black handles; the other fields keep
        /// their default values.
        /// </summary>
        public GrafickyObjekt()
        {
            Oznacen = false;
            Ukotveni = false;
            BarvaUchytu = Color.Black;
        }

        protected GrafickyObjekt(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
                throw new System.ArgumentNullException("info");
            Vzdalenost = info.GetInt32("Vzdalenost");
            Srafy = info.GetBoolean("Srafy");
            Okraj = info.GetBoolean("Okraj");
            PocatecniBod = (Point)info.GetValue("PocatecniBod", typeof(Point));
            KoncovyBod = (Point)info.GetValue("KoncovyBod", typeof(Point));
            Oznacen = info.GetBoolean("Oznacen");
            Ukotveni = info.GetBoolean("Ukotveni");
            // The pen is rebuilt from only its colour, width and dash style, the three values
            // GetObjectData stores; any other pen settings come back as the Pen defaults.
            Pero = new Pen((Color)info.GetValue("PeroColor", typeof(Color)), info.GetSingle("PeroWidth"));
            Pero.DashStyle = (System.Drawing.Drawing2D.DashStyle)info.GetValue("PeroDashStyle", typeof(System.Drawing.Drawing2D.DashStyle));
            // StetecStyle names the brush kind written by GetObjectData; a value matching no case
            // leaves Stetec null.
            switch (info.GetString("StetecStyle"))
            {
                case "null":
                    Stetec = null;
                    break;

                case "SolidBrush":
                    Stetec = new SolidBrush((Color)info.GetValue("StetecSolidColor", typeof(Color)));
                    break;

                case "HatchBrush":
                    Stetec = new System.Drawing.Drawing2D.HatchBrush(
                        (System.Drawing.Drawing2D.HatchStyle)info.GetValue("HatchBrushHatchStyle", typeof(System.Drawing.Drawing2D.HatchStyle)),
                        (Color)info.GetValue("HatchBrushHatchForegroundColor", typeof(Color)),
                        (Color)info.GetValue("HatchBrushHatchBackgroundColor", typeof(Color)));
                    break;
            }
            BarvaUchytu = (Color)info.GetValue("BarvaUchytu", typeof(Color));
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Vzdalenost", Vzdalenost);
            info.AddValue("Srafy", Srafy);
            info.AddValue("Okraj", Okraj);
            info.AddValue("PocatecniBod", PocatecniBod);
            info.AddValue("KoncovyBod", KoncovyBod);
            info.AddValue("Oznacen", Oznacen);
            info.AddValue("Ukotveni", Ukotveni);
            // Writing requires a pen, since its colour, width and dash style are read from Pero
            // directly.
            info.AddValue("PeroColor", Pero.Color);
            info.AddValue("PeroWidth", Pero.Width);
            info.AddValue("PeroDashStyle", Pero.DashStyle);
            // The brush kind is found from the runtime type name, so only null, SolidBrush and
            // HatchBrush get a StetecStyle entry; for any other brush type no such entry is
            // written.
            if (Stetec == null)
            {
                info.AddValue("StetecStyle", "null");
            }
            else if (Stetec.GetType().Name == "SolidBrush")
            {
                info.AddValue("StetecStyle", Stetec.GetType().Name);
                info.AddValue("StetecSolidColor", ((SolidBrush)Stetec).Color);
            }
            else if (Stetec.GetType().Name == "HatchBrush")
            {
                info.AddValue("StetecStyle", Stetec.GetType().Name);
                info.AddValue("HatchBrushHatchStyle", ((System.Drawing.Drawing2D.HatchBrush)Stetec).HatchStyle);
                info.AddValue("HatchBrushHatchForegroundColor", ((System.Drawing.Drawing2D.HatchBrush)Stetec).ForegroundColor);
                info.AddValue("HatchBrushHatchBackgroundColor", ((System.Drawing.Drawing2D.HatchBrush)Stetec).BackgroundColor);
            }
            info.AddValue("BarvaUchytu", BarvaUchytu);
        }

        /// <summary>
        /// Base shapes draw nothing and are never hit; subclasses such as Cara override both
        /// methods.
        /// </summary>
        public virtual void Vykresli(Graphics g)
        {
        }

        public virtual bool Obsahuje(Point point)
        {
            return false;
        }
    }
}
