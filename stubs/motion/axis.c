/*
 * Stand-in for the motion driver: single axes. A move records where it starts, where it goes and
 * how long it takes (distance / velocity, at most MAX_MOVE seconds); positions, states, compare
 * hits and events are worked out from that whenever the axis is queried. See motion.h.
 */
#include "motion.h"
#include <math.h>
#include <stdlib.h>

#define MAX_MOVE 2.0
#define LTC_MAX 256
#define PT_MAX 1024

static axis_t *ax_get(void *h) { return (axis_t *)get_obj(h, T_AX); }

static double vel_of(axis_t *a, uint32_t id)
{
	double v = fabs(prop_num(&a->h, id));
	return v > 0 ? v : 1000;
}

static double cam_at(cam_t *c, double x)
{
	if (c->n == 0) return 0;
	if (c->n == 1) return c->s[0];
	double lo = c->m[0], hi = c->m[c->n - 1];
	if (c->periodic && hi > lo) x = lo + fmod(fmod(x - lo, hi - lo) + (hi - lo), hi - lo);
	if (x <= lo) return c->s[0];
	if (x >= hi) return c->s[c->n - 1];
	int i = 1;
	while (i < c->n - 1 && c->m[i] < x) i++;
	return c->s[i - 1] + (c->s[i] - c->s[i - 1]) * (x - c->m[i - 1]) / (c->m[i] - c->m[i - 1]);
}

static double table_at(axis_t *a, double e, int *done)
{
	int n = a->tab_t.n;
	double T = a->tab_t.v[n - 1];
	*done = e >= T * a->tab_rep;
	if (*done) return a->tab_p.v[n - 1];
	if (T > 0) e = fmod(e, T);
	int i = 1;
	while (i < n - 1 && a->tab_t.v[i] < e) i++;
	double dt = a->tab_t.v[i] - a->tab_t.v[i - 1];
	if (dt <= 0) return a->tab_p.v[i];
	return a->tab_p.v[i - 1] + (a->tab_p.v[i] - a->tab_p.v[i - 1]) * (e - a->tab_t.v[i - 1]) / dt;
}

/* command position at time t, without changing anything */
double ax_pos_at(axis_t *a, double t)
{
	int done;
	switch (a->mode) {
	case M_PTP:
		if (a->dur <= 0 || t >= a->t0 + a->dur) return a->target;
		if (t <= a->t0) return a->pos0;
		return a->pos0 + (a->target - a->pos0) * (t - a->t0) / a->dur;
	case M_VEL:
		return a->pos0 + a->vel * (t > a->t0 ? t - a->t0 : 0);
	case M_RUN:
		return run_coord(a->run, a->k);
	case M_TABLE:
		return table_at(a, t - a->t0, &done);
	case M_FOLLOW: {
		double ph = a->phase, d = a->phase - a->ph0, s = a->vel * (t - a->t0);
		if (a->vel > 0 && s < fabs(d)) ph = a->ph0 + copysign(s, d);
		if (a->fkind == F_TANGENT) {
			double p1[MAX_AX], p0[MAX_AX];
			group_t *g = a->mgp;
			if (g->n < 2 || !g->run.active) return a->pos0;
			run_eval(&g->run, t, p1, NULL);
			run_eval(&g->run, t - 0.01, p0, NULL);
			if (p1[0] == p0[0] && p1[1] == p0[1]) return a->pos0;
			return a->s0 + atan2(p1[1] - p0[1], p1[0] - p0[0]) * 180 / M_PI;
		}
		double m = ax_pos_at(a->master, t);
		if (a->fkind == F_CAM)
			return a->soff + a->sscale * cam_at(&a->dev->cams[a->cam], (m - a->moff) / (a->mscale ? a->mscale : 1)) + ph;
		return a->s0 + (m - a->m0) * a->num / a->den + ph;
	}
	}
	return a->pos0;
}

