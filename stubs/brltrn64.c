/*
 * Stand-in for the braille translation engine brltrn64.dll, which cannot be had here. It is not
 * the engine and checks no licence: it exports the entry points that Fenmeno64 declares and hands
 * the translation itself on to liblouis. A .btb file of this stand-in is plain text naming the
 * liblouis table list to use; a .sct file is only opened.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <liblouis/liblouis.h>

typedef unsigned short u16;

enum {
    BRLTRN_OK = 0,
    BRLTRN_ERROR_CANNOT_OPEN_BTB = 1,
    BRLTRN_ERROR_CANNOT_INITIALIZE_BTE = 2,
    BRLTRN_ERROR_CANNOT_OPEN_SCT = 3,
    BRLTRN_ERROR_TRANSLATION_FAILED = 8,
    BRLTRN_ERROR_INVALID_PARAMETER = 14,
    BRLTRN_ERROR_TRANSLATION_NOT_READY = 16,
    BRLTRN_ERROR_BAD_VARIANT_TYPE = 22
};

#define STATE_WORDS 2

enum { NO_EX_CALL, FIXED_RESULT, DYNAMIC_RESULT };

typedef struct {
    char tables[1024];
    int wide, in28xx, out28xx;
    long long state[STATE_WORDS];
    int lastEx, dynInLen, dynLen;
    widechar *dynOut;
    int *dynPos;
} Engine;

/* Writes code point c as UTF-8 into b; returns the byte count. */
static int utf8(widechar c, unsigned char *b)
{
    if (c < 0x80) { b[0] = c; return 1; }
    if (c < 0x800) { b[0] = 0xC0 | c >> 6; b[1] = 0x80 | (c & 0x3F); return 2; }
    if (c < 0x10000) { b[0] = 0xE0 | c >> 12; b[1] = 0x80 | (c >> 6 & 0x3F); b[2] = 0x80 | (c & 0x3F); return 3; }
    b[0] = 0xF0 | c >> 18; b[1] = 0x80 | (c >> 12 & 0x3F); b[2] = 0x80 | (c >> 6 & 0x3F); b[3] = 0x80 | (c & 0x3F);
    return 4;
}

/* Reads zero-terminated UTF-16 (one character a unit, so that positions stay UTF-16 indices). */
static int from16(const u16 *s, widechar **out)
{
    int n = 0;
    while (s[n]) n++;
    *out = malloc((n + 1) * sizeof(widechar));
    for (int i = 0; i < n; i++) (*out)[i] = s[i];
    return n;
}

/* Reads zero-terminated UTF-8. */
static int from8(const unsigned char *s, widechar **out)
{
    int n = 0;
    *out = malloc((strlen((const char *)s) + 1) * sizeof(widechar));
    while (*s) {
        widechar c = *s++;
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        if (more) c &= 0x3F >> more;
        for (; more && (*s & 0xC0) == 0x80; more--) c = c << 6 | (*s++ & 0x3F);
        (*out)[n++] = c;
    }
    return n;
}

/* The table-file path with '\' read as '/', in UTF-8. */
static void unixPath(const char *path, char *out, size_t size)
{
    snprintf(out, size, "%s", path);
    for (char *p = out; *p; p++)
        if (*p == '\\') *p = '/';
}

/* Translates the zero-terminated input (UTF-16 when wide, else UTF-8); *inLen receives its length
   in characters, *out and *pos the output and, for each output character, the input index that
   gave it. Returns the output length, or -1. */
