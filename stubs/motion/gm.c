/*
 * Stand-in for the motion driver: the G-code system. A loaded job is kept as text; XQ (run),
 * SL (single line), PS/RE (pause/resume), ST (stop), RS (reset error) or a line of G-code (MDI)
 * turn rows into segments that the card's first axes (X Y Z A B C) follow over time, so the
 * state and the current row change as time passes. Also DXF (LINE, ARC, CIRCLE) to G-code text.
 * See motion.h.
 */
#include "motion.h"
#include <ctype.h>
#include <math.h>
#include <stdio.h>
#include <stdlib.h>

#define ROW_TIME 0.02          /* a row without motion */
#define F_PAUSE 0x10000        /* seg->cmd flag: the program pauses after this row (M00, M01) */
#define F_CUSTOM 0x20000       /* seg->cmd flag: custom M code (low 16 bits), T word in seg->modal[5..] */

typedef struct { uint32_t id; double v[MAX_AX]; } point_t;
typedef struct { uint32_t id; double v; } offset_t;
typedef struct { uint32_t id; char *text; } macro_t;
typedef struct { uint32_t w; double v; } hoff_t; /* native layout of HToTool*Offset: u32, pad, double */

typedef uint32_t (*custom_cb)(uint32_t, uint32_t);
typedef uint32_t (*motion_cb)(uint32_t, double);

typedef struct gm {
	obj_t h; card_t *dev; struct gm *next;
	char *job; char **line; int nline;
	int state, n, limit_state, mdi, fired, motion;
	uint32_t err, err_row, pend_err, pend_row, row, removed;
	char *mdi_text;
	runner_t run;
	double feed, fast, ratio, fast_ratio[MAX_AX], pos[MAX_AX];
	uint32_t range, opt_pause, opt_skip;
	int modal[5];
	macro_t *mac; int nmac;
	point_t *pt; int npt;
	offset_t *tlo, *crad; int ntlo, ncrad;
	uint32_t *bp; int nbp;
	custom_cb pre, fin;
	motion_cb premo;
} gm_t;

static gm_t *gm_get(void *h) { return (gm_t *)get_obj(h, T_GM); }
#define GM(h) gm_t *g = gm_get(h); if (!g) return E_HANDLE

/* text into a buffer of *len bytes; too small: *len = needed length and E_GMBUFFER */
static uint32_t give_text(const char *t, char *buf, uint32_t *len)
{
	uint32_t l = strlen(t);
	if (*len < l || !buf) { *len = l; return E_GMBUFFER; }
	memcpy(buf, t, l + 1);
	*len = l;
	return E_OK;
}

/* ---- parsing ---- */

typedef struct { char w[8]; double v; int has; } word_t;

/* words of one line: letters then a number ("G01", "X-2.5", "HF 1200"); a multi-letter word may
   stand without a number. Comments "( )" and ";" are dropped. Returns the count, -1 on a
   syntax error; *del is set for a line starting with '/' (block delete). */
static int parse_line(const char *src, word_t *w, int max, int *del)
{
	char s[1024];
	int n = 0, i = 0, j = 0, paren = 0;
	for (; src[i] && src[i] != '\n' && j < (int)sizeof s - 1; i++) {
		if (src[i] == '(') paren = 1;
		else if (src[i] == ')') paren = 0;
		else if (src[i] == ';') break;
		else if (!paren) s[j++] = toupper((unsigned char)src[i]);
	}
	s[j] = 0;
	char *p = s;
	*del = 0;
	while (isspace((unsigned char)*p)) p++;
	if (*p == '/') { *del = 1; p++; }
	if (*p == '%') return 0;
	while (*p) {
		if (isspace((unsigned char)*p)) { p++; continue; }
		if (!isalpha((unsigned char)*p) || n == max) return -1;
		int k = 0;
		while (isalpha((unsigned char)*p)) { if (k < 7) w[n].w[k++] = *p; p++; }
		w[n].w[k] = 0;
		while (*p == ' ' || *p == '\t') p++;
		char *e;
		w[n].v = strtod(p, &e);
		w[n].has = e != p;
		if (!w[n].has && k < 2) return -1;
		p = e;
		n++;
	}
	return n;
}

static int axis_of(const char *w)
{
	static const char names[] = "XYZABCUVW";
	if (w[1]) return -1;
	const char *f = strchr(names, w[0]);
	return f ? (int)(f - names) % 6 : -1;
}

static macro_t *macro_find(gm_t *g, uint32_t id)
{
	for (int i = 0; i < g->nmac; i++)
		if (g->mac[i].id == id) return &g->mac[i];
	return NULL;
}

