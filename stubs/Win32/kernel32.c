/*
 * Stand-in for kernel32.dll's LCMapStringA and GetSystemDefaultLCID as 013_VeldaLor calls them
 * (Util/StrConverterUtils.cs: case and width mapping of file names and texts). Mono hands ANSI
 * strings over as UTF-8, so the mapping works on UTF-8: upper/lower case of ASCII and full-width
 * Latin letters, and half/full width between ASCII (0x20-0x7E) and the full-width forms
 * (U+3000, U+FF01-U+FF5E). Other characters are copied as they are. Built by
 * 013_VeldaLor/VeldaLor.csproj with gcc into libkernel32.so, which Mono loads for a DllImport of
 * "kernel32.dll".
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define LCMAP_LOWERCASE 0x00000100
#define LCMAP_UPPERCASE 0x00000200
#define LCMAP_HALFWIDTH 0x00400000
#define LCMAP_FULLWIDTH 0x00800000

/* The system locale: Japanese when LANG says so, else English (United States). */
int32_t GetSystemDefaultLCID(void)
{
	const char *lang = getenv("LANG");
	return (lang != NULL && strncmp(lang, "ja", 2) == 0) ? 0x0411 : 0x0409;
}

static int decode(const unsigned char *s, int *len)
{
	if (s[0] < 0x80) { *len = 1; return s[0]; }
	if ((s[0] & 0xE0) == 0xC0 && s[1]) { *len = 2; return ((s[0] & 0x1F) << 6) | (s[1] & 0x3F); }
	if ((s[0] & 0xF0) == 0xE0 && s[1] && s[2]) { *len = 3; return ((s[0] & 0x0F) << 12) | ((s[1] & 0x3F) << 6) | (s[2] & 0x3F); }
	*len = 1;
	return -1;
}

static int encode(int c, unsigned char *out)
{
	if (c < 0x80) { out[0] = (unsigned char)c; return 1; }
	if (c < 0x800) { out[0] = 0xC0 | (c >> 6); out[1] = 0x80 | (c & 0x3F); return 2; }
	out[0] = 0xE0 | (c >> 12); out[1] = 0x80 | ((c >> 6) & 0x3F); out[2] = 0x80 | (c & 0x3F);
	return 3;
}

static int map(int c, int32_t flags)
{
	if (flags & LCMAP_HALFWIDTH) {
		if (c == 0x3000) c = 0x20;
		else if (c >= 0xFF01 && c <= 0xFF5E) c -= 0xFEE0;
	}
	if (flags & LCMAP_FULLWIDTH) {
		if (c == 0x20) c = 0x3000;
		else if (c >= 0x21 && c <= 0x7E) c += 0xFEE0;
	}
	if (flags & LCMAP_LOWERCASE) {
		if ((c >= 'A' && c <= 'Z') || (c >= 0xFF21 && c <= 0xFF3A)) c += 0x20;
	}
	if (flags & LCMAP_UPPERCASE) {
		if ((c >= 'a' && c <= 'z') || (c >= 0xFF41 && c <= 0xFF5A)) c -= 0x20;
	}
	return c;
}

/* cchSrc -1: the source ends at its terminator, which is written too. Returns the bytes written
 * (0 when cchDest is too small). */
int32_t LCMapStringA(int32_t locale, int32_t flags, const char *src, int32_t cchSrc, char *dest, int32_t cchDest)
{
	const unsigned char *s = (const unsigned char *)src;
	int n = cchSrc < 0 ? (int)strlen(src) + 1 : cchSrc;
	int i = 0, o = 0;
	(void)locale;
	while (i < n) {
		unsigned char buf[3];
		int len, c = s[i] ? decode(s + i, &len) : (len = 1, 0);
		int w;
		if (c < 0) { buf[0] = s[i]; w = 1; }
		else w = encode(map(c, flags), buf);
		if (o + w > cchDest) return 0;
		memcpy(dest + o, buf, w);
		o += w;
		i += len;
	}
	return o;
}
