/*
 * Stand-in for the motion driver: groups of axes and the card's SCARA robot. A move or a path
 * becomes a list of segments (lines, arcs, helices, dwells) that a runner steps through over
 * time; the axes of the group follow the runner while it is active. See motion.h.
 */
#include "motion.h"
#include <math.h>
#include <stdio.h>
#include <stdlib.h>

#define MAX_MOVE 2.0
#define PATH_CAP 10000
enum { K_NONE, K_LINE, K_ARC, K_ARC3P, K_ARCANG, K_ARC3D, K_ARC3DV, K_DWELL, K_SKIP };

/* ---- runner ---- */

void run_clear(runner_t *r) { r->n = 0; r->active = r->paused = 0; r->limit = -1; }

seg_t *run_add(runner_t *r)
{
	if (r->n == r->cap) {
		r->cap = r->cap ? r->cap * 2 : 16;
		r->seg = realloc(r->seg, r->cap * sizeof(seg_t));
	}
	seg_t *g = &r->seg[r->n++];
	memset(g, 0, sizeof *g);
	g->n = r->nco;
	return g;
}

double run_total(runner_t *r)
{
	double t = 0;
	for (int i = 0; i < r->n; i++) t += r->seg[i].dur;
	return t;
}

void run_start(runner_t *r, double limit)
{
	r->t0 = now_s();
	r->active = 1;
	r->paused = 0;
	r->limit = limit;
}

static double run_elapsed(runner_t *r, double t)
{
	double e = r->paused ? r->held : t - r->t0;
	if (e < 0) e = 0;
	if (r->limit >= 0 && e > r->limit) e = r->limit;
	return e;
}

void run_pause(runner_t *r)
{
	if (!r->active || r->paused) return;
	r->held = run_elapsed(r, now_s());
	r->paused = 1;
}

void run_resume(runner_t *r, double limit)
{
	if (!r->paused) return;
	r->t0 = now_s() - r->held;
	r->paused = 0;
	r->limit = limit;
}

/* the run reached the elapsed time where it pauses by itself: it is paused from now on */
int run_check_limit(runner_t *r)
{
	if (!r->active || r->paused || r->limit < 0 || now_s() - r->t0 < r->limit) return 0;
	r->held = r->limit;
	r->paused = 1;
	r->limit = -1;
	return 1;
}

static void rotate(const double *v, const double *n, double a, double *out)
{
	double c = cos(a), s = sin(a), d = n[0] * v[0] + n[1] * v[1] + n[2] * v[2];
	double x[3] = { n[1] * v[2] - n[2] * v[1], n[2] * v[0] - n[0] * v[2], n[0] * v[1] - n[1] * v[0] };
	for (int i = 0; i < 3; i++) out[i] = v[i] * c + x[i] * s + n[i] * d * (1 - c);
}

static void seg_pos(const seg_t *g, double f, double *out)
{
	for (int k = 0; k < g->n; k++) out[k] = f >= 1 ? g->e[k] : g->s[k] + (g->e[k] - g->s[k]) * f;
	if (f >= 1) return;
	if (g->kind == SEG_ARC) {
		double a0 = atan2(g->s[1] - g->c[1], g->s[0] - g->c[0]);
		double r0 = hypot(g->s[0] - g->c[0], g->s[1] - g->c[1]), r1 = hypot(g->e[0] - g->c[0], g->e[1] - g->c[1]);
		double a = a0 + g->sweep * f, rr = r0 + (r1 - r0) * f;
		out[0] = g->c[0] + rr * cos(a);
		out[1] = g->c[1] + rr * sin(a);
	} else if (g->kind == SEG_ARC3) {
		double v[3] = { g->s[0] - g->c[0], g->s[1] - g->c[1], g->s[2] - g->c[2] }, w[3];
		double r0 = sqrt(v[0] * v[0] + v[1] * v[1] + v[2] * v[2]);
		double r1 = sqrt(pow(g->e[0] - g->c[0], 2) + pow(g->e[1] - g->c[1], 2) + pow(g->e[2] - g->c[2], 2));
		rotate(v, g->nrm, g->sweep * f, w);
		double k = r0 > 0 ? (r0 + (r1 - r0) * f) / r0 : 1;
		for (int i = 0; i < 3; i++) out[i] = g->c[i] + w[i] * k;
	}
}

/* position at time t (axis positions, after the runner's transform); returns 1 once finished */
int run_eval(runner_t *r, double t, double *out, int *segi)
{
	double c[MAX_AX] = { 0 }, e = run_elapsed(r, t), acc = 0;
	int i, fin = 0;
	for (i = 0; i < r->n; i++) {
		if (e < acc + r->seg[i].dur) break;
		acc += r->seg[i].dur;
	}
	if (i >= r->n) {
		fin = 1;
		i = r->n - 1;
	}
	if (i >= 0) seg_pos(&r->seg[i], fin || r->seg[i].dur <= 0 ? 1 : (e - acc) / r->seg[i].dur, c);
	if (segi) *segi = fin ? r->n : i;
	if (r->xf) r->xf(r, c, out);
	else memcpy(out, c, sizeof c);
	return fin;
}

double run_coord(runner_t *r, int k)
{
	double o[MAX_AX];
	run_eval(r, now_s(), o, NULL);
	return o[k];
}

/* ---- segments ---- */

void seg_finish(seg_t *g, double vel)
{
	double len = 0, rest = 0;
	int from = g->kind == SEG_ARC ? 2 : g->kind == SEG_ARC3 ? 3 : 0;
	for (int k = from; k < g->n; k++) rest += pow(g->e[k] - g->s[k], 2);
	if (g->kind == SEG_ARC) len = fabs(g->sweep) * hypot(g->s[0] - g->c[0], g->s[1] - g->c[1]);
	if (g->kind == SEG_ARC3)
		len = fabs(g->sweep) * sqrt(pow(g->s[0] - g->c[0], 2) + pow(g->s[1] - g->c[1], 2) + pow(g->s[2] - g->c[2], 2));
	len = sqrt(len * len + rest);
	g->feed = vel;
	g->dur = vel > 0 ? len / vel : 0;
	if (g->dur > MAX_MOVE) g->dur = MAX_MOVE;
}