/* turns rows into segments, from the interpreter state kept in g (pos, modal, feed); stops at
   M02/M30, or at a row that cannot run (pend_err, pend_row) */
static uint32_t compile(gm_t *g, char **lines, int nl, int rowbase, int depth)
{
	runner_t *r = &g->run;
	for (int i = 0; i < nl; i++) {
		word_t w[64];
		int del, motion = -1, dwell = 0, pause = 0, end = 0, custom = -1, hasaxis = 0, hasij = 0, hasr = 0;
		double tgt[MAX_AX], ij[3] = { 0 }, rad = 0, pword = -1, xword = -1, tword = 0;
		int cnt = parse_line(lines[i], w, 64, &del);
		int row = rowbase >= 0 ? rowbase : i;
		if (cnt < 0) { g->pend_err = E_GMSYNTAX; g->pend_row = row; return E_GMSYNTAX; }
		if (del && g->opt_skip) continue;
		memcpy(tgt, g->pos, sizeof tgt);
		int absolute = g->modal[4] == 90;
		for (int k = 0; k < cnt; k++) {
			const char *n = w[k].w;
			double v = w[k].v;
			int ax = axis_of(n);
			if (!strcmp(n, "G")) {
				int c = (int)lround(v);
				if (c <= 3) motion = c;
				else if (c == 4) dwell = 1;
				else if (c == 28) motion = 28;
				else if (c >= 17 && c <= 19) g->modal[0] = c;
				else if (c == 20 || c == 21) g->modal[1] = c;
				else if (c >= 54 && c <= 59) g->modal[2] = c;
				else if (c == 61 || c == 62 || c == 64) g->modal[3] = c;
				else if (c == 90 || c == 91) { g->modal[4] = c; absolute = c == 90; }
			} else if (!strcmp(n, "M")) {
				int m = (int)lround(v);
				if (m == 0 || (m == 1 && g->opt_pause)) pause = 1;
				else if (m == 2 || m == 30) end = 1;
				else if (m != 1 && m != 98 && m != 99) custom = m;
			} else if (ax >= 0) {
				hasaxis = 1;
				if (k > 0 && !strcmp(w[k - 1].w, "G") && lround(w[k - 1].v) == 4) xword = v;
				if (ax < g->n) tgt[ax] = absolute ? v : g->pos[ax] + v;
			} else if (!strcmp(n, "I") || !strcmp(n, "J") || !strcmp(n, "K")) {
				ij[n[0] - 'I'] = v;
				hasij = 1;
			} else if (!strcmp(n, "R")) { rad = v; hasr = 1; }
			else if (!strcmp(n, "F")) g->feed = v;
			else if (!strcmp(n, "HF")) g->fast = v;
			else if (!strcmp(n, "P")) pword = v;
			else if (!strcmp(n, "T")) tword = v;
		}
		if (motion >= 0 && motion != 28) g->motion = motion;
		int before = r->n;
		if (custom >= 0 && macro_find(g, custom) && depth < 4) {
			macro_t *m = macro_find(g, custom);
			char *copy = strdup(m->text), *ls[256];
			int k = 0;
			for (char *t = strtok(copy, "\n"); t && k < 256; t = strtok(NULL, "\n")) ls[k++] = t;
			uint32_t e = compile(g, ls, k, row, depth + 1);
			free(copy);
			if (e) return e;
			custom = -1;
		}
		if (dwell) {
			seg_t *s = run_add(r);
			memcpy(s->s, g->pos, sizeof s->s);
			memcpy(s->e, g->pos, sizeof s->e);
			s->kind = SEG_DWELL;
			s->dur = pword >= 0 ? pword / 1000 : xword >= 0 ? xword : 0;
		} else if (hasaxis || motion == 28) {
			int m = motion == 28 ? 28 : g->motion;
			seg_t *s = run_add(r);
			memcpy(s->s, g->pos, sizeof s->s);
			memcpy(s->e, tgt, sizeof s->e);
			if (m == 28)
				for (int k = 0; k < g->n; k++) s->e[k] = 0;
			if ((m == 2 || m == 3) && g->n >= 2) {
				double c[2];
				if (hasij) {
					c[0] = absolute ? ij[0] : g->pos[0] + ij[0];
					c[1] = absolute ? ij[1] : g->pos[1] + ij[1];
				} else if (hasr) {
					double dx = tgt[0] - g->pos[0], dy = tgt[1] - g->pos[1], d = hypot(dx, dy);
					if (d == 0 || fabs(rad) < d / 2) { r->n--; g->pend_err = E_PARAM; g->pend_row = row; return E_OK; }
					double hgt = sqrt(rad * rad - d * d / 4) * ((m == 3) == (rad > 0) ? 1 : -1);
					c[0] = g->pos[0] + dx / 2 - dy / d * hgt;
					c[1] = g->pos[1] + dy / 2 + dx / d * hgt;
				} else { r->n--; g->pend_err = E_PARAM; g->pend_row = row; return E_OK; }
				seg_arc(s, c, m == 3);
			}
			double f = (m == 0 || m == 28 ? g->fast : g->feed * g->ratio) / 60;
			seg_finish(s, f > 0 ? f : 1);
			memcpy(g->pos, s->e, sizeof g->pos);
		}
		if (r->n == before) {
			seg_t *s = run_add(r);
			memcpy(s->s, g->pos, sizeof s->s);
			memcpy(s->e, g->pos, sizeof s->e);
			s->kind = SEG_DWELL;
			s->dur = ROW_TIME;
		}
		for (int k = before; k < r->n; k++) {
			r->seg[k].row = row;
			memcpy(r->seg[k].modal, g->modal, sizeof g->modal);
		}
		seg_t *last = &r->seg[r->n - 1];
		if (pause) last->cmd |= F_PAUSE;
		if (custom >= 0) {
			r->seg[before].cmd |= F_CUSTOM | (custom & 0xFFFF);
			r->seg[before].feed = tword;
		}
		if (end) return E_OK;
	}
	return E_OK;
}

