/* Mends a fault of the MariaDB ODBC driver (odbc-mariadb 3.1) that stands in for the program's
 * database servers: it sizes UTF-16LE text with the big-endian rule, so any character whose
 * low byte is 0xD8-0xDB (默 is U+9ED8) is taken for a surrogate and the next character is cut
 * from every string Mono reads (默认小区 came back as 默认小). Preloaded into the program
 * (LD_PRELOAD in start.sh and test.sh), it hands the driver a copy of the utf16le charset whose
 * length rule reads code units: 2 bytes each, a surrogate pair as two units. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <string.h>

/* MARIADB_CHARSET_INFO of MariaDB Connector/C */
typedef struct {
    unsigned int nr, state;
    const char *csname, *name, *dir;
    unsigned int codepage;
    const char *encoding;
    unsigned int char_minlen, char_maxlen;
    unsigned int (*mb_charlen)(unsigned int c);
    unsigned int (*mb_valid)(const char *start, const char *end);
} charset_info;

static unsigned int utf16le_unitlen(unsigned int c)
{
    (void)c;
    return 2;
}

const charset_info *mariadb_get_charset_by_name(const char *name)
{
    static const charset_info *(*real)(const char *);
    static charset_info utf16le;
    if (!real) {
        void *lib = dlopen("libmariadb.so.3", RTLD_LAZY | RTLD_NOLOAD);
        if (!lib) lib = dlopen("libmariadb.so.3", RTLD_LAZY);
        real = (const charset_info *(*)(const char *))dlsym(lib, "mariadb_get_charset_by_name");
    }
    const charset_info *cs = real(name);
    if (cs && name && strcmp(name, "utf16le") == 0) {
        utf16le = *cs;
        utf16le.mb_charlen = utf16le_unitlen;
        return &utf16le;
    }
    return cs;
}
