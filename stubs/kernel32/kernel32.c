/*
 * Stand-in for the INI-file function of kernel32.dll that the program calls
 * (001_MelveNor/src/EnumName.cs, class Ini): GetPrivateProfileString, reading real INI files as
 * Windows does: sections and keys match without regard to case, values are trimmed and lose one
 * pair of enclosing quotes, a missing key gives the default, and the result is cut to the buffer
 * size. '\' in a file path is taken as a path separator. The program passes a section and a key
 * on every call, so the name listing Windows gives for a NULL one is not here, and nothing calls
 * the class's WritePrivateProfileString import.
 * Strings are UTF-8 (what Mono passes for "Ansi").
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *load(const char *file)
{
	char path[4096];
	snprintf(path, sizeof path, "%s", file ? file : "");
	for (char *p = path; *p; p++) if (*p == '\\') *p = '/';
	FILE *f = fopen(path, "rb");
	if (!f) return NULL;
	fseek(f, 0, SEEK_END);
	long n = ftell(f);
	fseek(f, 0, SEEK_SET);
	char *s = malloc(n + 1);
	size_t len = fread(s, 1, n, f);
	s[len] = 0;
	fclose(f);
	return s;
}

/* trims [*b, *e) */
static void trim(const char **b, const char **e)
{
	while (*b < *e && isspace((unsigned char)**b)) (*b)++;
	while (*e > *b && isspace((unsigned char)(*e)[-1])) (*e)--;
}

static int same(const char *b, const char *e, const char *s) { return s && strlen(s) == (size_t)(e - b) && !strncasecmp(b, s, e - b); }

/* One parsed line: kind 's' section name in [nb,ne), kind 'k' key [nb,ne) = value [vb,ve), 0 other. */
typedef struct { int kind; const char *nb, *ne, *vb, *ve; } Line;

static const char *next_line(const char *p, Line *l)
{
	const char *e = p + strcspn(p, "\r\n");
	l->kind = 0;
	const char *b = p, *x = e;
	trim(&b, &x);
	if (b < x && *b == '[') {
		const char *c = memchr(b, ']', x - b);
		l->nb = b + 1; l->ne = c ? c : x; trim(&l->nb, &l->ne); l->kind = 's';
	} else if (b < x && *b != ';') {
		const char *q = memchr(b, '=', x - b);
		if (q) {
			l->nb = b; l->ne = q; trim(&l->nb, &l->ne);
			l->vb = q + 1; l->ve = x; trim(&l->vb, &l->ve);
			l->kind = 'k';
		}
	}
	if (*e == '\r') e++;
	if (*e == '\n') e++;
	return e;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *buf, int size, const char *file)
{
	if (!buf || size <= 0) return 0;
	char *text = load(file);
	int in = 0, found = 0;
	const char *vb = NULL, *ve = NULL;
	Line l;
	for (const char *p = text; p && *p && !found;) {
		p = next_line(p, &l);
		if (l.kind == 's') in = same(l.nb, l.ne, section);
		else if (l.kind == 'k' && in && same(l.nb, l.ne, key)) { vb = l.vb; ve = l.ve; found = 1; }
	}
	if (!found) { vb = def ? def : ""; ve = vb + strlen(vb); while (ve > vb && ve[-1] == ' ') ve--; }
	else if (ve - vb >= 2 && (*vb == '"' || *vb == '\'') && ve[-1] == *vb) { vb++; ve--; }
	int n = (int)(ve - vb);
	if (n > size - 1) n = size - 1;
	memcpy(buf, vb, n);
	buf[n] = 0;
	free(text);
	return n;
}