double ax_cmdpos(axis_t *a) { ax_update(a); return ax_pos_at(a, now_s()); }

/* the axis stands still at p */
void ax_set_pos(axis_t *a, double p)
{
	mdaq_sample(a);
	a->mode = M_IDLE;
	a->run = NULL;
	a->pos0 = a->target = a->last = p;
}

void ax_done(axis_t *a)
{
	double p = ax_pos_at(a, now_s());
	int moving = a->mode != M_IDLE;
	ax_set_pos(a, p);
	if (a->state != AX_DISABLE) a->state = AX_READY;
	a->sim = 0;
	if (moving) a->pending |= EV_VHEND | EV_DONE;
}

/* compare points crossed since the last look, and moves that have ended */
void ax_update(axis_t *a)
{
	double t = now_s();
	if (a->mode == M_RUN && a->run) {
		runner_t *r = a->run;
		if (r->owner) {
			obj_t *o = (obj_t *)r->owner;
			if (o->tag == T_GP || o->tag == T_RB) gp_update((group_t *)o);
			else gm_update_all(a->dev);
		}
	}
	double p = ax_pos_at(a, t);
	while (a->cmp_i < a->cmp.n && a->last != p) {
		double c = a->cmp.v[a->cmp_i];
		if ((a->last - c) * (p - c) > 0) break;
		a->cmp_i++;
		a->cmp_hit = 1;
		a->pending |= EV_CMP;
	}
	a->last = p;
	int done = 0;
	if (a->mode == M_PTP) done = a->dur <= 0 || t >= a->t0 + a->dur;
	if (a->mode == M_TABLE) table_at(a, t - a->t0, &done);
	if (done) {
		int homing = a->state == AX_HOMING;
		ax_done(a);
		if (homing) { ax_set_pos(a, a->home); a->act_off = 0; }
	}
}

void dev_update(card_t *d)
{
	for (int k = 0; k < d->b->axes; k++) ax_update(&d->ax[k]);
	for (group_t *g = d->groups; g; g = g->next) gp_update(g);
	gp_update(&d->rb);
	gm_update_all(d);
}

static void ax_stop_motion(axis_t *a)
{
	ax_update(a);
	if (a->mode != M_IDLE) ax_done(a);
	else a->sim = 0;
}

void ax_start_ptp(axis_t *a, double target, double vel, int state)
{
	double p = ax_cmdpos(a);
	ax_set_pos(a, p);
	a->target = target;
	a->vel = vel;
	a->dur = fabs(target - p) / vel;
	if (a->dur > MAX_MOVE) a->dur = MAX_MOVE;
	a->t0 = now_s();
	a->mode = M_PTP;
	a->state = state;
	a->pending |= EV_VHSTART;
}

static void ax_start_vel(axis_t *a, double v, int state)
{
	double p = ax_cmdpos(a);
	ax_set_pos(a, p);
	a->vel = v;
	a->t0 = now_s();
	a->mode = M_VEL;
	a->state = state;
	a->pending |= EV_VHSTART;
}

/* signed velocity now */
static double ax_vel_now(axis_t *a)
{
	double t = now_s();
	switch (a->mode) {
	case M_PTP: return a->dur > 0 ? (a->target - a->pos0) / a->dur : 0;
	case M_VEL: return a->vel;
	case M_IDLE: return 0;
	}
	return (ax_pos_at(a, t) - ax_pos_at(a, t - 0.01)) / 0.01;
}

uint32_t Acm_AxOpen(void *dh, uint16_t phy, void **h)
{
	API;
	card_t *d = (card_t *)get_obj(dh, T_DEV);
	if (!d) return E_HANDLE;
	if (!h || phy >= d->b->axes) return fail(&d->h, E_PARAM);
	axis_t *a = &d->ax[phy];
	a->h.open = 1;
	if (a->state == AX_DISABLE) a->state = AX_READY;
	*h = a;
	return E_OK;
}

