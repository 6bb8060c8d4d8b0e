/*
 * Stand-in for Windows' gdi32.dll: BitBlt only, as MainForm.ImpressionEcran calls it.
 *
 * Under Mono, Graphics.GetHdc() hands out libgdiplus's GpGraphics*, whose first field is an int
 * (the backend) followed by the cairo_t* (offset 8 on 64-bit). BitBlt paints the source's cairo
 * target surface onto the destination's cairo context, so the copy holds the real pixels.
 * Built by stubs/build.sh into libgdi32.so.
 */
#include <cairo.h>

typedef struct { int backend; cairo_t *ct; } GpGraphicsHead;

#define SRCCOPY 0x00CC0020

int BitBlt(void *hdcDest, int x, int y, int w, int h, void *hdcSrc, int xs, int ys, unsigned int rop)
{
	if (!hdcDest || !hdcSrc || rop != SRCCOPY)
		return 0;
	cairo_t *dst = ((GpGraphicsHead *)hdcDest)->ct;
	cairo_surface_t *src = cairo_get_target(((GpGraphicsHead *)hdcSrc)->ct);
	cairo_surface_flush(src);
	cairo_save(dst);
	cairo_identity_matrix(dst);
	cairo_set_operator(dst, CAIRO_OPERATOR_SOURCE);
	cairo_set_source_surface(dst, src, x - xs, y - ys);
	cairo_rectangle(dst, x, y, w, h);
	cairo_fill(dst);
	cairo_restore(dst);
	cairo_surface_flush(cairo_get_target(dst));
	return cairo_status(dst) == CAIRO_STATUS_SUCCESS;
}