/* arc about c in the plane of the first two coordinates, from s to e (a full circle when they meet) */
void seg_arc(seg_t *g, const double *c, int ccw)
{
	g->kind = SEG_ARC;
	g->c[0] = c[0];
	g->c[1] = c[1];
	double sw = atan2(g->e[1] - c[1], g->e[0] - c[0]) - atan2(g->s[1] - c[1], g->s[0] - c[0]);
	if (ccw) while (sw <= 1e-9) sw += 2 * M_PI;
	else while (sw >= -1e-9) sw -= 2 * M_PI;
	g->sweep = sw;
}

/* arc from s through m to e */
void seg_arc3p(seg_t *g, const double *m, int ccw)
{
	double ax = g->s[0], ay = g->s[1], bx = m[0], by = m[1], cx = g->e[0], cy = g->e[1], c[2];
	double d = 2 * (ax * (by - cy) + bx * (cy - ay) + cx * (ay - by));
	if (fabs(d) < 1e-12) {
		if (ax != cx || ay != cy) { g->kind = SEG_LINE; return; }
		c[0] = (ax + bx) / 2;
		c[1] = (ay + by) / 2;
		seg_arc(g, c, ccw);
		return;
	}
	double a2 = ax * ax + ay * ay, b2 = bx * bx + by * by, c2 = cx * cx + cy * cy;
	c[0] = (a2 * (by - cy) + b2 * (cy - ay) + c2 * (ay - by)) / d;
	c[1] = (a2 * (cx - bx) + b2 * (ax - cx) + c2 * (bx - ax)) / d;
	seg_arc(g, c, (bx - ax) * (cy - by) - (by - ay) * (cx - bx) > 0);
}

/* e and c are end point and center (offsets from the start when rel); for K_ARC3DV e is the
   normal; K_ARCANG and K_ARC3DV turn by deg degrees; K_DWELL lasts deg seconds */
static void build_seg(seg_t *g, const double *s, int kind, int rel, int ccw, const double *e, const double *c, double deg, uint32_t ne)
{
	double cc[MAX_AX];
	int n = g->n;
	for (int k = 0; k < n; k++) {
		g->s[k] = s[k];
		g->e[k] = e && (uint32_t)k < ne && kind != K_ARC3DV ? e[k] + (rel ? s[k] : 0) : s[k];
		cc[k] = c && (uint32_t)k < ne ? c[k] + (rel ? s[k] : 0) : s[k];
	}
	g->kind = SEG_LINE;
	if (kind == K_DWELL || kind == K_SKIP) {
		memcpy(g->e, s, n * sizeof(double));
		g->kind = SEG_DWELL;
		g->dur = kind == K_DWELL && deg > 0 ? deg : 0;
	} else if (n < 2) {
		/* a single axis can only move along a line */
	} else if (kind == K_ARC || (kind == K_ARC3D && n < 3)) {
		seg_arc(g, cc, ccw);
	} else if (kind == K_ARC3P) {
		seg_arc3p(g, cc, ccw);
	} else if (kind == K_ARCANG) {
		double a = deg * M_PI / 180 * (ccw ? 1 : -1), x = s[0] - cc[0], y = s[1] - cc[1];
		g->e[0] = cc[0] + x * cos(a) - y * sin(a);
		g->e[1] = cc[1] + x * sin(a) + y * cos(a);
		g->kind = SEG_ARC;
		g->c[0] = cc[0];
		g->c[1] = cc[1];
		g->sweep = a;
	} else if ((kind == K_ARC3D || kind == K_ARC3DV) && n >= 3) {
		double v0[3], v1[3], nv[3], l;
		for (int i = 0; i < 3; i++) { v0[i] = s[i] - cc[i]; v1[i] = g->e[i] - cc[i]; g->c[i] = cc[i]; }
		g->kind = SEG_ARC3;
		if (kind == K_ARC3DV) {
			for (int i = 0; i < 3; i++) nv[i] = e ? e[i] : i == 2;
			g->sweep = deg * M_PI / 180 * (ccw ? 1 : -1);
		} else {
			nv[0] = v0[1] * v1[2] - v0[2] * v1[1];
			nv[1] = v0[2] * v1[0] - v0[0] * v1[2];
			nv[2] = v0[0] * v1[1] - v0[1] * v1[0];
			l = sqrt(nv[0] * nv[0] + nv[1] * nv[1] + nv[2] * nv[2]);
			double ang = atan2(l, v0[0] * v1[0] + v0[1] * v1[1] + v0[2] * v1[2]);
			if (l < 1e-12) { nv[0] = nv[1] = 0; nv[2] = 1; ang = ang > 1 ? M_PI : 2 * M_PI; }
			g->sweep = ccw ? ang : ang - 2 * M_PI;
		}
		l = sqrt(nv[0] * nv[0] + nv[1] * nv[1] + nv[2] * nv[2]);
		for (int i = 0; i < 3; i++) g->nrm[i] = l > 0 ? nv[i] / l : i == 2;
		if (kind == K_ARC3DV) {
			double w[3];
			rotate(v0, g->nrm, g->sweep, w);
			for (int i = 0; i < 3; i++) g->e[i] = cc[i] + w[i];
		}
	}
}