uint32_t Acm_AxClose(void **h)
{
	API;
	axis_t *a = h ? ax_get(*h) : NULL;
	if (!a) return E_HANDLE;
	a->h.open = 0;
	*h = NULL;
	return E_OK;
}

uint32_t Acm_AxSetSvOn(void *h, uint32_t on)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	a->servo = on != 0;
	return E_OK;
}

uint32_t Acm_AxResetError(void *h)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	ax_update(a);
	a->err = 0;
	if (a->state == AX_ERROR_STOP) a->state = AX_READY;
	return E_OK;
}

uint32_t Acm_AxResetAlm(void *h, uint32_t on) { API; return ax_get(h) ? E_OK : E_HANDLE; }

uint32_t Acm_AxSetErcOn(void *h, uint32_t on)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	a->erc = on != 0;
	return E_OK;
}

uint32_t Acm_AxSetExtDrive(void *h, uint16_t mode)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	ax_update(a);
	a->ext = mode;
	if (a->mode == M_IDLE) a->state = mode ? AX_EXT_JOG : AX_READY;
	return E_OK;
}

/* ---- moves ---- */

uint32_t Acm_AxMoveAbs(void *h, double p)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	ax_start_ptp(a, p, vel_of(a, 402), AX_PTP);
	return E_OK;
}

uint32_t Acm_AxMoveRel(void *h, double d)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	ax_update(a);
	double from = a->mode == M_PTP ? a->target : ax_cmdpos(a);
	ax_start_ptp(a, from + d, vel_of(a, 402), AX_PTP);
	return E_OK;
}

uint32_t Acm_AxMoveVel(void *h, uint16_t dir)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	ax_start_vel(a, dir ? -vel_of(a, 402) : vel_of(a, 402), AX_CONTI);
	return E_OK;
}

uint32_t Acm_AxJog(void *h, uint16_t dir)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	ax_start_vel(a, dir ? -vel_of(a, 696) : vel_of(a, 696), AX_EXT_JOG);
	return E_OK;
}

/* homing runs to the origin (0), where the position counters are set to 0 */
uint32_t Acm_AxHome(void *h, uint32_t mode, uint32_t dir)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	a->home = 0;
	ax_start_ptp(a, 0, vel_of(a, 416), AX_HOMING);
	return E_OK;
}

uint32_t Acm_AxMoveHome(void *h, uint32_t mode, uint32_t dir) { return Acm_AxHome(h, mode, dir); }

uint32_t Acm_AxMoveImpose(void *h, double p, double v)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	ax_update(a);
	double base = a->mode == M_PTP ? a->target : ax_cmdpos(a);
	ax_start_ptp(a, base + p, v > 0 ? v : vel_of(a, 402), AX_PTP);
	return E_OK;
}

static uint32_t change_vel(void *h, double v, int rate)
{
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	ax_update(a);
	if (a->mode == M_PTP) {
		double nv = rate ? fabs(a->vel) * v / 100 : fabs(v);
		if (nv <= 0) return fail(&a->h, E_PARAM);
		ax_start_ptp(a, a->target, nv, a->state);
	} else if (a->mode == M_VEL) {
		double nv = rate ? a->vel * v / 100 : copysign(fabs(v), a->vel);
		ax_start_vel(a, nv, a->state);
	} else return fail(&a->h, E_STATE);
	return E_OK;
}

uint32_t Acm_AxChangeVel(void *h, double v) { API; return change_vel(h, v, 0); }
uint32_t Acm_AxChangeVelByRate(void *h, uint32_t rate) { API; return change_vel(h, rate, 1); }
uint32_t Acm_AxChangeVelEx(void *h, double v, double acc, double dec) { API; return change_vel(h, v, 0); }
uint32_t Acm_AxChangeVelExByRate(void *h, uint32_t rate, double acc, double dec) { API; return change_vel(h, rate, 1); }