/* ---- running ---- */

static void gm_axes_start(gm_t *g)
{
	for (int k = 0; k < g->n; k++) {
		axis_t *a = &g->dev->ax[k];
		if (g->removed >> k & 1) continue;
		ax_update(a);
		if (a->mode != M_IDLE) ax_done(a);
		a->mode = M_RUN;
		a->run = &g->run;
		a->k = k;
		a->rstate = AX_SYNC;
		a->pending |= EV_VHSTART;
	}
}

static void gm_axes_stop(gm_t *g)
{
	double o[MAX_AX];
	if (!g->run.active) return;
	run_eval(&g->run, now_s(), o, NULL);
	for (int k = 0; k < g->n; k++) {
		axis_t *a = &g->dev->ax[k];
		if (a->mode != M_RUN || a->run != &g->run) continue;
		ax_set_pos(a, o[k]);
		a->pending |= EV_VHEND | EV_DONE;
	}
	run_clear(&g->run);
}

/* elapsed time where the run must pause next: the end of the current row (single line), a row
   that pauses (M00/M01), or the start of a row with a breakpoint; -1 for none */
static double next_limit(gm_t *g, double from, int single)
{
	runner_t *r = &g->run;
	double t = 0, lim = -1;
	int cur = -1;
	for (int i = 0; i < r->n; i++) {
		double st = t, en = t + r->seg[i].dur;
		t = en;
		if (cur < 0 && (en > from || i == r->n - 1)) cur = r->seg[i].row;
		if (single && cur >= 0) {
			if (r->seg[i].row == (uint32_t)cur && (i + 1 == r->n || r->seg[i + 1].row != (uint32_t)cur)) return en;
			continue;
		}
		if (st > from + 1e-9 && (i == 0 || r->seg[i - 1].row != r->seg[i].row))
			for (int b = 0; b < g->nbp; b++)
				if (g->bp[b] == r->seg[i].row) return st;
		if ((r->seg[i].cmd & F_PAUSE) && en > from + 1e-9 && (i + 1 == r->n || r->seg[i + 1].row != r->seg[i].row))
			return en;
	}
	return lim;
}

static void gm_run(gm_t *g, int single)
{
	g->fired = 0;
	if (g->run.n == 0) { g->state = GM_READY; return; }
	run_start(&g->run, -1);
	g->run.limit = next_limit(g, 0, single);
	g->limit_state = single ? GM_SINGLEPAUSE : GM_PAUSE;
	gm_axes_start(g);
	g->state = GM_EXECUTING;
}

static void gm_resume(gm_t *g, int single)
{
	double from = g->run.held;
	run_resume(&g->run, next_limit(g, from, single));
	g->limit_state = single ? GM_SINGLEPAUSE : GM_PAUSE;
	g->state = GM_EXECUTING;
}

static void gm_update(gm_t *g)
{
	double o[MAX_AX];
	int si;
	if (!g->run.active) return;
	if (run_check_limit(&g->run)) g->state = g->limit_state;
	int fin = run_eval(&g->run, now_s(), o, &si);
	/* custom M codes and motion rows reached since the last look go to the callbacks */
	for (; g->fired < si || (fin && g->fired < g->run.n); g->fired++) {
		seg_t *s = &g->run.seg[g->fired];
		if ((s->cmd & F_CUSTOM) && g->pre) g->pre(s->cmd & 0xFFFF, (uint32_t)s->feed);
		if (s->kind != SEG_DWELL && g->premo) g->premo(s->kind == SEG_ARC ? 2 : 1, s->dur * s->feed);
	}
	if (si < g->run.n) g->row = g->run.seg[si].row;
	if (!fin) return;
	g->row = g->run.seg[g->run.n - 1].row;
	gm_axes_stop(g);
	g->state = g->pend_err ? GM_ERROR : GM_READY;
	g->err = g->pend_err;
	g->err_row = g->pend_row;
	if (g->fin) g->fin(0, 0);
}