static int translate(Engine *e, const void *input, int wide, int *inLen, widechar **out, int **pos)
{
    widechar *in;
    int len = *inLen = wide ? from16(input, &in) : from8(input, &in);
    int n = -1;
    char tables[1100];
    /* braille-patterns.cti defines U+2800..U+28FF as the braille cells they show. */
    snprintf(tables, sizeof tables, e->in28xx ? "%s,braille-patterns.cti" : "%s", e->tables);
    for (int size = len * 4 + 16;; size *= 2) {
        int inlen = len, outlen = size;
        *out = malloc(size * sizeof(widechar));
        *pos = malloc(size * sizeof(int));
        if (len == 0) {
            n = 0;
            break;
        }
        if (!lou_translate(tables, in, &inlen, *out, &outlen, NULL, NULL, NULL, *pos, NULL,
                           e->out28xx ? ucBrl | dotsIO : 0)) {
            free(*out);
            free(*pos);
            break;
        }
        if (inlen == len) {
            n = outlen;
            break;
        }
        free(*out);
        free(*pos);
    }
    free(in);
    return n;
}

/* Writes the n characters of s into buf, which holds size units with the 0 terminator, as UTF-16
   or as UTF-8 bytes. Returns the units written before the terminator, or -1 when s did not fit. */
static int put(int wide, void *buf, int size, const widechar *s, int n)
{
    int k = 0, i = 0;
    for (; i < n; i++) {
        unsigned char b[4];
        int m = wide ? 1 : utf8(s[i], b);
        if (k + m >= size) break;
        if (wide) ((u16 *)buf)[k] = s[i];
        else memcpy((char *)buf + k, b, m);
        k += m;
    }
    if (k < size) {
        if (wide) ((u16 *)buf)[k] = 0;
        else ((char *)buf)[k] = 0;
    }
    return i == n && k < size ? k : -1;
}

static u16 create(const char *btb, const char *sct, Engine **handle, int wide)
{
    char path[4096], tables[1024] = "";
    unixPath(btb, path, sizeof path);
    FILE *f = fopen(path, "r");
    if (!f) return BRLTRN_ERROR_CANNOT_OPEN_BTB;
    if (!fgets(tables, sizeof tables, f)) tables[0] = 0;
    fclose(f);
    tables[strcspn(tables, " \t\r\n")] = 0;
    if (!tables[0] || !lou_getTable(tables)) return BRLTRN_ERROR_CANNOT_INITIALIZE_BTE;
    if (sct) {
        unixPath(sct, path, sizeof path);
        if (!(f = fopen(path, "r"))) return BRLTRN_ERROR_CANNOT_OPEN_SCT;
        fclose(f);
    }
    Engine *e = calloc(1, sizeof *e);
    strcpy(e->tables, tables);
    e->wide = wide;
    *handle = e;
    return BRLTRN_OK;
}

u16 BRLTRN_CreateA(const char *btb, const char *sct, Engine **handle, const char *license, const char *chiTab)
{
    return create(btb, sct, handle, 0);
}

/* UTF-16 to UTF-8, for the paths that CreateW is given. */
static char *narrow(const u16 *s)
{
    if (!s) return NULL;
    widechar *w;
    int n = from16(s, &w);
    char *out = malloc(n * 3 + 1), *p = out;
    for (int i = 0; i < n; i++) p += utf8(w[i], (unsigned char *)p);
    *p = 0;
    free(w);
    return out;
}

u16 BRLTRN_CreateW(const u16 *btb, const u16 *sct, Engine **handle, const u16 *license, const u16 *chiTab)
{
    char *b = narrow(btb), *s = narrow(sct);
    u16 code = create(b, s, handle, 1);
    free(b);
    free(s);
    return code;
}

u16 BRLTRN_TranslateString(Engine *e, const void *input, void *output, u16 outputSize, u16 inputCursorPos, u16 *outputCursorPos)
{
    widechar *out;
    int *pos, len;
    int n = translate(e, input, e->wide, &len, &out, &pos);
    if (n < 0) return BRLTRN_ERROR_TRANSLATION_FAILED;
    int written = put(e->wide, output, outputSize, out, n);
    free(out);
    free(pos);
    *outputCursorPos = written < 0 ? 0 : written;
    return written < 0 ? BRLTRN_ERROR_TRANSLATION_FAILED : BRLTRN_OK;
}