uint32_t Acm_AxChangePos(void *h, double p)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	ax_update(a);
	if (a->mode != M_PTP) return fail(&a->h, E_STATE);
	ax_start_ptp(a, p, fabs(a->vel), a->state);
	return E_OK;
}

uint32_t Acm_AxStopDec(void *h)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	ax_stop_motion(a);
	return E_OK;
}

uint32_t Acm_AxStopEmg(void *h) { return Acm_AxStopDec(h); }
uint32_t Acm_AxStopDecEx(void *h, double dec) { return Acm_AxStopDec(h); }

/* ---- simultaneous start: moves wait until AxSimStart starts every waiting axis of the card ---- */

static uint32_t sim_suspend(void *h, int kind, double arg)
{
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	ax_stop_motion(a);
	a->sim = kind;
	a->sim_arg = arg;
	a->state = kind == 3 ? AX_WAIT_VEL : AX_WAIT_PTP;
	return E_OK;
}

uint32_t Acm_AxSimStartSuspendAbs(void *h, double p) { API; return sim_suspend(h, 1, p); }
uint32_t Acm_AxSimStartSuspendRel(void *h, double d) { API; return sim_suspend(h, 2, d); }
uint32_t Acm_AxSimStartSuspendVel(void *h, uint16_t dir) { API; return sim_suspend(h, 3, dir); }

uint32_t Acm_AxSimStart(void *h)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	for (int k = 0; k < a->dev->b->axes; k++) {
		axis_t *x = &a->dev->ax[k];
		int kind = x->sim;
		x->sim = 0;
		if (kind == 1) ax_start_ptp(x, x->sim_arg, vel_of(x, 402), AX_PTP);
		if (kind == 2) ax_start_ptp(x, ax_cmdpos(x) + x->sim_arg, vel_of(x, 402), AX_PTP);
		if (kind == 3) ax_start_vel(x, x->sim_arg ? -vel_of(x, 402) : vel_of(x, 402), AX_CONTI);
	}
	return E_OK;
}

uint32_t Acm_AxSimStop(void *h)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	for (int k = 0; k < a->dev->b->axes; k++) {
		axis_t *x = &a->dev->ax[k];
		if (x->sim) { x->sim = 0; x->state = AX_READY; }
	}
	ax_stop_motion(a);
	return E_OK;
}

/* ---- following another axis or a group ---- */

static uint32_t follow(void *h, void *mh, int kind)
{
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	axis_t *m = kind == F_TANGENT ? NULL : ax_get(mh);
	group_t *g = kind == F_TANGENT ? (group_t *)get_obj(mh, T_GP) : NULL;
	if ((!m && !g) || m == a) return fail(&a->h, E_HANDLE);
	double p = ax_cmdpos(a);
	ax_set_pos(a, p);
	a->fkind = kind;
	a->master = m;
	a->mgp = g;
	a->s0 = p;
	a->m0 = m ? ax_cmdpos(m) : 0;
	a->num = a->den = 1;
	a->phase = a->ph0 = a->vel = 0;
	a->t0 = now_s();
	a->mode = M_FOLLOW;
	a->state = AX_SYNC;
	return E_OK;
}

uint32_t Acm_AxGearInAx(void *h, void *mh, int32_t num, int32_t den, uint32_t src, uint32_t absolute)
{
	API;
	uint32_t r = follow(h, mh, F_GEAR);
	if (r) return r;
	axis_t *a = ax_get(h);
	a->num = num;
	a->den = den ? den : 1;
	if (absolute) a->m0 = a->s0 = 0;
	return E_OK;
}

uint32_t Acm_AxGantryInAx(void *h, void *mh, int16_t src, int16_t dir)
{
	API;
	uint32_t r = follow(h, mh, F_GANTRY);
	if (r) return r;
	if (dir) ax_get(h)->num = -1;
	return E_OK;
}