/* path commands (002's PathCmd for groups, RobotPathCmd for the robot) */
static int decode(uint32_t cmd, int robot, int *rel, int *ccw)
{
	*rel = *ccw = 0;
	if (cmd == 0) return K_NONE;
	if (robot) {
		if (cmd <= 6) { *rel = cmd % 2 == 0; return K_LINE; }
		if (cmd <= 14) {
			int q = (cmd - 7) % 4;
			*rel = q == 1 || q == 3;
			*ccw = q >= 2;
			return cmd <= 10 ? K_ARC : K_ARC3P;
		}
		return cmd == 20 ? K_DWELL : K_SKIP;
	}
	if (cmd == 29) return K_DWELL;
	if (cmd >= 3 && cmd <= 6) { *rel = cmd >= 5; *ccw = cmd == 4 || cmd == 6; return K_ARC; }
	if ((cmd >= 21 && cmd <= 81) || (cmd >= 86 && cmd <= 89) || (cmd >= 93 && cmd <= 116) || (cmd >= 118 && cmd <= 121)) {
		int base = cmd >= 118 ? 118 : cmd >= 93 ? 93 : cmd >= 86 ? 86 : cmd >= 50 ? 50 : cmd >= 30 ? 30 : 21;
		int q = (cmd - base) % 4;
		*rel = q & 1;
		*ccw = q >= 2;
		if (cmd <= 24) return K_ARC3D;
		if (cmd >= 50 && cmd <= 81) return K_ARCANG;
		return cmd >= 86 ? K_ARC3P : K_ARC;
	}
	if (cmd <= 20) { *rel = cmd % 2 == 0; return K_LINE; }
	if (cmd >= 82 && cmd <= 85) { *rel = cmd % 2; return K_LINE; }
	if (cmd == 91 || cmd == 92) { *rel = cmd == 92; return K_LINE; }
	return K_SKIP;
}

/* ---- the robot's kinematics: joints J1, J2 (degrees), Z, J4 (degrees); world X, Y, Z, U ---- */

static void rb_fk(group_t *r, const double *j, double *w)
{
	double l1 = prop_num(&r->h, 1200), l2 = prop_num(&r->h, 1201);
	double a = j[0] * M_PI / 180, b = (j[0] + j[1]) * M_PI / 180;
	memcpy(w, j, r->n * sizeof(double));
	w[0] = l1 * cos(a) + l2 * cos(b);
	w[1] = l1 * sin(a) + l2 * sin(b);
	if (r->n > 3) w[3] = j[0] + j[1] + j[3];
}

static void rb_ik(runner_t *run, const double *w, double *j)
{
	group_t *r = run->owner;
	double l1 = prop_num(&r->h, 1200), l2 = prop_num(&r->h, 1201);
	double c2 = (w[0] * w[0] + w[1] * w[1] - l1 * l1 - l2 * l2) / (2 * l1 * l2);
	if (c2 > 1) c2 = 1;
	if (c2 < -1) c2 = -1;
	double b = acos(c2) * (prop_num(&r->h, 1203) ? -1 : 1);
	double a = atan2(w[1], w[0]) - atan2(l2 * sin(b), l1 + l2 * cos(b));
	memcpy(j, w, r->n * sizeof(double));
	j[0] = a * 180 / M_PI;
	j[1] = b * 180 / M_PI;
	if (r->n > 3) j[3] = w[3] - j[0] - j[1];
}

void rb_init(group_t *r, card_t *d)
{
	r->h.tag = T_RB;
	r->dev = d;
	r->robot = 1;
	r->rate = 1;
	r->n = d->b->axes < 4 ? d->b->axes : 4;
	for (int i = 0; i < r->n; i++) r->ax[i] = &d->ax[i];
	r->state = RB_READY;
	r->run.owner = r;
	r->run.xf = rb_ik;
	r->run.limit = -1;
	reg_add(&r->h);
}

/* ---- moving a group (or the robot) ---- */

static void mv_coords(group_t *g, double *out)
{
	double j[MAX_AX];
	for (int i = 0; i < g->n; i++) j[i] = ax_cmdpos(g->ax[i]);
	if (g->robot) rb_fk(g, j, out);
	else memcpy(out, j, g->n * sizeof(double));
}

static double mv_vel(group_t *g, double fh)
{
	double v = fh > 0 ? fh : fabs(prop_num(&g->h, g->robot ? 1001 : 702));
	return (v > 0 ? v : 1000) * g->rate;
}

static void mv_event(group_t *g, int word)
{
	g->dev->gp_pending[word] |= 1u << g->id;
}

/* the axes stop where the run has brought them */
static void mv_release(group_t *g)
{
	double o[MAX_AX];
	if (!g->run.active) return;
	run_eval(&g->run, now_s(), o, NULL);
	for (int i = 0; i < g->n; i++) {
		axis_t *a = g->ax[i];
		if (a->mode != M_RUN || a->run != &g->run) continue;
		ax_set_pos(a, o[i]);
		a->pending |= EV_VHEND | EV_DONE;
	}
	run_clear(&g->run);
	mv_event(g, 0);
	mv_event(g, 2);
}

void gp_update(group_t *g)
{
	double o[MAX_AX];
	if (!g->run.active) return;
	int fin = run_eval(&g->run, now_s(), o, NULL);
	if (fin) {
		mv_release(g);
		g->state = GP_READY;
	}
}

/* stops what runs and returns the coordinates reached */
static void mv_halt(group_t *g, double *s)
{
	gp_update(g);
	mv_release(g);
	for (int i = 0; i < g->n; i++) {
		ax_update(g->ax[i]);
		if (g->ax[i]->mode != M_IDLE) ax_done(g->ax[i]);
	}
	mv_coords(g, s);
}

static void mv_start(group_t *g, int state)
{
	if (g->run.n == 0) return;
	for (int i = 0; i < g->n; i++) {
		axis_t *a = g->ax[i];
		a->mode = M_RUN;
		a->run = &g->run;
		a->k = i;
		a->rstate = AX_SYNC;
		a->pending |= EV_VHSTART;
	}
	run_start(&g->run, -1);
	g->state = state;
	mv_event(g, 1);
}