void gm_update_all(card_t *d)
{
	for (gm_t *g = d->gms; g; g = g->next) gm_update(g);
}

static void gm_free(gm_t *g)
{
	gm_update(g);
	gm_axes_stop(g);
	reg_del(&g->h);
	for (int i = 0; i < g->nmac; i++) free(g->mac[i].text);
	free(g->mac);
	free(g->pt);
	free(g->tlo);
	free(g->crad);
	free(g->bp);
	free(g->job);
	free(g->line);
	free(g->mdi_text);
	free(g->run.seg);
	props_free(&g->h.props);
	free(g);
}

void gm_close_all(card_t *d)
{
	while (d->gms) {
		gm_t *g = d->gms;
		d->gms = g->next;
		gm_free(g);
	}
}

static void gm_begin(gm_t *g)
{
	run_clear(&g->run);
	g->run.nco = g->n;
	g->pend_err = 0;
	g->motion = 0;
	for (int k = 0; k < g->n; k++) g->pos[k] = ax_cmdpos(&g->dev->ax[k]);
}

/* ---- entry points ---- */

uint32_t Acm_GmOpen(void *dh, void **h)
{
	API;
	card_t *d = (card_t *)get_obj(dh, T_DEV);
	if (!d) return E_HANDLE;
	if (!h) return fail(&d->h, E_PARAM);
	gm_t *g = calloc(1, sizeof *g);
	g->h.tag = T_GM;
	g->h.open = 1;
	g->dev = d;
	g->n = d->b->axes < 6 ? d->b->axes : 6;
	g->state = GM_READY;
	g->feed = 600;
	g->fast = 6000;
	g->ratio = 1;
	g->range = 3600;
	for (int k = 0; k < MAX_AX; k++) g->fast_ratio[k] = 1;
	g->modal[0] = 17; g->modal[1] = 21; g->modal[2] = 54; g->modal[3] = 64; g->modal[4] = 90;
	g->run.owner = g;
	g->run.limit = -1;
	g->next = d->gms;
	d->gms = g;
	reg_add(&g->h);
	*h = g;
	return E_OK;
}

uint32_t Acm_GmClose(void *h)
{
	API;
	GM(h);
	for (gm_t **p = &g->dev->gms; *p; p = &(*p)->next)
		if (*p == g) { *p = g->next; break; }
	gm_free(g);
	return E_OK;
}

uint32_t Acm_GmLoadJob(void *h, const char *file, uint32_t *errrow)
{
	API;
	GM(h);
	char p[1024];
	gm_update(g);
	if (g->run.active) return fail(&g->h, E_STATE);
	fix_path(p, file, sizeof p);
	FILE *f = fopen(p, "rb");
	if (!f) return fail(&g->h, E_NOFILE);
	fseek(f, 0, SEEK_END);
	long sz = ftell(f);
	fseek(f, 0, SEEK_SET);
	char *text = malloc(sz + 1);
	sz = fread(text, 1, sz, f);
	text[sz] = 0;
	fclose(f);
	/* rows are the file's lines, counted from 0 */
	char *copy = strdup(text), **ls = NULL;
	int n = 0;
	for (char *s = copy; s; n++) {
		ls = realloc(ls, (n + 1) * sizeof *ls);
		ls[n] = s;
		s = strchr(s, '\n');
		if (s) *s++ = 0;
	}
	for (int i = 0; i < n; i++) {
		word_t w[64];
		int del;
		size_t l = strlen(ls[i]);
		if (l && ls[i][l - 1] == '\r') ls[i][l - 1] = 0;
		if (parse_line(ls[i], w, 64, &del) < 0) {
			*errrow = i;
			free(text); free(copy); free(ls);
			return fail(&g->h, E_GMSYNTAX);
		}
	}
	free(g->job);
	if (g->line) free(g->line[0]);
	free(g->line);
	g->job = text;
	g->line = ls;
	g->nline = n;
	g->row = g->err = g->err_row = 0;
	g->state = GM_READY;
	return E_OK;
}

uint32_t Acm_GmUploadJob(void *h, char *buf, uint32_t *len)
{
	API;
	GM(h);
	return give_text(g->job ? g->job : "", buf, len);
}

