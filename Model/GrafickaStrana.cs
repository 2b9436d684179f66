/*
 * Keeps a page's drawable objects in a list sorted by Vzdalenost and draws them in that order, so
 * objects later in the list paint over earlier ones. GrafickaStrana owns one such list along with
 * page size, DPI and type fields. It tracks one selected object and keeps that object's Oznacen
 * flag in step with the Oznaceny reference. Layer moves on the page call the list's reordering
 * methods, which rewrite Vzdalenost values and re-sort. Hit testing picks the topmost hit object
 * that is not already selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Collections;


namespace midetec.Model
{
    [Serializable]
    class SeznamGrafickychObjektu:IEnumerable
    {
        /// <summary>
        /// Sorted ascending by Vzdalenost after every insert; the reordering methods rely on index
        /// order matching that value.
        /// </summary>
        private List<GrafickyObjekt> poleObjektu;

        public int Count { get { return poleObjektu.Count; } } 

        public SeznamGrafickychObjektu()
        {
            poleObjektu = new List<GrafickyObjekt>();
        }

        /// <summary>
        /// OrderBy is a stable sort, so objects with equal Vzdalenost keep their insertion order;
        /// the whole list is rebuilt on each call.
        /// </summary>
        public void Vlozit(GrafickyObjekt objekt)
        {
            poleObjektu.Add(objekt);
            //Uspořádání seznamu
            poleObjektu = poleObjektu.OrderBy(x => x.Vzdalenost).ToList();
        }

        public void Odebrat(GrafickyObjekt objekt)
        {
            poleObjektu.Remove(objekt);

        }

        /// <summary>
        /// Sends the object below all others: every remaining object's Vzdalenost grows by one and
        /// the object gets 0, e.g. A0, B1, C2 with C sent back gives C0, A1, B2.
        /// </summary>
        public void VlozitNaZacatek(GrafickyObjekt objekt)
        {
            poleObjektu.Remove(objekt);
            foreach (GrafickyObjekt o in poleObjektu)
            {
                o.Vzdalenost+=1;
            }
            objekt.Vzdalenost = 0;
            Vlozit(objekt);
        }

        /// <summary>
        /// Skipped when the object is already last, which also covers a one-element list so Count -
        /// 1 stays valid after removal; otherwise the object takes the last value plus one, e.g.
        /// moving 0 out of 0,1,2 gives it 3.
        /// </summary>
        public void VlozitNaKonec(GrafickyObjekt objekt)
        {
            if (!objekt.Equals(Posledni()))
            {
                poleObjektu.Remove(objekt);
                objekt.Vzdalenost = poleObjektu[Count - 1].Vzdalenost + 1;
                Vlozit(objekt);
            }
                
        }

        /// <summary>
        /// Swaps Vzdalenost with the object right after it and re-inserts both, moving it one place
        /// toward the top, e.g. A1, B2 becomes B1, A2.
        /// </summary>
        public void PosunDozadu(GrafickyObjekt objekt)
        {
            if (!objekt.Equals(Posledni()))
            {
                int id = poleObjektu.IndexOf(objekt);
                GrafickyObjekt dalsi = poleObjektu[id + 1];
                int vzdalenost = dalsi.Vzdalenost;
                poleObjektu.Remove(dalsi);
                poleObjektu.Remove(objekt);
                dalsi.Vzdalenost = objekt.Vzdalenost;
                objekt.Vzdalenost = vzdalenost;
                Vlozit(objekt);
                Vlozit(dalsi);
            }
        }

        /// <summary>
        /// Mirror of PosunDozadu: swaps with the object just before it, one place toward the
        /// bottom.
        /// </summary>
        public void PosunDopredu(GrafickyObjekt objekt)
        {
            if (!objekt.Equals(Prvni()))
            {
                int id = poleObjektu.IndexOf(objekt);
                GrafickyObjekt predchozi = poleObjektu[id - 1];
                int vzdalenost = predchozi.Vzdalenost;
                poleObjektu.Remove(predchozi);
                poleObjektu.Remove(objekt);
                predchozi.Vzdalenost = objekt.Vzdalenost;
                objekt.Vzdalenost = vzdalenost;
                Vlozit(objekt);
                Vlozit(predchozi);
            }

        }

        public GrafickyObjekt Posledni()
        {
            if (Count != 0)
            {
                return poleObjektu[Count - 1];
            }
            return null;
        }

        public GrafickyObjekt Prvni()
        {
            if (Count != 0)
            {
                return poleObjektu[0];
            }
            return null;
        }

        /// <summary>
        /// Returns -1 when the list is empty, so AddObjekt's +1 gives the first object 0.
        /// </summary>
        public int PosledniVzdalenost()
        {
            if (Count != 0)
            {
                return poleObjektu[Count - 1].Vzdalenost;
            }
            return -1;
        }

        #region IEnumerable Members

        public IEnumerator GetEnumerator()
        {
            foreach (GrafickyObjekt objekt in poleObjektu)
                yield return objekt;
        }
        #endregion 
    }

    [Serializable]
    class GrafickaStrana
    {
        /// <summary>
        /// Static, so it is not part of the serialized page state.
        /// </summary>
        private static GrafickaStrana instance;
        SeznamGrafickychObjektu grafickeObjekty;
        private int sirka;
        private int vyska;
        private int dpi;
        private string druh;
        private string velikostStrany;
        private GrafickyObjekt oznaceny;

        public int Sirka 
        { 
            get {return this.sirka;}
            set { this.sirka = value; }
        }

        public int Vyska 
        {
            get { return this.vyska; }
            set { this.vyska = value; }
        }

        public int DPI
        {
            get { return this.dpi; }
            set { this.dpi = value; } 
        }

        public string Druh 
        {
            get { return this.druh; }
            set { this.druh = value; } 
        }

        public string VelikostStrany 
        {
            get { return this.velikostStrany; }
            set { this.velikostStrany = value; }
        }

        public GrafickyObjekt Oznaceny 
        {
            get { return this.oznaceny; }
            set { this.oznaceny = value; }
        }

        public GrafickaStrana()
        {
            grafickeObjekty = new SeznamGrafickychObjektu();
        }

        /// <summary>
        /// Creates the shared page on the first call and returns that same page afterwards; the
        /// public constructor can still make separate pages.
        /// </summary>
        public static GrafickaStrana GetInstanc()
        {
            if (instance == null)
            {
                instance = new GrafickaStrana();
            }
            return instance;
        }

        /// <summary>
        /// New objects go on top, one past the current highest Vzdalenost, and become the selection
        /// after the previous selection's flag is cleared.
        /// </summary>
        public void AddObjekt(GrafickyObjekt objekt)
        {
            int vzdalenost = grafickeObjekty.PosledniVzdalenost();
            objekt.Vzdalenost  = vzdalenost +1;
            grafickeObjekty.Vlozit(objekt);
            if (Oznaceny != null)
                Oznaceny.Oznacen = false;
            Oznaceny = objekt;
            Oznaceny.Oznacen = true;
        }

        /// <summary>
        /// Only the selected object changes; with no selection the call does nothing.
        /// </summary>
        public void SetPen(Pen pero)
        {
            if (Oznaceny != null)
                Oznaceny.Pero = pero;
        }

        public void SetStetec(Brush stetec)
        {
            if (Oznaceny != null)
                Oznaceny.Stetec = stetec;
        }

        /// <summary>
        /// Nahoru and PosunNahoru move toward the end of the list, which is drawn last and so
        /// appears on top; Dolu and PosunDolu go the other way.
        /// </summary>
        public void Nahoru(GrafickyObjekt objekt)
        {
            grafickeObjekty.VlozitNaKonec(objekt);
        }

        public void Dolu(GrafickyObjekt objekt)
        {
            grafickeObjekty.VlozitNaZacatek(objekt);
        }

        public void PosunNahoru(GrafickyObjekt objekt)
        {
            grafickeObjekty.PosunDozadu(objekt);
        }

        public void PosunDolu(GrafickyObjekt objekt)
        {
            grafickeObjekty.PosunDopredu(objekt);
        }

        public void Odeber(GrafickyObjekt objekt)
        {
            grafickeObjekty.Odebrat(objekt);
        }

        public void Vykreslovani(Graphics g)
        {
            foreach (GrafickyObjekt o in grafickeObjekty)
            {
                    o.Vykresli(g);
            }
        }

        /// <summary>
        /// Collects every object containing the point except the one already selected, and takes
        /// the last one in the sorted temporary list, i.e. the topmost. Clicking where objects
        /// overlap therefore moves the selection off the current object. Returns null and leaves
        /// the selection unchanged when nothing qualifies.
        /// </summary>
        public GrafickyObjekt Obsahuje(Point point)
        {
            SeznamGrafickychObjektu docase = new SeznamGrafickychObjektu();

            foreach (GrafickyObjekt o in grafickeObjekty)
            {
                if (o.Obsahuje(point) && !o.Oznacen)
                {
                    docase.Vlozit(o);
                }
            }

            GrafickyObjekt novyObjekt = docase.Posledni();
            if (novyObjekt != null)
            { 
                if  (Oznaceny != null)
                 {
                    Oznaceny.Oznacen = false;
                }
                Oznaceny = novyObjekt;
                Oznaceny.Oznacen = true;
                return Oznaceny;
            }
            return null;
        }

        /// <summary>
        /// A selection must exist before this is called, since Oznaceny is used without a null
        /// check.
        /// </summary>
        public bool OznacenyObsahuje(Point point)
        {
            if (Oznaceny.Obsahuje(point))
                return true;
            return false;
        }

        /// <summary>
        /// Clears the flag before dropping the reference so no object stays marked.
        /// </summary>
        public void OznacenySetNull()
        {
            if (Oznaceny != null)
                Oznaceny.Oznacen = false;
            Oznaceny = null;
        }

    }
}