static uint32_t mv_move(group_t *g, int kind, int rel, int ccw, const double *e, const double *c, double deg, uint32_t *ne)
{
	double s[MAX_AX];
	if (g->n == 0) return fail(&g->h, E_AXES);
	if ((!e && kind != K_ARCANG && kind != K_ARC3DV) || (!c && kind != K_LINE)) return fail(&g->h, E_PARAM);
	mv_halt(g, s);
	run_clear(&g->run);
	g->run.nco = g->n;
	seg_t *sg = run_add(&g->run);
	build_seg(sg, s, kind, rel, ccw, e, c, deg, ne ? *ne : (uint32_t)g->n);
	seg_finish(sg, mv_vel(g, 0));
	mv_start(g, GP_MOTION);
	return E_OK;
}

static uint32_t mv_path(group_t *g, path_t *p, uint32_t first, uint32_t last, int rep)
{
	double s[MAX_AX];
	int rel, ccw;
	if (g->n == 0) return fail(&g->h, E_AXES);
	if (p->n == 0) return fail(&g->h, E_STATE);
	if (last >= (uint32_t)p->n) last = p->n - 1;
	if (first > last) return fail(&g->h, E_PARAM);
	mv_halt(g, s);
	run_clear(&g->run);
	g->run.nco = g->n;
	for (int r = 0; r < (rep > 0 ? rep : 1); r++)
		for (uint32_t i = first; i <= last; i++) {
			pent_t *pe = &p->v[i];
			int kind = decode(pe->cmd, g->robot, &rel, &ccw);
			if (kind == K_NONE) break;
			seg_t *sg = run_add(&g->run);
			sg->row = i;
			sg->cmd = pe->cmd;
			build_seg(sg, s, kind, rel, ccw, kind == K_ARCANG ? NULL : pe->e, pe->c,
				kind == K_DWELL ? pe->fh / 1000 : pe->e[0], pe->n);
			if (sg->kind != SEG_DWELL) seg_finish(sg, mv_vel(g, pe->fh));
			memcpy(s, sg->e, sizeof s);
		}
	p->done = p->n;
	mv_start(g, GP_PATH);
	return E_OK;
}

static uint32_t path_add(group_t *g, path_t *p, uint16_t cmd, uint16_t mode, double fh, double fl, const double *e, const double *c, uint32_t n)
{
	if (p->n >= PATH_CAP) return fail(&g->h, E_STATE);
	if (p->n == p->cap) {
		p->cap = p->cap ? p->cap * 2 : 64;
		p->v = realloc(p->v, p->cap * sizeof(pent_t));
	}
	pent_t *pe = &p->v[p->n++];
	memset(pe, 0, sizeof *pe);
	pe->cmd = cmd;
	pe->mode = mode;
	pe->fh = fh;
	pe->fl = fl;
	pe->n = n > MAX_AX ? MAX_AX : n;
	for (uint32_t k = 0; k < pe->n; k++) {
		pe->e[k] = e ? e[k] : 0;
		pe->c[k] = c ? c[k] : 0;
	}
	return E_OK;
}

/* a path file: one entry per line, "cmd mode fh fl" then an end point and a center point of one
   value per axis of the group; '#' starts a comment */
static uint32_t path_load(group_t *g, const char *file, void **ph, uint32_t *total)
{
	char p[1024], line[4096];
	fix_path(p, file, sizeof p);
	FILE *f = fopen(p, "r");
	if (!f) return fail(&g->h, E_NOFILE);
	path_t *pa = calloc(1, sizeof *pa);
	pa->h.tag = T_PATH;
	pa->h.open = 1;
	while (fgets(line, sizeof line, f)) {
		double v[4 + 2 * MAX_AX] = { 0 };
		int n = 0;
		char *s = line, *end;
		if (strchr(s, '#')) *strchr(s, '#') = 0;
		while (n < 4 + 2 * g->n) {
			v[n] = strtod(s, &end);
			if (end == s) break;
			s = end;
			n++;
		}
		if (n == 0) continue;
		path_add(g, pa, (uint16_t)v[0], (uint16_t)v[1], v[2], v[3], v + 4, v + 4 + g->n, g->n);
	}
	fclose(f);
	reg_add(&pa->h);
	*ph = pa;
	*total = pa->n;
	return E_OK;
}

static uint32_t path_status(group_t *g, uint32_t *cur, uint32_t *cmd, uint32_t *remain, uint32_t *space)
{
	int i = 0;
	double o[MAX_AX];
	gp_update(g);
	*cur = *cmd = 0;
	*remain = g->buf.n - g->buf.done;   /* queued, not yet moved */
	if (g->run.active) {
		run_eval(&g->run, now_s(), o, &i);
		if (i < g->run.n) {
			*cur = g->run.seg[i].row;
			*cmd = g->run.seg[i].cmd;
		}
		*remain += g->run.n - i;
	}
	*space = PATH_CAP - g->buf.n;
	return E_OK;
}

static uint32_t path_index(group_t *g, uint32_t idx, uint16_t *cmd, uint16_t *mode, double *fh, double *fl, double *e, double *c, uint32_t *n)
{
	if (idx >= (uint32_t)g->buf.n) return fail(&g->h, E_PARAM);
	pent_t *pe = &g->buf.v[idx];
	*cmd = pe->cmd;
	*mode = pe->mode;
	*fh = pe->fh;
	*fl = pe->fl;
	for (uint32_t k = 0; k < pe->n && k < *n; k++) {
		if (e) e[k] = pe->e[k];
		if (c) c[k] = pe->c[k];
	}
	*n = pe->n;
	return E_OK;
}

/* scales the speed of what runs, keeping the position reached */
static void mv_rate(group_t *g, double rate)
{
	if (rate <= 0) return;
	double k = g->rate / rate, t = now_s();
	gp_update(g);
	if (g->run.active) {
		double e = g->run.paused ? g->run.held : t - g->run.t0;
		for (int i = 0; i < g->run.n; i++) g->run.seg[i].dur *= k;
		if (g->run.paused) g->run.held = e * k;
		else g->run.t0 = t - e * k;
	}
	g->rate = rate;
}