uint32_t Acm_AxCamInAx(void *h, void *mh, double moff, double soff, double mscale, double sscale, uint32_t cam, uint32_t src)
{
	API;
	if (cam >= 16) return E_PARAM;
	uint32_t r = follow(h, mh, F_CAM);
	if (r) return r;
	axis_t *a = ax_get(h);
	a->fkind = F_CAM;
	a->cam = cam;
	a->moff = moff;
	a->soff = soff;
	a->mscale = mscale;
	a->sscale = sscale;
	return E_OK;
}

uint32_t Acm_AxTangentInGp(void *h, void *gh, int16_t *vec, uint8_t plane, int16_t dir)
{
	API;
	uint32_t r = follow(h, gh, F_TANGENT);
	if (r) return r;
	axis_t *a = ax_get(h);
	if (vec) a->s0 -= atan2(vec[1], vec[0]) * 180 / M_PI;
	return E_OK;
}

/* shifts a following axis by dist at speed */
uint32_t Acm_AxPhaseAx(void *h, double acc, double dec, double speed, double dist)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	if (a->mode != M_FOLLOW) return fail(&a->h, E_STATE);
	double t = now_s(), cur = a->phase, d = a->phase - a->ph0, s = a->vel * (t - a->t0);
	if (a->vel > 0 && s < fabs(d)) cur = a->ph0 + copysign(s, d);
	a->ph0 = cur;
	a->phase = cur + dist;
	a->vel = fabs(speed);
	a->t0 = t;
	return E_OK;
}

/* ---- positions, velocity, state ---- */

uint32_t Acm_AxGetCmdPosition(void *h, double *p)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	*p = ax_cmdpos(a);
	return E_OK;
}

uint32_t Acm_AxGetActualPosition(void *h, double *p)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	*p = ax_cmdpos(a) + a->act_off;
	return E_OK;
}

uint32_t Acm_AxGetMachPosition(void *h, double *p) { return Acm_AxGetCmdPosition(h, p); }

uint32_t Acm_AxGetLagCounter(void *h, double *p)
{
	API;
	if (!ax_get(h)) return E_HANDLE;
	*p = 0;
	return E_OK;
}

uint32_t Acm_AxSetCmdPosition(void *h, double p)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	double act = ax_cmdpos(a) + a->act_off;
	if (a->mode != M_IDLE) return fail(&a->h, E_STATE);
	ax_set_pos(a, p);
	a->act_off = act - p;
	return E_OK;
}

uint32_t Acm_AxSetCmdPosi_Pulse(void *h, int32_t p) { return Acm_AxSetCmdPosition(h, p); }

uint32_t Acm_AxSetActualPosition(void *h, double p)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	a->act_off = p - ax_cmdpos(a);
	return E_OK;
}

uint32_t Acm_AxGetCmdVelocity(void *h, double *v)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	ax_update(a);
	*v = ax_vel_now(a);
	return E_OK;
}

uint32_t Acm_AxGetState(void *h, uint16_t *s)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	ax_update(a);
	*s = a->mode == M_RUN ? a->rstate : a->state;
	return E_OK;
}

/* bits as the diagnosis view reads them: RDY, ALM, LMT+, LMT-, ORG, DIR, EMG, PCS, ERC, EZ,
   CLR, LTC, SD, INP, SVON, RALM, SLMT+, SLMT-, CMP, CAM-DO */
uint32_t Acm_AxGetMotionIO(void *h, uint32_t *io)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	ax_update(a);
	uint32_t v = 0x1;
	double p = ax_pos_at(a, now_s());
	if (ax_vel_now(a) < 0) v |= 0x20;
	if (a->mode == M_IDLE) v |= 0x2000;
	if (a->mode == M_IDLE && fabs(p) < 1e-9) v |= 0x10;
	if (a->erc) v |= 0x100;
	if (a->latched) v |= 0x800;
	if (a->servo) v |= 0x4000;
	if (a->cmp_hit) v |= 0x40000;
	*io = v;
	return E_OK;
}

