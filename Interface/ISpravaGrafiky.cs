/*
 * Declares the drawing page's operations: page size and mode settings, adding and styling
 * GrafickyObjekt shapes, z-order moves, hit tests, file saving and export.
 */
using System.IO;
using System.Drawing;
using midetec.Model;

namespace midetec.Interface
{
    interface ISpravaGrafiky
    {
        int[] VypocetRozliseni(string format, int DPI);
        
        void NastavGrafickouStranu(GrafickaStrana sablona);
        int GetSirkaGrafickeStrany();
        int GetVyskaGrafickeStrany();
        
        void SetRezimKresleni(RezimKresleni rezim);
        RezimKresleni GetRezimKresleni();

        void SetRezimOvladaniObjektu(RezimOvladaniObjektu rezim);
        RezimOvladaniObjektu GetRezimOvladaniObjektu();

        void SetCisloUchytu(int cislo);
        int GetCisloUchytu();

        /// <summary>
        /// The Image overload takes the same arguments as the Obrazek constructor, which orders the
        /// two points into top-left and bottom-right corners.
        /// </summary>
        void AddGrafickyObjekt(Point pocatecniBod, Point koncovyBod, Pen pero, Brush stetec, string text, StringFormat textFormat, Font textFont, Color barvaTextu);
        void AddGrafickyObjekt(Point pocatecniBod, Point koncovyBod, Pen pero, Image img);
        void SetGrafickyObjekt(Pen pero, Brush stetec, string text, StringFormat textFormat, Font textFont, Color barvaTextu);
      
        void Vykreslovani(Graphics g);
        GrafickyObjekt GetOznaceny();
        void OdeberOznaceny();

        void PosunNahoru();
        void PosunDolu();
        void PosunDoPozadi();
        void PosunDoPopredi();
        
        /// <summary>
        /// Obsahuje returns the object at a point, while the other two only answer yes or no for
        /// the selected object and its handles.
        /// </summary>
        GrafickyObjekt Obsahuje(Point point);
        bool OznacenyObsahuje(Point point);
        bool UchytObsahuje(Point point);

        void Serializuj(string soubor);
        void Deserializuj(string soubor);

        void SetFileName(string fileName);
        string GetFileName();
        bool GetUlozit();

        /// <summary>
        /// Export writes to a named file, while MemoryPDF returns its result in memory.
        /// </summary>
        void Export(string typ, string fileName);
        MemoryStream MemoryPDF();

        string GetDruhGrafickeStrany();

        Stream GetImageStream();
        Image GetImage();
    }
}