u16 BRLTRN_Map2800(Engine *e, int onInput, int onOutput)
{
    e->in28xx = onInput != 0;
    e->out28xx = onOutput != 0;
    return BRLTRN_OK;
}

u16 BRLTRN_GetStateArraySize(u16 *stateArraySize)
{
    *stateArraySize = STATE_WORDS;
    return BRLTRN_OK;
}

u16 BRLTRN_SetStateBitmapVariableArray(Engine *e, const long long *state)
{
    if (!state) return BRLTRN_ERROR_INVALID_PARAMETER;
    memcpy(e->state, state, sizeof e->state);
    return BRLTRN_OK;
}

u16 BRLTRN_InputPosFromOutputPos(Engine *e, const u16 *input, u16 outputPos, u16 *inputPosRet)
{
    widechar *out;
    int *pos, len;
    int n = translate(e, input, 1, &len, &out, &pos);
    if (n < 0) return BRLTRN_ERROR_TRANSLATION_FAILED;
    u16 code = BRLTRN_OK;
    /* The position just after the last output character is the end of the input. */
    if (outputPos > n) code = BRLTRN_ERROR_INVALID_PARAMETER;
    else *inputPosRet = outputPos == n ? len : pos[outputPos];
    free(out);
    free(pos);
    return code;
}

static void dropDynamicResult(Engine *e)
{
    free(e->dynOut);
    free(e->dynPos);
    e->dynOut = NULL;
    e->dynPos = NULL;
}

/* Copies at most size units of output and input positions, with a terminator (whose position is
   the input length) when there is room; returns the characters copied. */
static int copyResult(const widechar *out, const int *pos, int n, int inLen, u16 *output, u16 *inputPositions, int size)
{
    int k = n < size ? n : size;
    for (int i = 0; i < k; i++) {
        output[i] = out[i];
        inputPositions[i] = pos[i];
    }
    if (k < size) {
        output[k] = 0;
        inputPositions[k] = inLen;
    }
    return k;
}

u16 BRLTRN_TranslateStringEx(Engine *e, long long *state, const u16 *input, u16 *output, u16 *inputPositions, u16 outputSize, u16 *outputLen)
{
    widechar *out;
    int *pos, len;
    if (outputSize > 0 && (!output || !inputPositions)) return BRLTRN_ERROR_INVALID_PARAMETER;
    dropDynamicResult(e);
    e->lastEx = NO_EX_CALL;
    int n = translate(e, input, 1, &len, &out, &pos);
    if (n < 0) return BRLTRN_ERROR_TRANSLATION_FAILED;
    if (outputSize == 0) {
        e->lastEx = DYNAMIC_RESULT;
        e->dynOut = out;
        e->dynPos = pos;
        e->dynLen = n;
        e->dynInLen = len;
        *outputLen = n;
        return BRLTRN_OK;
    }
    e->lastEx = FIXED_RESULT;
    *outputLen = copyResult(out, pos, n, len, output, inputPositions, outputSize);
    free(out);
    free(pos);
    return *outputLen < n ? BRLTRN_ERROR_TRANSLATION_FAILED : BRLTRN_OK;
}

u16 BRLTRN_CopyDynamicResults(Engine *e, u16 *output, u16 *inputPositions, u16 outputSize)
{
    if (e->lastEx == FIXED_RESULT) return BRLTRN_ERROR_BAD_VARIANT_TYPE;
    if (e->lastEx == NO_EX_CALL) return BRLTRN_ERROR_TRANSLATION_NOT_READY;
    copyResult(e->dynOut, e->dynPos, e->dynLen, e->dynInLen, output, inputPositions, outputSize);
    return BRLTRN_OK;
}

u16 BRLTRN_Destroy(Engine *e)
{
    if (!e) return BRLTRN_ERROR_INVALID_PARAMETER;
    dropDynamicResult(e);
    free(e);
    return BRLTRN_OK;
}