uint32_t Acm_GmResetJob(void *h)
{
	API;
	GM(h);
	gm_update(g);
	if (g->run.active) return fail(&g->h, E_STATE);
	free(g->job);
	if (g->line) free(g->line[0]);
	free(g->line);
	g->job = NULL;
	g->line = NULL;
	g->nline = 0;
	g->row = 0;
	return E_OK;
}

uint32_t Acm_GmCommand(void *h, const char *cmd)
{
	API;
	GM(h);
	char c[8] = { 0 };
	int k = 0;
	gm_update(g);
	for (const char *p = cmd; *p && k < 7; p++)
		if (!isspace((unsigned char)*p)) c[k++] = toupper((unsigned char)*p);
	int running = g->run.active && g->state == GM_EXECUTING;
	int paused = g->run.active && (g->state == GM_PAUSE || g->state == GM_SINGLEPAUSE);
	if (!strcmp(c, "XQ") || !strcmp(c, "SL")) {
		int single = c[0] == 'S';
		if (paused) { gm_resume(g, single); return E_OK; }
		if (running) {
			if (single) g->run.limit = next_limit(g, now_s() - g->run.t0, 1), g->limit_state = GM_SINGLEPAUSE;
			return E_OK;
		}
		if (!g->job || g->state == GM_ERROR) return fail(&g->h, E_STATE);
		g->mdi = 0;
		gm_begin(g);
		compile(g, g->line, g->nline, -1, 0);
		gm_run(g, single);
		return E_OK;
	}
	if (!strcmp(c, "PS")) {
		if (!running) return fail(&g->h, E_STATE);
		run_pause(&g->run);
		g->state = GM_PAUSE;
		return E_OK;
	}
	if (!strcmp(c, "RE")) {
		if (!paused) return fail(&g->h, E_STATE);
		gm_resume(g, 0);
		return E_OK;
	}
	if (!strcmp(c, "ST")) {
		gm_axes_stop(g);
		if (g->state != GM_ERROR) g->state = GM_READY;
		return E_OK;
	}
	if (!strcmp(c, "RS")) {
		if (g->state == GM_ERROR) g->state = GM_READY;
		g->err = g->err_row = 0;
		return E_OK;
	}
	/* anything else is one line of G-code run at once (MDI) */
	word_t w[64];
	int del;
	if (parse_line(cmd, w, 64, &del) < 0) return fail(&g->h, E_GMSYNTAX);
	if (g->run.active || g->state == GM_ERROR) return fail(&g->h, E_STATE);
	char *ls[1] = { (char *)cmd };
	free(g->mdi_text);
	g->mdi_text = strdup(cmd);
	g->mdi = 1;
	gm_begin(g);
	compile(g, ls, 1, 0, 0);
	gm_run(g, 0);
	return E_OK;
}

uint32_t Acm_GmGetState(void *h, uint32_t *st) { API; GM(h); gm_update(g); *st = g->state; return E_OK; }
uint32_t Acm_GmGetCurrentRow(void *h, uint32_t *row) { API; GM(h); gm_update(g); *row = g->row; return E_OK; }

uint32_t Acm_GmGetError(void *h, uint32_t *err, uint32_t *row)
{
	API;
	GM(h);
	gm_update(g);
	*err = g->err;
	*row = g->err_row;
	return E_OK;
}

uint32_t Acm_GmGetErrorMessage(void *h, char *buf, uint32_t *len)
{
	API;
	GM(h);
	char t[128] = "";
	extern uint32_t Acm_GetErrorMessage(uint32_t, char *, uint32_t);
	gm_update(g);
	if (g->err) Acm_GetErrorMessage(g->err, t, sizeof t);
	return give_text(t, buf, len);
}

uint32_t Acm_GmGetCurrentCommand(void *h, char *buf, uint32_t *len)
{
	API;
	GM(h);
	gm_update(g);
	const char *t = g->mdi ? (g->mdi_text ? g->mdi_text : "") : g->row < (uint32_t)g->nline ? g->line[g->row] : "";
	return give_text(t, buf, len);
}

uint32_t Acm_GmGetCurrentFeedRate(void *h, double *f)
{
	API;
	GM(h);
	double o[MAX_AX];
	int si = 0;
	gm_update(g);
	*f = 0;
	if (g->run.active && !g->run.paused) {
		run_eval(&g->run, now_s(), o, &si);
		if (si < g->run.n && g->run.seg[si].kind != SEG_DWELL) *f = g->run.seg[si].feed * 60;
	}
	return E_OK;
}