static double mv_speed(group_t *g)
{
	double a[MAX_AX], b[MAX_AX], t = now_s(), s = 0;
	gp_update(g);
	if (!g->run.active || g->run.paused) return 0;
	runner_t r = g->run;
	r.xf = NULL;
	run_eval(&r, t, a, NULL);
	run_eval(&r, t - 0.01, b, NULL);
	for (int i = 0; i < g->n; i++) s += (a[i] - b[i]) * (a[i] - b[i]);
	return sqrt(s) / 0.01;
}

static void mv_pause(group_t *g)
{
	gp_update(g);
	if (!g->run.active) return;
	run_pause(&g->run);
	g->state = GP_PAUSE;
}

static void mv_resume(group_t *g)
{
	gp_update(g);
	if (!g->run.paused) return;
	run_resume(&g->run, -1);
	g->state = GP_PATH;
}

/* ---- groups ---- */

static group_t *gp_get(void *h) { return (group_t *)get_obj(h, T_GP); }

uint32_t Acm_GpAddAxis(void **gh, void *ah)
{
	API;
	axis_t *a = (axis_t *)get_obj(ah, T_AX);
	if (!gh || !a) return E_HANDLE;
	group_t *g = *gh ? gp_get(*gh) : NULL;
	if (*gh && !g) return E_HANDLE;
	if (a->gp && a->gp != g) return fail(&a->h, E_STATE);
	if (!g) {
		int used = 0;
		for (group_t *x = a->dev->groups; x; x = x->next) used |= 1 << x->id;
		int id = 0;
		while (id < MAX_GP && (used >> id & 1)) id++;
		if (id == MAX_GP) return fail(&a->h, E_STATE);
		g = calloc(1, sizeof *g);
		g->h.tag = T_GP;
		g->h.open = 1;
		g->dev = a->dev;
		g->id = id;
		g->rate = 1;
		g->state = GP_READY;
		g->run.owner = g;
		g->run.limit = -1;
		g->next = a->dev->groups;
		a->dev->groups = g;
		reg_add(&g->h);
		*gh = g;
	}
	if (a->gp == g) return E_OK;
	if (g->n == MAX_AX) return fail(&g->h, E_AXES);
	double s[MAX_AX];
	mv_halt(g, s);
	g->ax[g->n++] = a;
	a->gp = g;
	return E_OK;
}

uint32_t Acm_GpRemAxis(void *gh, void *ah)
{
	API;
	group_t *g = gp_get(gh);
	axis_t *a = (axis_t *)get_obj(ah, T_AX);
	if (!g || !a) return E_HANDLE;
	if (a->gp != g) return fail(&g->h, E_PARAM);
	double s[MAX_AX];
	mv_halt(g, s);
	int j = 0;
	for (int i = 0; i < g->n; i++)
		if (g->ax[i] != a) g->ax[j++] = g->ax[i];
	g->n = j;
	a->gp = NULL;
	return E_OK;
}

uint32_t Acm_GpClose(void **gh)
{
	API;
	group_t *g = gh ? gp_get(*gh) : NULL;
	if (!g) return E_HANDLE;
	double s[MAX_AX];
	mv_halt(g, s);
	for (int i = 0; i < g->n; i++) g->ax[i]->gp = NULL;
	for (int k = 0; k < MAX_AX; k++)
		if (g->dev->ax[k].mgp == g && g->dev->ax[k].mode == M_FOLLOW) ax_done(&g->dev->ax[k]);
	for (group_t **p = &g->dev->groups; *p; p = &(*p)->next)
		if (*p == g) { *p = g->next; break; }
	reg_del(&g->h);
	free(g->run.seg);
	free(g->buf.v);
	props_free(&g->h.props);
	free(g);
	*gh = NULL;
	return E_OK;
}

uint32_t Acm_GpGetState(void *gh, uint16_t *st)
{
	API;
	group_t *g = gp_get(gh);
	if (!g) return E_HANDLE;
	gp_update(g);
	*st = g->state;
	return E_OK;
}

uint32_t Acm_GpResetError(void *gh)
{
	API;
	group_t *g = gp_get(gh);
	if (!g) return E_HANDLE;
	if (g->state == GP_ERROR_STOP) g->state = GP_READY;
	return E_OK;
}

#define GP(h) group_t *g = gp_get(h); if (!g) return E_HANDLE

