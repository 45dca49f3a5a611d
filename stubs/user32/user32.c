/*
 * Stand-in for the Windows user32 calls that the library makes: Keyboard's GetWindowLong and
 * SetWindowLong, and WatermarkTextBox's SendMessage. Mono's own user32 support has no
 * SetWindowLong; built as libuser32.so on LD_LIBRARY_PATH, this is taken first. Window longs are
 * kept in a table by window and index; the only message it knows is EM_SETCUEBANNER, whose text it
 * writes as one line to standard error.
 */
#include <stdint.h>
#include <stdio.h>

#define EM_SETCUEBANNER 0x1501
#define MAX_LONGS 1024

struct window_long { void *hwnd; int index; int value; };

static struct window_long longs[MAX_LONGS];
static int count;

static struct window_long *find(void *hwnd, int index)
{
    for (int i = 0; i < count; i++)
        if (longs[i].hwnd == hwnd && longs[i].index == index)
            return &longs[i];
    return NULL;
}

int GetWindowLong(void *hwnd, int index)
{
    struct window_long *slot = find(hwnd, index);
    return slot ? slot->value : 0;
}

int SetWindowLong(void *hwnd, int index, int value)
{
    struct window_long *slot = find(hwnd, index);
    int previous = slot ? slot->value : 0;
    if (!slot && count < MAX_LONGS) {
        slot = &longs[count++];
        slot->hwnd = hwnd;
        slot->index = index;
    }
    if (slot)
        slot->value = value;
    return previous;
}

/* Writes one UTF-16 code point as UTF-8. */
static void put_utf8(uint32_t cp, FILE *out)
{
    if (cp < 0x80) {
        fputc(cp, out);
    } else if (cp < 0x800) {
        fputc(0xC0 | (cp >> 6), out);
        fputc(0x80 | (cp & 0x3F), out);
    } else if (cp < 0x10000) {
        fputc(0xE0 | (cp >> 12), out);
        fputc(0x80 | ((cp >> 6) & 0x3F), out);
        fputc(0x80 | (cp & 0x3F), out);
    } else {
        fputc(0xF0 | (cp >> 18), out);
        fputc(0x80 | ((cp >> 12) & 0x3F), out);
        fputc(0x80 | ((cp >> 6) & 0x3F), out);
        fputc(0x80 | (cp & 0x3F), out);
    }
}

intptr_t SendMessage(void *hwnd, unsigned int msg, unsigned int wparam, const uint16_t *text)
{
    (void)hwnd;
    (void)wparam;
    if (msg != EM_SETCUEBANNER)
        return 0;
    for (; text && *text; text++) {
        uint32_t cp = *text;
        if (cp >= 0xD800 && cp < 0xDC00 && text[1] >= 0xDC00 && text[1] < 0xE000)
            cp = 0x10000 + ((cp - 0xD800) << 10) + (*++text - 0xDC00);
        put_utf8(cp, stderr);
    }
    fputc('\n', stderr);
    fflush(stderr);
    return 1;
}