/* modal state: 1 plane (17-19), 2 units (20/21), 3 coordinate system (54-59), 4 path control
   (61/62/64), 5 distance mode (90/91) */
uint32_t Acm_GmGetPattern(void *h, uint32_t id, uint32_t *v, uint32_t *len)
{
	API;
	GM(h);
	double o[MAX_AX];
	int si = 0;
	if (id < 1 || id > 5) return fail(&g->h, E_PARAM);
	gm_update(g);
	int *m = g->modal;
	if (g->run.active) {
		run_eval(&g->run, now_s(), o, &si);
		if (si < g->run.n) m = g->run.seg[si].modal;
	}
	*v = m[id - 1];
	*len = 4;
	return E_OK;
}

uint32_t Acm_GmSetFeedRate(void *h, double v) { API; GM(h); g->feed = v; return E_OK; }
uint32_t Acm_GmGetFeedRate(void *h, double *v) { API; GM(h); *v = g->feed; return E_OK; }
uint32_t Acm_GmSetFastFeedRate(void *h, double v) { API; GM(h); g->fast = v; return E_OK; }
uint32_t Acm_GmGetFastFeedRate(void *h, double *v) { API; GM(h); *v = g->fast; return E_OK; }
uint32_t Acm_GmSetFeedRateRatio(void *h, double v) { API; GM(h); g->ratio = v; return E_OK; }
uint32_t Acm_GmGetFeedRateRatio(void *h, double *v) { API; GM(h); *v = g->ratio; return E_OK; }
uint32_t Acm_GmSetModuleRange(void *h, uint32_t v) { API; GM(h); g->range = v; return E_OK; }
uint32_t Acm_GmGetModuleRange(void *h, uint32_t *v) { API; GM(h); *v = g->range; return E_OK; }
uint32_t Acm_GmSetOptionPause(void *h, uint32_t v) { API; GM(h); g->opt_pause = v; return E_OK; }
uint32_t Acm_GmGetOptionPause(void *h, uint32_t *v) { API; GM(h); *v = g->opt_pause; return E_OK; }
uint32_t Acm_GmSetOptionSkip(void *h, uint32_t v) { API; GM(h); g->opt_skip = v; return E_OK; }
uint32_t Acm_GmGetOptionSkip(void *h, uint32_t *v) { API; GM(h); *v = g->opt_skip; return E_OK; }

uint32_t Acm_GmSetFastFeedRateRatio(void *h, uint32_t ax, double v)
{
	API;
	GM(h);
	if (ax >= MAX_AX) return fail(&g->h, E_PARAM);
	g->fast_ratio[ax] = v;
	return E_OK;
}

uint32_t Acm_GmGetFastFeedRateRatio(void *h, uint32_t ax, double *v)
{
	API;
	GM(h);
	if (ax >= MAX_AX) return fail(&g->h, E_PARAM);
	*v = g->fast_ratio[ax];
	return E_OK;
}

uint32_t Acm_GmRemoveAxisFromSystem(void *h, uint32_t ax)
{
	API;
	GM(h);
	if (ax >= (uint32_t)g->n) return fail(&g->h, E_PARAM);
	g->removed |= 1u << ax;
	return E_OK;
}

uint32_t Acm_GmAddBreakPoint(void *h, uint32_t row)
{
	API;
	GM(h);
	g->bp = realloc(g->bp, (g->nbp + 1) * sizeof *g->bp);
	g->bp[g->nbp++] = row;
	return E_OK;
}

uint32_t Acm_GmRemoveBreakPoint(void *h, uint32_t row)
{
	API;
	GM(h);
	int j = 0;
	for (int i = 0; i < g->nbp; i++)
		if (g->bp[i] != row) g->bp[j++] = g->bp[i];
	if (j == g->nbp) return fail(&g->h, E_PARAM);
	g->nbp = j;
	return E_OK;
}

uint32_t Acm_GmClearBreakPoint(void *h) { API; GM(h); g->nbp = 0; return E_OK; }

uint32_t Acm_GmSetPreCustomFunction(void *h, custom_cb cb) { API; GM(h); g->pre = cb; return E_OK; }
uint32_t Acm_GmSetFinalCustomFunction(void *h, custom_cb cb) { API; GM(h); g->fin = cb; return E_OK; }
uint32_t Acm_GmSetPreMotionCustomFunctionKauto(void *h, motion_cb cb) { API; GM(h); g->premo = cb; return E_OK; }

/* ---- macros: an M code whose number has a macro runs the macro's lines ---- */

uint32_t Acm_GmSetMacro(void *h, uint32_t id, const char *text)
{
	API;
	GM(h);
	macro_t *m = macro_find(g, id);
	if (!m) {
		g->mac = realloc(g->mac, (g->nmac + 1) * sizeof *g->mac);
		m = &g->mac[g->nmac++];
		m->id = id;
		m->text = NULL;
	}
	free(m->text);
	m->text = strdup(text ? text : "");
	return E_OK;
}