uint32_t Acm_GpMoveLinearAbs(void *h, double *p, uint32_t *n) { API; GP(h); return mv_move(g, K_LINE, 0, 0, p, NULL, 0, n); }
uint32_t Acm_GpMoveLinearRel(void *h, double *p, uint32_t *n) { API; GP(h); return mv_move(g, K_LINE, 1, 0, p, NULL, 0, n); }
uint32_t Acm_GpMoveDirectAbs(void *h, double *p, uint32_t *n) { API; GP(h); return mv_move(g, K_LINE, 0, 0, p, NULL, 0, n); }
uint32_t Acm_GpMoveDirectRel(void *h, double *p, uint32_t *n) { API; GP(h); return mv_move(g, K_LINE, 1, 0, p, NULL, 0, n); }
uint32_t Acm_GpMoveSyncAbs(void *h, double *p, uint32_t *n) { API; GP(h); return mv_move(g, K_LINE, 0, 0, p, NULL, 0, n); }
uint32_t Acm_GpMoveSyncRel(void *h, double *p, uint32_t *n) { API; GP(h); return mv_move(g, K_LINE, 1, 0, p, NULL, 0, n); }
uint32_t Acm_GpMoveCircularAbs(void *h, double *c, double *e, uint32_t *n, int16_t d) { API; GP(h); return mv_move(g, K_ARC, 0, d, e, c, 0, n); }
uint32_t Acm_GpMoveCircularRel(void *h, double *c, double *e, uint32_t *n, int16_t d) { API; GP(h); return mv_move(g, K_ARC, 1, d, e, c, 0, n); }
uint32_t Acm_GpMoveCircularAbs_3P(void *h, double *r, double *e, uint32_t *n, int16_t d) { API; GP(h); return mv_move(g, K_ARC3P, 0, d, e, r, 0, n); }
uint32_t Acm_GpMoveCircularRel_3P(void *h, double *r, double *e, uint32_t *n, int16_t d) { API; GP(h); return mv_move(g, K_ARC3P, 1, d, e, r, 0, n); }
uint32_t Acm_GpMoveCircularAbs_Angle(void *h, double *c, uint16_t deg, uint32_t *n, int16_t d) { API; GP(h); return mv_move(g, K_ARCANG, 0, d, NULL, c, deg, n); }
uint32_t Acm_GpMoveCircularRel_Angle(void *h, double *c, uint16_t deg, uint32_t *n, int16_t d) { API; GP(h); return mv_move(g, K_ARCANG, 1, d, NULL, c, deg, n); }
uint32_t Acm_GpMoveArcAbs_Angle(void *h, double *c, double deg, uint32_t *n, int16_t d) { API; GP(h); return mv_move(g, K_ARCANG, 0, d, NULL, c, deg, n); }
uint32_t Acm_GpMoveArcRel_Angle(void *h, double *c, double deg, uint32_t *n, int16_t d) { API; GP(h); return mv_move(g, K_ARCANG, 1, d, NULL, c, deg, n); }
uint32_t Acm_GpMoveHelixAbs(void *h, double *c, double *e, uint32_t *n, int16_t d) { API; GP(h); return mv_move(g, K_ARC, 0, d, e, c, 0, n); }
uint32_t Acm_GpMoveHelixRel(void *h, double *c, double *e, uint32_t *n, int16_t d) { API; GP(h); return mv_move(g, K_ARC, 1, d, e, c, 0, n); }
uint32_t Acm_GpMoveHelixAbs_3P(void *h, double *r, double *e, uint32_t *n, int16_t d) { API; GP(h); return mv_move(g, K_ARC3P, 0, d, e, r, 0, n); }
uint32_t Acm_GpMoveHelixRel_3P(void *h, double *r, double *e, uint32_t *n, int16_t d) { API; GP(h); return mv_move(g, K_ARC3P, 1, d, e, r, 0, n); }
uint32_t Acm_GpMoveHelixAbs_Angle(void *h, double *c, double *e, uint32_t *n, int16_t d) { API; GP(h); return mv_move(g, K_ARC, 0, d, e, c, 0, n); }
uint32_t Acm_GpMoveHelixRel_Angle(void *h, double *c, double *e, uint32_t *n, int16_t d) { API; GP(h); return mv_move(g, K_ARC, 1, d, e, c, 0, n); }
uint32_t Acm_GpMove3DArcAbs(void *h, double *c, double *e, uint32_t *n, int16_t d) { API; GP(h); return mv_move(g, K_ARC3D, 0, d, e, c, 0, n); }
uint32_t Acm_GpMove3DArcRel(void *h, double *c, double *e, uint32_t *n, int16_t d) { API; GP(h); return mv_move(g, K_ARC3D, 1, d, e, c, 0, n); }
uint32_t Acm_GpMove3DArcAbs_V(void *h, double *c, double *v, double deg, uint32_t *n, int16_t d) { API; GP(h); return mv_move(g, K_ARC3DV, 0, d, v, c, deg, n); }
uint32_t Acm_GpMove3DArcRel_V(void *h, double *c, double *v, double deg, uint32_t *n, int16_t d) { API; GP(h); return mv_move(g, K_ARC3DV, 1, d, v, c, deg, n); }

uint32_t Acm_GpAddPath(void *h, uint16_t cmd, uint16_t mode, double fh, double fl, double *e, double *c, uint32_t *n)
{
	API;
	GP(h);
	return path_add(g, &g->buf, cmd, mode, fh, fl, e, c, n ? *n : 0);
}

uint32_t Acm_GpAddPathDwell(void *h, double ms, uint8_t aux)
{
	API;
	GP(h);
	return path_add(g, &g->buf, 29, 0, ms, 0, NULL, NULL, 0);
}

static path_t *path_of(group_t *g, void *ph)
{
	return ph ? (path_t *)get_obj(ph, T_PATH) : &g->buf;
}

uint32_t Acm_GpMovePath(void *h, void *ph)
{
	API;
	GP(h);
	path_t *p = path_of(g, ph);
	if (!p) return fail(&g->h, E_HANDLE);
	return mv_path(g, p, 0, PATH_CAP, 1);
}

uint32_t Acm_GpMoveSelPath(void *h, void *ph, uint32_t first, uint32_t last, uint8_t rep)
{
	API;
	GP(h);
	path_t *p = path_of(g, ph);
	if (!p) return fail(&g->h, E_HANDLE);
	return mv_path(g, p, first, last, rep);
}

uint32_t Acm_GpMoveAllPath(void **hs, uint32_t count)
{
	API;
	for (uint32_t i = 0; i < count; i++)
		if (!gp_get(hs[i])) return E_HANDLE;
	for (uint32_t i = 0; i < count; i++) {
		group_t *g = gp_get(hs[i]);
		uint32_t r = mv_path(g, &g->buf, 0, PATH_CAP, 1);
		if (r) return r;
	}
	return E_OK;
}

uint32_t Acm_GpResetPath(void **h)
{
	API;
	group_t *g = h ? gp_get(*h) : NULL;
	if (!g) return E_HANDLE;
	g->buf.n = g->buf.done = 0;
	return E_OK;
}

uint32_t Acm_GpLoadPath(void *h, const char *file, void **ph, uint32_t *total)
{
	API;
	GP(h);
	return path_load(g, file, ph, total);
}