/* 0x1 stopped, 0x200 running at the commanded velocity */
uint32_t Acm_AxGetMotionStatus(void *h, uint32_t *st)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	ax_update(a);
	*st = a->mode == M_IDLE ? 0x1 : 0x200;
	return E_OK;
}

/* ---- the axis' own digital I/O: 8 outputs, each wired back to the input of the same number ---- */

uint32_t Acm_AxDoSetBit(void *h, uint16_t ch, uint8_t bit)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	if (ch >= 8) return fail(&a->h, E_PARAM);
	a->dout = bit ? a->dout | (1u << ch) : a->dout & ~(1u << ch);
	return E_OK;
}

uint32_t Acm_AxDoGetBit(void *h, uint16_t ch, uint8_t *bit)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	if (ch >= 8) return fail(&a->h, E_PARAM);
	*bit = (a->dout >> ch) & 1;
	return E_OK;
}

uint32_t Acm_AxDiGetBit(void *h, uint16_t ch, uint8_t *bit) { return Acm_AxDoGetBit(h, ch, bit); }

uint32_t Acm_AxDoSetByte(void *h, uint16_t port, uint8_t v)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	if (port) return fail(&a->h, E_PARAM);
	a->dout = v;
	return E_OK;
}

uint32_t Acm_AxDoGetByte(void *h, uint16_t port, uint8_t *v)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	if (port) return fail(&a->h, E_PARAM);
	*v = a->dout;
	return E_OK;
}

uint32_t Acm_AxDiGetByte(void *h, uint16_t port, uint8_t *v) { return Acm_AxDoGetByte(h, port, v); }

/* ---- compare: points the command position crosses raise EV_CMP ---- */

uint32_t Acm_AxSetCmpData(void *h, double p)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	ax_update(a);
	a->cmp.n = a->cmp_i = a->cmp_hit = 0;
	dv_push(&a->cmp, p);
	return E_OK;
}

uint32_t Acm_AxSetCmpTable(void *h, double *tab, int32_t n)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	if (n < 0 || (n && !tab)) return fail(&a->h, E_PARAM);
	ax_update(a);
	a->cmp.n = a->cmp_i = a->cmp_hit = 0;
	for (int i = 0; i < n; i++) dv_push(&a->cmp, tab[i]);
	return E_OK;
}

uint32_t Acm_AxSetCmpAuto(void *h, double start, double end, double step)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	if (step == 0 || (end - start) / step < 0 || (end - start) / step > 100000) return fail(&a->h, E_PARAM);
	ax_update(a);
	a->cmp.n = a->cmp_i = a->cmp_hit = 0;
	for (double p = start; step > 0 ? p <= end : p >= end; p += step) dv_push(&a->cmp, p);
	return E_OK;
}

uint32_t Acm_AxGetCmpData(void *h, double *p)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	ax_update(a);
	*p = a->cmp.n == 0 ? 0 : a->cmp.v[a->cmp_i < a->cmp.n ? a->cmp_i : a->cmp.n - 1];
	return E_OK;
}

uint32_t Acm_AxGetCmpTableStatus(void *h, uint32_t *cur, uint32_t *remain)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	ax_update(a);
	*cur = a->cmp_i;
	*remain = a->cmp.n - a->cmp_i;
	return E_OK;
}

uint32_t Acm_AxSetCmpDO(void *h, uint32_t v)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	a->cmp_do = v;
	return E_OK;
}

/* ---- latch: a software trigger latches the command and actual positions ---- */

static uint32_t latch(void *h)
{
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	a->ltc_cmd = ax_cmdpos(a);
	a->ltc_act = a->ltc_cmd + a->act_off;
	a->latched = 1;
	a->pending |= EV_LATCH;
	if (a->lbuf.n < LTC_MAX) {
		dv_push(&a->lbuf, a->ltc_act);
		if (a->lbuf.n == LTC_MAX) a->pending |= EV_LTCBUF;
	}
	return E_OK;
}