uint32_t Acm_GmGetMacro(void *h, uint32_t id, char *buf, uint32_t *len)
{
	API;
	GM(h);
	macro_t *m = macro_find(g, id);
	if (!m) return fail(&g->h, E_PARAM);
	return give_text(m->text, buf, len);
}

uint32_t Acm_GmGetMacroArray(void *h, char **arr, uint32_t *len)
{
	API;
	GM(h);
	for (int i = 0; i < g->nmac && (uint32_t)i < *len; i++) arr[i] = g->mac[i].text;
	*len = g->nmac;
	return E_OK;
}

/* ---- points: one value per axis of the system ---- */

static point_t *point_find(gm_t *g, uint32_t id, int add)
{
	for (int i = 0; i < g->npt; i++)
		if (g->pt[i].id == id) return &g->pt[i];
	if (!add) return NULL;
	g->pt = realloc(g->pt, (g->npt + 1) * sizeof *g->pt);
	memset(&g->pt[g->npt], 0, sizeof *g->pt);
	g->pt[g->npt].id = id;
	return &g->pt[g->npt++];
}

uint32_t Acm_GmSetPoint(void *h, uint32_t id, double *v)
{
	API;
	GM(h);
	if (!v) return fail(&g->h, E_PARAM);
	memcpy(point_find(g, id, 1)->v, v, g->n * sizeof(double));
	return E_OK;
}

uint32_t Acm_GmGetPoint(void *h, uint32_t id, double *v)
{
	API;
	GM(h);
	point_t *p = point_find(g, id, 0);
	if (!p || !v) return fail(&g->h, E_PARAM);
	memcpy(v, p->v, g->n * sizeof(double));
	return E_OK;
}

uint32_t Acm_GmResetPoint(void *h) { API; GM(h); g->npt = 0; return E_OK; }

/* a point file: "id v0 v1 ..." per line */
uint32_t Acm_GmSavePoint(void *h, const char *file)
{
	API;
	GM(h);
	char p[1024];
	fix_path(p, file, sizeof p);
	FILE *f = fopen(p, "w");
	if (!f) return fail(&g->h, E_NOFILE);
	for (int i = 0; i < g->npt; i++) {
		fprintf(f, "%u", g->pt[i].id);
		for (int k = 0; k < g->n; k++) fprintf(f, " %.17g", g->pt[i].v[k]);
		fprintf(f, "\n");
	}
	fclose(f);
	return E_OK;
}

uint32_t Acm_GmLoadPoint(void *h, const char *file)
{
	API;
	GM(h);
	char p[1024], line[1024];
	fix_path(p, file, sizeof p);
	FILE *f = fopen(p, "r");
	if (!f) return fail(&g->h, E_NOFILE);
	while (fgets(line, sizeof line, f)) {
		char *s = line, *e;
		uint32_t id = strtoul(s, &e, 10);
		if (e == s) continue;
		point_t *pt = point_find(g, id, 1);
		for (int k = 0; k < g->n; k++) { s = e; pt->v[k] = strtod(s, &e); }
	}
	fclose(f);
	return E_OK;
}

/* ---- tool length offsets (H) and compensation radii (D) ---- */

static void offset_set(offset_t **v, int *n, uint32_t id, double x)
{
	for (int i = 0; i < *n; i++)
		if ((*v)[i].id == id) { (*v)[i].v = x; return; }
	*v = realloc(*v, (*n + 1) * sizeof **v);
	(*v)[*n].id = id;
	(*v)[(*n)++].v = x;
}

static void offset_get(offset_t *v, int n, hoff_t *out, uint32_t *len)
{
	for (int i = 0; i < n && (uint32_t)i < *len; i++) { out[i].w = v[i].id; out[i].v = v[i].v; }
	*len = n;
}

uint32_t Acm_GmSetToolLengthOffset(void *h, uint32_t id, double v) { API; GM(h); offset_set(&g->tlo, &g->ntlo, id, v); return E_OK; }
uint32_t Acm_GmSetCompensationRadius(void *h, uint32_t id, double v) { API; GM(h); offset_set(&g->crad, &g->ncrad, id, v); return E_OK; }
uint32_t Acm_GmGetToolLengthOffset(void *h, hoff_t *out, uint32_t *len) { API; GM(h); offset_get(g->tlo, g->ntlo, out, len); return E_OK; }
uint32_t Acm_GmGetCompensationRadius(void *h, hoff_t *out, uint32_t *len) { API; GM(h); offset_get(g->crad, g->ncrad, out, len); return E_OK; }