uint32_t Acm_GpUnloadPath(void *h, void **ph)
{
	API;
	path_t *p = ph ? (path_t *)get_obj(*ph, T_PATH) : NULL;
	if (!p) return E_HANDLE;
	reg_del(&p->h);
	free(p->v);
	free(p);
	*ph = NULL;
	return E_OK;
}

uint32_t Acm_GpGetPathStatus(void *h, uint32_t *cur, uint32_t *cmd, uint32_t *remain, uint32_t *space)
{
	API;
	GP(h);
	return path_status(g, cur, cmd, remain, space);
}

uint32_t Acm_GpGetPathIndexStatus(void *h, uint32_t idx, uint16_t *cmd, uint16_t *mode, double *fh, double *fl, double *e, double *c, uint32_t *n)
{
	API;
	GP(h);
	return path_index(g, idx, cmd, mode, fh, fl, e, c, n);
}

uint32_t Acm_GpGetCmdVel(void *h, double *v) { API; GP(h); *v = mv_speed(g); return E_OK; }
uint32_t Acm_GpChangeVel(void *h, double v) { API; GP(h); mv_rate(g, v / mv_vel(g, 0) * g->rate); return E_OK; }
uint32_t Acm_GpChangeVelByRate(void *h, uint32_t rate) { API; GP(h); mv_rate(g, rate / 100.0); return E_OK; }
uint32_t Acm_GpPauseMotion(void *h) { API; GP(h); mv_pause(g); return E_OK; }
uint32_t Acm_GpResumeMotion(void *h) { API; GP(h); mv_resume(g); return E_OK; }

uint32_t Acm_GpStopDec(void *h)
{
	API;
	GP(h);
	double s[MAX_AX];
	mv_halt(g, s);
	g->state = GP_READY;
	return E_OK;
}

uint32_t Acm_GpStopEmg(void *h) { return Acm_GpStopDec(h); }
uint32_t Acm_GpStopDecEx(void *h, double dec) { return Acm_GpStopDec(h); }

/* ---- the robot ---- */

static group_t *rb_get(void *h) { return (group_t *)get_obj(h, T_RB); }
#define RB(h) group_t *g = rb_get(h); if (!g) return E_HANDLE

uint32_t Acm_RbOpen(void *dh, void **rh)
{
	API;
	card_t *d = (card_t *)get_obj(dh, T_DEV);
	if (!d) return E_HANDLE;
	if (d->rb.n < 2) return fail(&d->h, E_FEATURE);
	d->rb.h.open = 1;
	*rh = &d->rb;
	return E_OK;
}

uint32_t Acm_RbClose(void **rh)
{
	API;
	group_t *g = rh ? rb_get(*rh) : NULL;
	if (!g) return E_HANDLE;
	g->h.open = 0;
	*rh = NULL;
	return E_OK;
}

uint32_t Acm_RbGetState(void *h, uint16_t *st)
{
	API;
	RB(h);
	gp_update(g);
	*st = g->state;
	return E_OK;
}

uint32_t Acm_RbResetError(void *h)
{
	API;
	RB(h);
	if (g->state == RB_ERROR_STOP) g->state = RB_READY;
	return E_OK;
}

uint32_t Acm_RbMoveAbs(void *h, double *p, uint32_t *n) { API; RB(h); return mv_move(g, K_LINE, 0, 0, p, NULL, 0, n); }
uint32_t Acm_RbMoveRel(void *h, double *p, uint32_t *n) { API; RB(h); return mv_move(g, K_LINE, 1, 0, p, NULL, 0, n); }
uint32_t Acm_RbMoveDirectAbs(void *h, double *p, uint32_t *n) { API; RB(h); return mv_move(g, K_LINE, 0, 0, p, NULL, 0, n); }
uint32_t Acm_RbMoveDirectRel(void *h, double *p, uint32_t *n) { API; RB(h); return mv_move(g, K_LINE, 1, 0, p, NULL, 0, n); }
uint32_t Acm_RbMoveLineAbs(void *h, double *p, uint32_t *n) { API; RB(h); return mv_move(g, K_LINE, 0, 0, p, NULL, 0, n); }
uint32_t Acm_RbMoveLineRel(void *h, double *p, uint32_t *n) { API; RB(h); return mv_move(g, K_LINE, 1, 0, p, NULL, 0, n); }
uint32_t Acm_RbMoveArcAbs(void *h, double *c, double *e, uint32_t *n, int16_t d) { API; RB(h); return mv_move(g, K_ARC, 0, d, e, c, 0, n); }
uint32_t Acm_RbMoveArcRel(void *h, double *c, double *e, uint32_t *n, int16_t d) { API; RB(h); return mv_move(g, K_ARC, 1, d, e, c, 0, n); }
uint32_t Acm_RbMoveArcAbs_3P(void *h, double *r, double *e, uint32_t *n, int16_t d) { API; RB(h); return mv_move(g, K_ARC3P, 0, d, e, r, 0, n); }
uint32_t Acm_RbMoveArcRel_3P(void *h, double *r, double *e, uint32_t *n, int16_t d) { API; RB(h); return mv_move(g, K_ARC3P, 1, d, e, r, 0, n); }

/* jogging moves one world coordinate (Direction / 2) up (even) or down (odd) for MAX_MOVE seconds */
uint32_t Acm_RbJog(void *h, uint16_t dir)
{
	API;
	RB(h);
	double d[MAX_AX] = { 0 };
	uint32_t n = g->n;
	if (dir / 2 >= n) return fail(&g->h, E_PARAM);
	d[dir / 2] = (dir % 2 ? -1 : 1) * mv_vel(g, 0) * MAX_MOVE;
	uint32_t r = mv_move(g, K_LINE, 1, 0, d, NULL, 0, &n);
	if (!r) g->state = RB_EXT_JOG_MOVING;
	return r;
}

