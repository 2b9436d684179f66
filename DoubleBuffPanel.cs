using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace midetec
{
    class DoubleBuffPanel:Panel
    {
        #region Windows API Code

        [DllImport("gdi32.dll")]
        public static extern bool LineTo(IntPtr HDC, int x, int y);

        [DllImport("gdi32.dll")]
        public static extern int SetROP2(IntPtr HDC, int drawMode);

        [DllImport("gdi32.dll")]
        public static extern bool MoveToEx(IntPtr HDC, int x, int y, IntPtr lpPoint);

        [DllImport("gdi32.dll")]
        public static extern bool Ellipse(IntPtr HDC,
        int nLeftRect, int nTopRect, int nRightRect, int nBottomRect);

        [DllImport("gdi32.dll")]
        public static extern void Rectangle(IntPtr HDC, int X1, int Y1, int X2, int Y2);

        [DllImport("gdi32.dll")]
        public static extern IntPtr GetStockObject(int brStyle);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreatePen(int enPenStyle, int nWidth, int crColor);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr HDC, IntPtr hObject);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateSolidBrush(int crColor);

        #region Pen styles

        public enum PenStyles : int
        {
            /// <summary>
            /// Values match the GDI PS_* constants that CreatePen takes; changing them changes the
            /// pen style GDI uses.
            /// </summary>
            PS_SOLID = 0, //The pen is solid.
            PS_DASH = 1, //The pen is dashed.
            PS_DOT = 2, //The pen is dotted.
            PS_DASHDOT = 3, //The pen has alternating dashes and dots.
            PS_DASHDOTDOT = 4, //The pen has alternating dashes and double dots.
            PS_NULL = 5, //The pen is invisible
            PS_INSIDEFRAME = 6,
            PS_USERSTYLE = 7,
            PS_ALTERNATE = 8

        }

        #endregion

        #region Raster Operations

        public enum RasterOps : int
        {
            /// <summary>
            /// Numbering starts at 1 and continues implicitly, so R2_NOTXORPEN is 10 and R2_WHITE
            /// is 16. Inserting a member would shift every later value passed to SetROP2.
            /// </summary>
            R2_BLACK = 1,       /*  0       */
            R2_NOTMERGEPEN,     /* DPon     */
            R2_MASKNOTPEN,      /* DPna     */
            R2_NOTCOPYPEN,      /* PN       */
            R2_MASKPENNOT,      /* PDna     */
            R2_NOT,             /* Dn       */
            R2_XORPEN,          /* DPx      */
            R2_NOTMASKPEN,      /* DPan     */
            R2_MASKPEN,         /* DPa      */
            R2_NOTXORPEN,       /* DPxn     */
            R2_NOP,             /* D        */
            R2_MERGENOTPEN,     /* DPno     */
            R2_COPYPEN,         /* P        */
            R2_MERGEPENNOT,     /* PDno     */
            R2_MERGEPEN,        /* DPo      */
            R2_WHITE            /*  1       */
        }

        #endregion

        #region Stock Objects

        public enum StockObjects : int
        {
            /// <summary>
            /// Indices passed to GetStockObject; HOLLOW_BRUSH and NULL_BRUSH are the same stock
            /// object.
            /// </summary>
            BLACK_BRUSH = 4,
            DKGRAY_BRUSH = 3,
            GRAY_BRUSH = 2,
            HOLLOW_BRUSH = 5,
            LTGRAY_BRUSH = 1,
            NULL_BRUSH = 5,
            WHITE_BRUSH = 0,
            BLACK_PEN = 7,
            NULL_PEN = 8,
            WHITE_PEN = 6,
        }

        #endregion

        #endregion

        public DoubleBuffPanel()
            : base()
        {
            // AllPaintingInWmPaint with DoubleBuffer lets OnPaint draw into an off-screen buffer
            // without flicker. The Xor methods do not use that buffer; they draw directly through
            // CreateGraphics.
            base.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            base.UpdateStyles();
        }

        public static int RGBColor(int aR, int aG, int aB)
        {
            // GDI expects a COLORREF laid out as 0x00BBGGRR, so red sits in the low byte. Example:
            // RGBColor(0, 255, 255) = (255 << 16) | (255 << 8) | 0 = 0xFFFF00. Inputs above 255
            // spill into the neighbouring channel.
            return ((aB << 16) | (aG << 8)) | aR;
        }

        /// <summary>
        /// Draws a line straight onto the screen with NOTXOR, so calling it twice with the same
        /// points erases it and restores the pixels underneath. Nothing is stored, so a later
        /// repaint wipes it out; callers must pair draws and erases between repaints.
        /// </summary>
        public void XorDrawLine(int x1, int y1, int x2, int y2)
        {
            //create a graphics object to get the device context
            Graphics g = base.CreateGraphics();

            //get the device context for use with Win API functions
            IntPtr hDC = g.GetHdc();

            //create a pen
            IntPtr p = CreatePen((int)PenStyles.PS_SOLID, 2, RGBColor(0, 255, 255));

            //select the pen into the device context
            IntPtr pOld = SelectObject(hDC, p);

            //select a "hollow" brush into the device contect so that the rectangle we draw is "see through"
            IntPtr bOld = SelectObject(hDC, GetStockObject((int)StockObjects.NULL_BRUSH));

            //set to binary raster operation to NOTXORPEN
            int drawMode = SetROP2(hDC, (int)RasterOps.R2_NOTXORPEN);

            //draw the line
            MoveToEx(hDC, x1, y1, IntPtr.Zero);
            // LineTo leaves out its end pixel, so the end point is not covered by this line.
            LineTo(hDC, x2, y2);

            //put the original pen back into the device context
            SelectObject(hDC, pOld);

            //delete the pen we created
            DeleteObject(p);

            //put the original drush back into the device context
            SelectObject(hDC, bOld);

            //put the original drawmode back
            SetROP2(hDC, drawMode);

            //release and dispose of the graphics object
            g.ReleaseHdc(hDC);
            // The HDC must be released before Dispose; every object selected in earlier is put
            // back first so the borrowed DC leaves in the state it arrived in.
            g.Dispose();
        }




        /// <summary>
        /// Rubber-band rectangle outline. With a null brush and NOTXOR only the border is inverted,
        /// so drawing the same rectangle twice removes it. The corners are passed as given and are
        /// not normalised.
        /// </summary>
        public void XorDrawRectangle(int x1, int y1, int x2, int y2)
        {
            //create a graphics object to get the device context
            Graphics g = this.CreateGraphics();

            //get the device context for use with Win API functions
            IntPtr hDC = g.GetHdc();

            //create a pen
            IntPtr p = CreatePen((int)PenStyles.PS_SOLID, 2, RGBColor(0, 255, 255));

            //select the pen into the device context
            IntPtr pOld = SelectObject(hDC, p);

            //select a "hollow" brush into the device contect so that the rectangle we draw is "see through"
            IntPtr bOld = SelectObject(hDC, GetStockObject((int)StockObjects.NULL_BRUSH));

            //set to binary raster operation to NOTXORPEN
            int drawMode = SetROP2(hDC, (int)RasterOps.R2_NOTXORPEN);

            //draw the rectangle
            Rectangle(hDC, x1, y1, x2, y2);

            //put the original pen back into the device context
            SelectObject(hDC, pOld);

            //delete the pen we created
            DeleteObject(p);

            //put the original drush back into the device context
            SelectObject(hDC, bOld);

            //put the original drawmode back
            SetROP2(hDC, drawMode);

            //release and dispose of the graphics object
            g.ReleaseHdc(hDC);
            g.Dispose();
        }


        /// <summary>
        /// Draws the ellipse inside the bounding box from the given corners, using the same NOTXOR
        /// self-erasing approach as the rectangle.
        /// </summary>
        public void XorDrawEllipse(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect)
        {
            //create a graphics object to get the device context
            Graphics g = this.CreateGraphics();

            //get the device context for use with Win API functions
            IntPtr hDC = g.GetHdc();

            //create a pen
            IntPtr p = CreatePen((int)PenStyles.PS_SOLID, 2, RGBColor(0, 255, 255));

            //select the pen into the device context
            IntPtr pOld = SelectObject(hDC, p);

            //select a "hollow" brush into the device contect so that the ellipse we draw is "see through"
            IntPtr bOld = SelectObject(hDC, GetStockObject((int)StockObjects.NULL_BRUSH));

            //set to binary raster operation to NOTXORPEN
            int drawMode = SetROP2(hDC, (int)RasterOps.R2_NOTXORPEN);

            //draw the ellipse
            Ellipse(hDC, nLeftRect, nTopRect, nRightRect, nBottomRect);

            //put the original pen back into the device context
            SelectObject(hDC, pOld);

            //delete the pen we created
            DeleteObject(p);

            //put the original drush back into the device context
            SelectObject(hDC, bOld);

            //put the original drawmode back
            SetROP2(hDC, drawMode);

            //release and dispose of the graphics object
            g.ReleaseHdc(hDC);
            g.Dispose();
        }
    }
}