/* ---- DXF to G-code: LINE, ARC and CIRCLE entities of an ASCII DXF, scaled ---- */

static void app(char **s, size_t *n, size_t *cap, const char *fmt, double a, double b, double c, double d)
{
	char t[160];
	int l = snprintf(t, sizeof t, fmt, a, b, c, d);
	if (*n + l + 1 > *cap) {
		*cap = (*cap + l + 1) * 2;
		*s = realloc(*s, *cap);
	}
	memcpy(*s + *n, t, l + 1);
	*n += l;
}

static uint32_t dxf_text(const char *file, double scale, char **out)
{
	char p[1024], code[256], val[256];
	fix_path(p, file, sizeof p);
	FILE *f = fopen(p, "r");
	if (!f) return E_NOFILE;
	size_t n = 0, cap = 256;
	char *s = malloc(cap), type[32] = "";
	int inent = 0, found = 0, have = 0;
	double v[80] = { 0 }, cx = NAN, cy = NAN;
	s[0] = 0;
	for (;;) {
		int eof = !fgets(code, sizeof code, f) || !fgets(val, sizeof val, f);
		int gc = eof ? 0 : atoi(code);
		val[strcspn(val, "\r\n")] = 0;
		char *vv = val;
		while (*vv == ' ') vv++;
		if (gc == 0) {
			/* the entity read so far is complete */
			if (have && !strcmp(type, "LINE")) {
				double x0 = v[10] * scale, y0 = v[20] * scale, x1 = v[11] * scale, y1 = v[21] * scale;
				if (x0 != cx || y0 != cy) app(&s, &n, &cap, "G00 X%.4f Y%.4f\n", x0, y0, 0, 0);
				app(&s, &n, &cap, "G01 X%.4f Y%.4f\n", x1, y1, 0, 0);
				cx = x1; cy = y1;
			} else if (have && (!strcmp(type, "ARC") || !strcmp(type, "CIRCLE"))) {
				double ox = v[10] * scale, oy = v[20] * scale, r = v[40] * scale;
				double a0 = !strcmp(type, "ARC") ? v[50] * M_PI / 180 : 0, a1 = !strcmp(type, "ARC") ? v[51] * M_PI / 180 : 0;
				double x0 = ox + r * cos(a0), y0 = oy + r * sin(a0), x1 = ox + r * cos(a1), y1 = oy + r * sin(a1);
				if (fabs(x0 - cx) > 1e-9 || fabs(y0 - cy) > 1e-9) app(&s, &n, &cap, "G00 X%.4f Y%.4f\n", x0, y0, 0, 0);
				app(&s, &n, &cap, "G03 X%.4f Y%.4f I%.4f J%.4f\n", x1, y1, ox, oy);
				cx = x1; cy = y1;
			}
			have = 0;
			if (eof || !strcmp(vv, "EOF")) break;
			if (!strcmp(vv, "ENDSEC")) inent = 0;
			else if (inent) { snprintf(type, sizeof type, "%.31s", vv); have = 1; memset(v, 0, sizeof v); }
		} else if (gc == 2 && !strcmp(vv, "ENTITIES")) inent = found = 1;
		else if (have && gc >= 10 && gc < 80) v[gc] = atof(vv);
	}
	fclose(f);
	if (!found) { free(s); return E_PARAM; }
	*out = s;
	return E_OK;
}

uint32_t Acm_GmDxfToGCodeText(const char *file, double scale, char *buf, uint32_t *len)
{
	API;
	char *t;
	uint32_t r = dxf_text(file, scale, &t);
	if (r) return r;
	r = give_text(t, buf, len);
	free(t);
	return r;
}

uint32_t Acm_GmDxfToGCodeTextEx(const char *file, double scale, uint32_t ang, uint32_t step, char *buf, uint32_t *len)
{
	return Acm_GmDxfToGCodeText(file, scale, buf, len);
}

uint32_t Acm_GmDxfToGCodeFile(const char *file, double scale, const char *out, uint32_t *len)
{
	API;
	char *t, p[1024];
	uint32_t r = dxf_text(file, scale, &t);
	if (r) return r;
	fix_path(p, out, sizeof p);
	FILE *f = fopen(p, "w");
	if (!f) { free(t); return E_NOFILE; }
	fputs(t, f);
	fclose(f);
	*len = strlen(t);
	free(t);
	return E_OK;
}

uint32_t Acm_GmDxfToGCodeFileEx(const char *file, double scale, uint32_t ang, uint32_t step, const char *out, uint32_t *len)
{
	return Acm_GmDxfToGCodeFile(file, scale, out, len);
}
