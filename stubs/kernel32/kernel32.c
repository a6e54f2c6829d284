/*
 * Stand-in for the two INI-file functions of kernel32.dll that the program imports
 * (001_MelveNor/src/EnumName.cs, class Ini): GetPrivateProfileString and WritePrivateProfileString,
 * working on real INI files as Windows does: sections and keys match without regard to case, values
 * are trimmed and lose one pair of enclosing quotes, a missing key gives the default, a NULL section
 * or key lists the section or key names (each ended by NUL, the list by a second NUL), and the
 * result is cut to the buffer size. '\' in a file path is taken as a path separator.
 * Strings are UTF-8 (what Mono passes for "Ansi").
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *load(const char *file, size_t *len)
{
	char path[4096];
	snprintf(path, sizeof path, "%s", file ? file : "");
	for (char *p = path; *p; p++) if (*p == '\\') *p = '/';
	FILE *f = fopen(path, "rb");
	if (!f) { *len = 0; return NULL; }
	fseek(f, 0, SEEK_END);
	long n = ftell(f);
	fseek(f, 0, SEEK_SET);
	char *s = malloc(n + 1);
	*len = fread(s, 1, n, f);
	s[*len] = 0;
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
typedef struct { int kind; const char *nb, *ne, *vb, *ve, *lb, *le; } Line;

static const char *next_line(const char *p, Line *l)
{
	const char *e = p + strcspn(p, "\r\n");
	l->lb = p; l->le = e; l->kind = 0;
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

/* appends one name of a list; returns 0 once the buffer is full */
static int add_name(char *buf, int size, int *pos, const char *b, const char *e)
{
	int n = (int)(e - b);
	if (*pos + n + 2 > size) {
		n = size - 2 - *pos;
		if (n > 0) memcpy(buf + *pos, b, n);
		*pos = size - 2 < 0 ? 0 : size - 2;
		return 0;
	}
	memcpy(buf + *pos, b, n);
	*pos += n;
	buf[(*pos)++] = 0;
	return 1;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *buf, int size, const char *file)
{
	if (!buf || size <= 0) return 0;
	size_t len;
	char *text = load(file, &len);
	int pos = 0, in = 0, found = 0;
	const char *vb = NULL, *ve = NULL;
	Line l;
	if (text && (!section || !key)) {                       /* list section or key names */
		for (const char *p = text; *p;) {
			p = next_line(p, &l);
			if (l.kind == 's') in = section && same(l.nb, l.ne, section);
			if (!section && l.kind == 's' && !add_name(buf, size, &pos, l.nb, l.ne)) break;
			if (section && in && l.kind == 'k' && !add_name(buf, size, &pos, l.nb, l.ne)) break;
		}
		free(text);
		if (size >= 2) { buf[pos] = 0; buf[pos + 1] = 0; } else buf[0] = 0;
		return pos;
	}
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

/* Sets key=val in section (adding the section or key), deletes the key when val is NULL and the
   whole section when key is NULL. Returns nonzero on success. */
long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *file)
{
	if (!section || !file) return 0;
	size_t len;
	char *text = load(file, &len);
	if (!text) text = calloc(1, 1);
	char *out = malloc(len + strlen(section) + (key ? strlen(key) : 0) + (val ? strlen(val) : 0) + 16);
	char *o = out;
	int in = 0, seen = 0, done = !key || !val ? 1 : 0;
	Line l;
	for (const char *p = text; *p;) {
		const char *start = p;
		p = next_line(p, &l);
		if (l.kind == 's') {
			if (in && !done) { o += sprintf(o, "%s=%s\n", key, val); done = 1; }
			in = same(l.nb, l.ne, section);
			seen |= in;
		}
		if (in && !key) continue;                                     /* drop the section */
		if (in && l.kind == 'k' && same(l.nb, l.ne, key)) {
			if (val && !done) { o += sprintf(o, "%s=%s\n", key, val); done = 1; }
			continue;
		}
		memcpy(o, start, p - start);
		o += p - start;
		if (p > start && p[-1] != '\n') *o++ = '\n';
	}
	if (!done) o += seen ? sprintf(o, "%s=%s\n", key, val) : sprintf(o, "[%s]\n%s=%s\n", section, key, val);
	char path[4096];
	snprintf(path, sizeof path, "%s", file);
	for (char *p = path; *p; p++) if (*p == '\\') *p = '/';
	FILE *f = fopen(path, "wb");
	int ok = f && fwrite(out, 1, o - out, f) == (size_t)(o - out);
	if (f) fclose(f);
	free(out); free(text);
	return ok;
}