uint32_t Acm_RbSetExtDrive(void *h, uint16_t mode)
{
	API;
	RB(h);
	gp_update(g);
	if (!g->run.active) g->state = mode ? RB_EXT_JOG : RB_READY;
	return E_OK;
}

static uint32_t rb_pos(group_t *g, double *arr, uint32_t n, int actual)
{
	double j[MAX_AX], w[MAX_AX];
	for (int i = 0; i < g->n; i++) j[i] = ax_cmdpos(g->ax[i]) + (actual ? g->ax[i]->act_off : 0);
	rb_fk(g, j, w);
	for (uint32_t i = 0; i < n && i < (uint32_t)g->n; i++) arr[i] = w[i];
	return E_OK;
}

uint32_t Acm_RbGetCmdPosition(void *h, double *arr, uint32_t n) { API; RB(h); return rb_pos(g, arr, n, 0); }
uint32_t Acm_RbGetActualPosition(void *h, double *arr, uint32_t n) { API; RB(h); return rb_pos(g, arr, n, 1); }

uint32_t Acm_RbSetActPosition(void *h, double *arr, uint32_t n)
{
	API;
	RB(h);
	double w[MAX_AX], j[MAX_AX];
	mv_halt(g, w);
	for (uint32_t i = 0; i < n && i < (uint32_t)g->n; i++) w[i] = arr[i];
	rb_ik(&g->run, w, j);
	for (int i = 0; i < g->n; i++) {
		ax_set_pos(g->ax[i], j[i]);
		g->ax[i]->act_off = 0;
	}
	return E_OK;
}

/* arm 0 ends at the elbow, arm 1 at the hand: X and Y of that end */
static uint32_t rb_arm(group_t *g, uint16_t arm, double *out, int actual)
{
	double a = (ax_cmdpos(g->ax[0]) + (actual ? g->ax[0]->act_off : 0)) * M_PI / 180;
	double w[MAX_AX] = { 0 };
	if (arm == 0) {
		double l1 = prop_num(&g->h, 1200);
		out[0] = l1 * cos(a);
		out[1] = l1 * sin(a);
		return E_OK;
	}
	rb_pos(g, w, 2, actual);
	out[0] = w[0];
	out[1] = w[1];
	return E_OK;
}

uint32_t Acm_RbGetArmCmdPosition(void *h, uint16_t arm, double *out) { API; RB(h); return rb_arm(g, arm, out, 0); }
uint32_t Acm_RbGetArmActualPosition(void *h, uint16_t arm, double *out) { API; RB(h); return rb_arm(g, arm, out, 1); }

uint32_t Acm_RbGetWorldPosFromJoint(void *h, double *j, double *w)
{
	API;
	RB(h);
	double jj[MAX_AX] = { 0 }, ww[MAX_AX];
	memcpy(jj, j, g->n * sizeof(double));
	rb_fk(g, jj, ww);
	memcpy(w, ww, g->n * sizeof(double));
	return E_OK;
}

uint32_t Acm_RbGetCmdVel(void *h, double *v) { API; RB(h); *v = mv_speed(g); return E_OK; }
uint32_t Acm_RbChangeVel(void *h, double v) { API; RB(h); mv_rate(g, v / mv_vel(g, 0) * g->rate); return E_OK; }
uint32_t Acm_RbChangeVelByRate(void *h, uint32_t rate) { API; RB(h); mv_rate(g, rate / 100.0); return E_OK; }
uint32_t Acm_RbPauseMotion(void *h) { API; RB(h); mv_pause(g); return E_OK; }
uint32_t Acm_RbResumeMotion(void *h) { API; RB(h); mv_resume(g); return E_OK; }

uint32_t Acm_RbStopDec(void *h)
{
	API;
	RB(h);
	double s[MAX_AX];
	mv_halt(g, s);
	g->state = RB_READY;
	return E_OK;
}

uint32_t Acm_RbStopEmg(void *h) { return Acm_RbStopDec(h); }

uint32_t Acm_RbAddPath(void *h, uint16_t cmd, uint16_t mode, double fh, double fl, double *e, double *c, uint32_t *n)
{
	API;
	RB(h);
	return path_add(g, &g->buf, cmd, mode, fh, fl, e, c, n ? *n : 0);
}

uint32_t Acm_RbMovePath(void *h, void *ph)
{
	API;
	RB(h);
	path_t *p = path_of(g, ph);
	if (!p) return fail(&g->h, E_HANDLE);
	return mv_path(g, p, 0, PATH_CAP, 1);
}

uint32_t Acm_RbMoveSelPath(void *h, void *ph, uint32_t first, uint32_t last, uint8_t rep)
{
	API;
	RB(h);
	path_t *p = path_of(g, ph);
	if (!p) return fail(&g->h, E_HANDLE);
	return mv_path(g, p, first, last, rep);
}

uint32_t Acm_RbResetPath(void **h)
{
	API;
	group_t *g = h ? rb_get(*h) : NULL;
	if (!g) return E_HANDLE;
	g->buf.n = g->buf.done = 0;
	return E_OK;
}

uint32_t Acm_RbLoadPath(void *h, const char *file, void **ph, uint32_t *total) { API; RB(h); return path_load(g, file, ph, total); }
uint32_t Acm_RbUnloadPath(void *h, void **ph) { return Acm_GpUnloadPath(h, ph); }

uint32_t Acm_RbGetPathStatus(void *h, uint32_t *cur, uint32_t *cmd, uint32_t *remain, uint32_t *space)
{
	API;
	RB(h);
	return path_status(g, cur, cmd, remain, space);
}

uint32_t Acm_RbGetPathIndexStatus(void *h, uint32_t idx, uint16_t *cmd, uint16_t *mode, double *fh, double *fl, double *e, double *c, uint32_t *n)
{
	API;
	RB(h);
	return path_index(g, idx, cmd, mode, fh, fl, e, c, n);
}
