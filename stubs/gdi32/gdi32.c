/* Stand-in for gdi32.dll under Mono: DoubleBuffPanel's XOR rubber band calls these entry points,
   which Mono's libgdiplus lacks. A renderer is not rebuilt: each does nothing and returns
   success, so the rubber band is simply not drawn. */
#include <stdint.h>

int LineTo(void *hdc, int x, int y) { return 1; }
int MoveToEx(void *hdc, int x, int y, void *point) { return 1; }
int Ellipse(void *hdc, int l, int t, int r, int b) { return 1; }
void Rectangle(void *hdc, int x1, int y1, int x2, int y2) { }
int SetROP2(void *hdc, int mode) { return 13; }
void *GetStockObject(int index) { return (void *)(intptr_t)(index + 1); }
void *CreatePen(int style, int width, int color) { return (void *)(intptr_t)1; }
void *CreateSolidBrush(int color) { return (void *)(intptr_t)1; }
void *SelectObject(void *hdc, void *obj) { return obj; }
int DeleteObject(void *obj) { return 1; }