uint32_t Acm_AxTriggerLatch(void *h) { API; return latch(h); }
uint32_t Acm_AxStartSoftLatch(void *h) { API; return latch(h); }

uint32_t Acm_AxGetLatchFlag(void *h, uint8_t *f)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	*f = a->latched;
	return E_OK;
}

uint32_t Acm_AxGetLatchData(void *h, uint32_t no, double *p)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	*p = no ? a->ltc_act : a->ltc_cmd;
	return E_OK;
}

uint32_t Acm_AxResetLatch(void *h)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	a->latched = 0;
	return E_OK;
}

uint32_t Acm_AxReadLatchBuffer(void *h, double *arr, uint32_t *cnt)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	uint32_t n = *cnt < (uint32_t)a->lbuf.n ? *cnt : (uint32_t)a->lbuf.n;
	memcpy(arr, a->lbuf.v, n * sizeof(double));
	memmove(a->lbuf.v, a->lbuf.v + n, (a->lbuf.n - n) * sizeof(double));
	a->lbuf.n -= n;
	*cnt = n;
	return E_OK;
}

uint32_t Acm_AxGetLatchBufferStatus(void *h, uint32_t *remain, uint32_t *space)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	*remain = a->lbuf.n;
	*space = LTC_MAX - a->lbuf.n;
	return E_OK;
}

uint32_t Acm_AxResetLatchBuffer(void *h)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	a->lbuf.n = 0;
	return E_OK;
}

/* ---- PT and PVT: positions at times (ms), run in order from the current position ---- */

uint32_t Acm_AxAddPTData(void *h, double p, double t)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	if (a->pt_p.n >= PT_MAX) return fail(&a->h, E_STATE);
	dv_push(&a->pt_p, p);
	dv_push(&a->pt_t, t / 1000);
	return E_OK;
}

uint32_t Acm_AxCheckPTBuffer(void *h, uint16_t *free_)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	*free_ = PT_MAX - a->pt_p.n;
	return E_OK;
}

uint32_t Acm_AxResetPTData(void *h)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	a->pt_p.n = a->pt_t.n = 0;
	return E_OK;
}

uint32_t Acm_AxLoadPVTTable(void *h, double *p, double *v, double *t, uint32_t n)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	if (n && (!p || !t)) return fail(&a->h, E_PARAM);
	a->pt_p.n = a->pt_t.n = 0;
	for (uint32_t i = 0; i < n; i++) { dv_push(&a->pt_p, p[i]); dv_push(&a->pt_t, t[i] / 1000); }
	return E_OK;
}

uint32_t Acm_AxResetPVTTable(void *h) { return Acm_AxResetPTData(h); }

uint32_t Acm_AxStartPT(void *h, uint8_t rep)
{
	API;
	axis_t *a = ax_get(h);
	if (!a) return E_HANDLE;
	if (a->pt_p.n == 0) return fail(&a->h, E_STATE);
	double p = ax_cmdpos(a);
	ax_set_pos(a, p);
	a->tab_t.n = a->tab_p.n = 0;
	dv_push(&a->tab_t, 0);
	dv_push(&a->tab_p, p);
	for (int i = 0; i < a->pt_p.n; i++) {
		double t = a->pt_t.v[i] > a->tab_t.v[a->tab_t.n - 1] ? a->pt_t.v[i] : a->tab_t.v[a->tab_t.n - 1];
		dv_push(&a->tab_t, t);
		dv_push(&a->tab_p, a->pt_p.v[i]);
	}
	a->tab_rep = rep ? rep : 1;
	a->t0 = now_s();
	a->mode = M_TABLE;
	a->state = AX_PTP;
	a->pending |= EV_VHSTART;
	return E_OK;
}

uint32_t Acm_AxStartPVT(void *h, uint8_t rep) { return Acm_AxStartPT(h, rep); }
