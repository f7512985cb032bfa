/*
 * Stand-in for the motion driver: the simulated boards, device open/close, handles, properties
 * by ID, status codes and their texts, motion events, EEPROM, on-card firmware downloads and
 * CAM tables. See motion.h.
 */
#define _GNU_SOURCE
#include "motion.h"
#include <stdio.h>
#include <stdlib.h>
#include <time.h>
#include <unistd.h>
#include <sys/stat.h>

pthread_mutex_t g_lock = PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP;
void api_unlock(int *p) { (void)p; pthread_mutex_unlock(&g_lock); }

/* The simulated hardware. DeviceNumber = (type << 24) | (board << 12); the name is the type and
   "(M" board id ")", as the components build it and MotionDevice reads it. A board with two axes
   or more carries the robot; PCI-1245S is the type whose robot events MotionDevice routes to its
   SCARA. */
static const board_t boards[] = {
	/* name             type  board axes  di  do  ai  ao cnt rings */
	{ "PCI-1245(M0)",  0x27, 0,    4,   16, 16, 2,  2, 4,  0 },
	{ "PCI-1203(M1)",  0x62, 1,    0,   32, 32, 8,  4, 4,  2 },
	{ "PCI-1245S(M2)", 0x2E, 2,    4,   16, 16, 2,  2, 4,  0 },
};
#define NBOARD ((int)(sizeof(boards) / sizeof(boards[0])))
card_t g_dev[NBOARD];
int g_ndev = NBOARD;

double now_s(void)
{
	struct timespec ts;
	clock_gettime(CLOCK_MONOTONIC, &ts);
	return ts.tv_sec + ts.tv_nsec * 1e-9;
}

/* every live object; a handle is valid only while its object is registered and open */
static obj_t *reg[4096];
static int nreg;

void reg_add(obj_t *o) { if (nreg < 4096) reg[nreg++] = o; }

void reg_del(obj_t *o)
{
	for (int i = 0; i < nreg; i++)
		if (reg[i] == o) { reg[i] = reg[--nreg]; return; }
}

obj_t *get_obj(void *h, int tag)
{
	if (!h) return NULL;
	for (int i = 0; i < nreg; i++) {
		obj_t *o = reg[i];
		if (o != h) continue;
		if ((tag && o->tag != tag) || !o->open) return NULL;
		if (o->tag == T_AX && !((axis_t *)o)->dev->opens) return NULL;
		return o;
	}
	return NULL;
}

uint32_t fail(obj_t *o, uint32_t code)
{
	if (o) o->last_err = code;
	return code;
}

int file_exists(const char *path)
{
	char p[1024];
	struct stat st;
	if (!path || !*path) return 0;
	fix_path(p, path, sizeof p);
	return stat(p, &st) == 0 && S_ISREG(st.st_mode);
}

/* Windows separators as the callers write them become '/' */
void fix_path(char *out, const char *in, size_t n)
{
	size_t i = 0;
	for (; in && in[i] && i + 1 < n; i++) out[i] = in[i] == '\\' ? '/' : in[i];
	out[i] = 0;
}

void copy_text(char *dst, uint32_t cap, const char *src)
{
	if (!dst || !cap) return;
	size_t l = strlen(src);
	if (l > cap - 1) l = cap - 1;
	memcpy(dst, src, l);
	dst[l] = 0;
}

void dv_push(dvec_t *v, double x)
{
	if (v->n == v->cap) {
		v->cap = v->cap ? v->cap * 2 : 16;
		v->v = realloc(v->v, v->cap * sizeof(double));
	}
	v->v[v->n++] = x;
}

/* ---- property store: raw bytes per (channel, ID) ---- */

prop_t *props_find(props_t *p, uint32_t ch, uint32_t id)
{
	for (int i = 0; i < p->n; i++)
		if (p->v[i].ch == ch && p->v[i].id == id) return &p->v[i];
	return NULL;
}

void props_set(props_t *p, uint32_t ch, uint32_t id, const void *v, uint32_t len)
{
	prop_t *e = props_find(p, ch, id);
	if (!e) {
		if (p->n == p->cap) {
			p->cap = p->cap ? p->cap * 2 : 32;
			p->v = realloc(p->v, p->cap * sizeof(prop_t));
		}
		e = &p->v[p->n++];
		e->ch = ch;
		e->id = id;
	}
	if (len > sizeof e->data) len = sizeof e->data;
	memset(e->data, 0, sizeof e->data);
	if (v) memcpy(e->data, v, len);
	e->len = len;
}

void props_free(props_t *p) { free(p->v); p->v = NULL; p->n = p->cap = 0; }

/* The value of a property nobody has written. Returns 1 for a feature map (all bits set);
   otherwise *num (and *text for the version texts). An axis starts with valid settings, as a card
   does: speeds, a pulse output mode (one bit) and an aux output time the components accept. */
static int prop_default(obj_t *o, uint32_t id, double *num, const char **text)
{
	static const struct { int tag; uint32_t id; double v; } tab[] = {
		{ T_AX, 302, 4e6 }, { T_AX, 303, 4e8 }, { T_AX, 304, 4e8 }, { T_AX, 305, 4e10 },
		{ T_AX, 401, 100 }, { T_AX, 402, 2000 }, { T_AX, 403, 10000 }, { T_AX, 404, 10000 },
		{ T_AX, 695, 100 }, { T_AX, 696, 1000 }, { T_AX, 697, 10000 }, { T_AX, 698, 10000 },
		{ T_AX, 415, 100 }, { T_AX, 416, 1000 }, { T_AX, 417, 10000 }, { T_AX, 418, 10000 },
		{ T_AX, 551, 1 }, { T_AX, 553, 4e6 }, { T_AX, 554, 4e8 }, { T_AX, 555, 4e8 }, { T_AX, 556, 4e10 },
		{ T_AX, 560, 16 }, { T_AX, 621, 1 }, { T_AX, 654, 8000 }, { T_AX, 657, 1 }, { T_AX, 694, 10000 },
		{ T_GP, 701, 100 }, { T_GP, 702, 2000 }, { T_GP, 703, 10000 }, { T_GP, 704, 10000 },
		{ T_GP, 801, 4e6 }, { T_GP, 802, 4e8 }, { T_GP, 803, 4e8 }, { T_GP, 804, 4e10 }, { T_GP, 805, 1 },
		{ T_RB, 1000, 100 }, { T_RB, 1001, 2000 }, { T_RB, 1002, 10000 }, { T_RB, 1003, 10000 },
		{ T_RB, 1200, 200 }, { T_RB, 1201, 150 }, { T_RB, 1202, 50 },
		{ T_DEV, 8, 4 }, { T_DEV, 9, 4096 }, { T_DEV, 10, 256 }, { T_DEV, 11, 0x100 }, { T_DEV, 15, 6 },
		{ T_DEV, 56, 16 }, { T_DEV, 58, 16 },
	};
	*num = 0;
	*text = NULL;
	for (size_t i = 0; i < sizeof tab / sizeof tab[0]; i++)
		if (tab[i].tag == o->tag && tab[i].id == id) { *num = tab[i].v; return 0; }
	if (o->tag == T_DEV) {
		const board_t *b = ((card_t *)o)->b;
		switch (id) {
		case 1: case 13: *num = b->axes; return 0;
		case 3: case 4: case 5: case 14: case 16: return 0;
		case 50: *num = b->di; return 0;
		case 51: *num = b->dout; return 0;
		case 54: *num = b->ai; return 0;
		case 55: *num = b->ai / 2; return 0;
		case 57: *num = b->ao; return 0;
		case 59: *num = b->cnt; return 0;
		case 201: *num = b->board; return 0;
		case 286: for (int r = 0; r < b->rings && r < MAX_RING; r++) *num += ((card_t *)o)->ring[r].n; return 0;
		case 207: case 208: *text = "1.0.0.0"; return 0;
		case 214: case 218: case 219: case 221: *text = "1.00"; return 0;
		}
		if (id <= 21 || id == 52 || id == 53) return 1;
	}
	if (o->tag == T_AX && id == 552) { *num = ((axis_t *)o)->idx; return 0; }
	if ((id == 301 && o->tag == T_AX) || (id >= 306 && id <= 339)) return 1;
	return 0;
}

/* reads a property into a caller buffer of *len bytes: 4 = 32-bit integer, 8 = double,
   other sizes raw bytes or text; a value stored as 4 bytes and read as 8 (or back) is converted */
static void prop_read(obj_t *o, uint32_t ch, uint32_t id, void *val, uint32_t *len)
{
	uint32_t n = *len;
	prop_t *e = props_find(&o->props, ch, id);
	double num = 0;
	const char *text = NULL;
	int map = 0;
	if (e && e->len == n) { memcpy(val, e->data, n); return; }
	if (e && e->len == 4) num = *(uint32_t *)e->data;
	else if (e && e->len == 8) num = *(double *)e->data;
	else if (e) {
		memset(val, 0, n);
		memcpy(val, e->data, e->len < n ? e->len : n);
		return;
	} else map = prop_default(o, id, &num, &text);
	if (o->tag == T_GP && !e) {
		group_t *g = (group_t *)o;
		if (id == 706) num = g->id;
		if (id == 806) { uint32_t m = 0; for (int i = 0; i < g->n; i++) m |= 1u << g->ax[i]->idx; num = m; }
	}
	if (n == 8) *(double *)val = map ? 4294967295.0 : num;
	else if (n == 4) *(uint32_t *)val = map ? 0xFFFFFFFFu : (uint32_t)(int64_t)num;
	else if (n == 2) *(uint16_t *)val = (uint16_t)num;
	else if (n == 1) *(uint8_t *)val = (uint8_t)num;
	else if (n > 8) {
		memset(val, map ? 0xFF : 0, n);
		if (text) copy_text(val, n, text);
	}
}

double prop_num(obj_t *o, uint32_t id)
{
	double v = 0;
	uint32_t n = 8;
	prop_read(o, 0, id, &v, &n);
	return v;
}

/* How many channels a board has of the kind a channel property belongs to (DI, DO, AI, AO,
   counter); the AO range IDs 254-257 are device properties of AO channels 0-3. A property of
   a channel the board lacks is not supported (0x8000000A). */
static uint32_t chan_count(obj_t *o, uint32_t id)
{
	const board_t *b = o->tag == T_DEV ? ((card_t *)o)->b : NULL;
	if (!b) return NCH;
	if (id >= 0x5DC && id <= 0x5DE) return b->di;
	if (id == 0x5DF || (id >= 0x5E6 && id <= 0x5EB)) return b->dout;
	if (id >= 0x5E1 && id <= 0x5E3) return b->ai;
	if (id == 0x5E0 || id == 0x5E4 || id == 0x5E5 || id == 0x5F3) return b->ao;
	if (id >= 0x60E && id <= 0x6A9) return b->cnt;
	return NCH;
}

int ecat_prop(card_t *d, uint32_t id, void *val, uint32_t len, int set, uint32_t *ret);

uint32_t Acm_GetProperty(void *h, uint32_t id, void *val, uint32_t *len)
{
	API;
	obj_t *o = get_obj(h, 0);
	uint32_t r;
	if (!o) return E_HANDLE;
	if (!val || !len) return fail(o, E_PARAM);
	if (id >= 254 && id <= 257 && id - 254 >= chan_count(o, 0x5E0)) return fail(o, E_NOTSUPPORT);
	if (o->tag == T_DEV && ecat_prop((card_t *)o, id, val, *len, 0, &r)) return r;
	prop_read(o, 0, id, val, len);
	return E_OK;
}

uint32_t Acm_SetProperty(void *h, uint32_t id, void *val, uint32_t len)
{
	API;
	obj_t *o = get_obj(h, 0);
	uint32_t r;
	if (!o) return E_HANDLE;
	if (!val) return fail(o, E_PARAM);
	if (id >= 254 && id <= 257 && id - 254 >= chan_count(o, 0x5E0)) return fail(o, E_NOTSUPPORT);
	if (o->tag == T_DEV && ecat_prop((card_t *)o, id, val, len, 1, &r)) return r;
	props_set(&o->props, 0, id, val, len);
	return E_OK;
}

uint32_t Acm_GetChannelProperty(void *h, uint32_t ch, uint32_t id, double *val)
{
	API;
	obj_t *o = get_obj(h, 0);
	uint32_t n = 8;
	if (!o) return E_HANDLE;
	if (ch >= chan_count(o, id)) return fail(o, E_NOTSUPPORT);
	prop_read(o, ch + 1, id, val, &n);
	return E_OK;
}

uint32_t Acm_SetChannelProperty(void *h, uint32_t ch, uint32_t id, double val)
{
	API;
	obj_t *o = get_obj(h, 0);
	if (!o) return E_HANDLE;
	if (ch >= chan_count(o, id)) return fail(o, E_NOTSUPPORT);
	props_set(&o->props, ch + 1, id, &val, 8);
	return E_OK;
}

uint32_t Acm_GetMultiChannelProperty(void *h, uint32_t id, uint32_t first, uint32_t count, double *vals)
{
	API;
	obj_t *o = get_obj(h, 0);
	if (!o) return E_HANDLE;
	if (first + count > chan_count(o, id)) return fail(o, E_NOTSUPPORT);
	for (uint32_t i = 0; i < count; i++) {
		uint32_t n = 8;
		prop_read(o, first + i + 1, id, &vals[i], &n);
	}
	return E_OK;
}

uint32_t Acm_SetMultiChannelProperty(void *h, uint32_t id, uint32_t first, uint32_t count, double *vals)
{
	API;
	obj_t *o = get_obj(h, 0);
	if (!o) return E_HANDLE;
	if (first + count > chan_count(o, id)) return fail(o, E_NOTSUPPORT);
	for (uint32_t i = 0; i < count; i++) props_set(&o->props, first + i + 1, id, &vals[i], 8);
	return E_OK;
}

/* ---- boards and devices ---- */

void ecat_init(card_t *d);

__attribute__((constructor)) static void sim_init(void)
{
	for (int i = 0; i < NBOARD; i++) {
		card_t *d = &g_dev[i];
		d->b = &boards[i];
		d->h.tag = T_DEV;
		reg_add(&d->h);
		for (int k = 0; k < MAX_AX; k++) {
			axis_t *a = &d->ax[k];
			a->h.tag = T_AX;
			a->dev = d;
			a->idx = k;
			a->state = AX_DISABLE;
			if (k < d->b->axes) reg_add(&a->h);
		}
		rb_init(&d->rb, d);
		ecat_init(d);
	}
}

typedef struct { uint32_t DeviceNum; char DeviceName[50]; int16_t NumofSubDevice; } devlist_t;

uint32_t Acm_GetAvailableDevs(devlist_t *list, uint32_t max, uint32_t *out)
{
	API;
	uint32_t n = 0;
	if (list) memset(list, 0, max * sizeof *list);
	for (int i = 0; i < NBOARD && n < max; i++, n++) {
		list[n].DeviceNum = (boards[i].type << 24) | (boards[i].board << 12);
		copy_text(list[n].DeviceName, sizeof list[n].DeviceName, boards[i].name);
	}
	if (out) *out = n;
	return E_OK;
}

uint32_t Acm_DevOpen(uint32_t num, void **h)
{
	API;
	if (!h) return E_PARAM;
	for (int i = 0; i < NBOARD; i++) {
		if (((boards[i].type << 24) | (boards[i].board << 12)) != num) continue;
		g_dev[i].opens++;
		g_dev[i].h.open = 1;
		*h = &g_dev[i];
		return E_OK;
	}
	return E_NODEV;
}

uint32_t Acm_DevClose(void **h)
{
	API;
	card_t *d = h ? (card_t *)get_obj(*h, T_DEV) : NULL;
	if (!d) return E_HANDLE;
	if (--d->opens == 0) {
		d->h.open = 0;
		for (int k = 0; k < MAX_AX; k++) d->ax[k].h.open = 0;
		while (d->groups) {
			void *g = d->groups;
			extern uint32_t Acm_GpClose(void **);
			Acm_GpClose(&g);
		}
		d->rb.h.open = 0;
		gm_close_all(d);
		/* events not yet taken go with the last handle: the next open starts with none */
		for (int k = 0; k < MAX_AX; k++) d->ax[k].pending = 0;
		memset(d->gp_pending, 0, sizeof d->gp_pending);
	}
	*h = NULL;
	return E_OK;
}

/* back to the power-up state: motion stopped, positions and outputs cleared */
uint32_t Acm_DevReOpen(void *h)
{
	API;
	card_t *d = (card_t *)get_obj(h, T_DEV);
	if (!d) return E_HANDLE;
	dev_update(d);
	for (int k = 0; k < d->b->axes; k++) {
		axis_t *a = &d->ax[k];
		ax_set_pos(a, 0);
		a->act_off = 0;
		a->servo = 0;
		a->err = 0;
		a->state = AX_DISABLE;
		a->dout = 0;
	}
	memset(d->dout, 0, sizeof d->dout);
	return E_OK;
}

uint32_t Acm_DevLoadConfig(void *h, const char *path)
{
	API;
	card_t *d = (card_t *)get_obj(h, T_DEV);
	if (!d) return E_HANDLE;
	if (!file_exists(path)) return fail(&d->h, E_NOFILE);
	return E_OK;
}

/* ---- status codes ---- */

static const struct { uint32_t code; const char *text; } msgs[] = {
	{ E_OK, "Success" },
	{ E_PARAM, "Invalid input parameter" },
	{ E_CLOSED, "The board is closed" },
	{ E_HANDLE, "Invalid handle" },
	{ E_NODEV, "No device with this device number" },
	{ E_AXES, "Invalid axes count" },
	{ E_NOTSUPPORT, "Parameter not supported by this device" },
	{ E_CFGFILE, "Invalid configuration file" },
	{ 0x8000003Eu, "S-curve not supported" },
	{ E_NOFILE, "File does not exist" },
	{ E_STATE, "Not allowed in the current state" },
	{ E_TIMEOUT, "No event before the timeout" },
	{ E_FEATURE, "Feature not supported" },
	{ E_GMBUFFER, "Buffer too small" },
	{ E_GMSYNTAX, "G-code syntax error" },
	{ E_NOSLAVE, "Slave does not exist" },
	{ 0x8300002Bu, "Slave count changed" },
};

uint32_t Acm_GetErrorMessage(uint32_t code, char *buf, uint32_t size)
{
	char t[64];
	snprintf(t, sizeof t, "Unknown error 0x%08X", code);
	for (size_t i = 0; i < sizeof msgs / sizeof msgs[0]; i++)
		if (msgs[i].code == code) snprintf(t, sizeof t, "%s", msgs[i].text);
	copy_text(buf, size, t);
	return E_OK;
}

uint32_t Acm_GetLastError(void *h)
{
	API;
	for (int i = 0; i < nreg; i++)
		if (reg[i] == h) return reg[i]->last_err;
	return E_HANDLE;
}

/* ---- motion events ---- */

uint32_t Acm_EnableMotionEvent(void *h, uint32_t *ax, uint32_t *gp, uint32_t nax, uint32_t ngp)
{
	API;
	card_t *d = (card_t *)get_obj(h, T_DEV);
	if (!d) return E_HANDLE;
	for (uint32_t i = 0; i < nax && i < MAX_AX; i++) d->ax_mask[i] = ax ? ax[i] : 0;
	for (uint32_t i = 0; i < ngp && i < 3; i++) d->gp_mask[i] = gp ? gp[i] : 0;
	return E_OK;
}

/* returns and clears the enabled events that are pending; waits up to ms when none is */
uint32_t Acm_CheckMotionEvent(void *h, uint32_t *ax, uint32_t *gp, uint32_t nax, uint32_t ngp, uint32_t ms)
{
	double end = now_s() + ms / 1000.0;
	for (;;) {
		pthread_mutex_lock(&g_lock);
		card_t *d = (card_t *)get_obj(h, T_DEV);
		if (!d) { pthread_mutex_unlock(&g_lock); return E_HANDLE; }
		dev_update(d);
		int any = 0;
		for (uint32_t i = 0; i < nax && i < MAX_AX; i++) any |= (d->ax[i].pending & d->ax_mask[i]) != 0;
		for (uint32_t i = 0; i < ngp && i < 3; i++) any |= (d->gp_pending[i] & d->gp_mask[i]) != 0;
		if (any) {
			for (uint32_t i = 0; i < nax; i++) {
				uint32_t v = i < MAX_AX ? d->ax[i].pending & d->ax_mask[i] : 0;
				if (ax) ax[i] = v;
				if (i < MAX_AX) d->ax[i].pending &= ~v;
			}
			for (uint32_t i = 0; i < ngp; i++) {
				uint32_t v = i < 3 ? d->gp_pending[i] & d->gp_mask[i] : 0;
				if (gp) gp[i] = v;
				if (i < 3) d->gp_pending[i] &= ~v;
			}
			pthread_mutex_unlock(&g_lock);
			return E_OK;
		}
		pthread_mutex_unlock(&g_lock);
		if (now_s() >= end) {
			if (ax) memset(ax, 0, nax * sizeof(uint32_t));
			if (gp) memset(gp, 0, ngp * sizeof(uint32_t));
			return E_TIMEOUT;
		}
		usleep(2000);
	}
}

/* ---- EEPROM: words by address, and protected arrays by private ID ---- */

#define CH_EEPROM   0xEE000000u
#define CH_EEPROMEX 0xEF000000u

uint32_t Acm_DevWriteEEPROM(void *h, uint16_t addr, uint16_t v)
{
	API;
	card_t *d = (card_t *)get_obj(h, T_DEV);
	if (!d) return E_HANDLE;
	props_set(&d->h.props, CH_EEPROM, addr, &v, 2);
	return E_OK;
}

uint32_t Acm_DevReadEEPROM(void *h, uint16_t addr, uint16_t *v)
{
	API;
	card_t *d = (card_t *)get_obj(h, T_DEV);
	if (!d) return E_HANDLE;
	prop_t *e = props_find(&d->h.props, CH_EEPROM, addr);
	*v = e ? *(uint16_t *)e->data : 0;
	return E_OK;
}

uint32_t Acm_DevWriteEEPROM_Ex(void *h, uint16_t id, uint32_t *pw, uint32_t npw, uint32_t *arr, uint32_t n)
{
	API;
	card_t *d = (card_t *)get_obj(h, T_DEV);
	if (!d) return E_HANDLE;
	if (n > 16) return fail(&d->h, E_PARAM);
	props_set(&d->h.props, CH_EEPROMEX, id, arr, n * 4);
	return E_OK;
}

uint32_t Acm_DevReadEEPROM_Ex(void *h, uint16_t id, uint32_t *pw, uint32_t npw, uint32_t *arr, uint32_t n)
{
	API;
	card_t *d = (card_t *)get_obj(h, T_DEV);
	if (!d) return E_HANDLE;
	prop_t *e = props_find(&d->h.props, CH_EEPROMEX, id);
	for (uint32_t i = 0; i < n; i++) arr[i] = e && i * 4 < e->len ? ((uint32_t *)e->data)[i] : 0;
	return E_OK;
}

/* ---- on-card firmware (DSP, CPLD, MCU): a download takes a second; the rate climbs to 100 ---- */

static uint32_t fw_start(void *h, const char *path)
{
	card_t *d = (card_t *)get_obj(h, T_DEV);
	if (!d) return E_HANDLE;
	if (path && !file_exists(path)) return fail(&d->h, E_NOFILE);
	d->fw_busy = path != NULL;
	d->fw_t0 = now_s();
	return E_OK;
}

static uint32_t fw_rate(void *h, double *pct)
{
	card_t *d = (card_t *)get_obj(h, T_DEV);
	if (!d) return E_HANDLE;
	double r = d->fw_busy ? (now_s() - d->fw_t0) * 100.0 : 0;
	*pct = r > 100 ? 100 : r;
	return E_OK;
}

uint32_t Acm_DevDownLoadDSPFrmWare_STP1(void *h) { API; return fw_start(h, NULL); }
uint32_t Acm_DevDownLoadDSPFrmWare_STP2(void *h, const char *p) { API; return fw_start(h, p); }
uint32_t Acm_DevDownLoadDSPFrmWare_STP3(void *h) { API; return get_obj(h, T_DEV) ? E_OK : E_HANDLE; }
uint32_t Acm_DownLoadCPLD_ST1(void *h, uint16_t no) { API; return fw_start(h, NULL); }
uint32_t Acm_DownLoadCPLD_ST2(void *h, uint16_t no, const char *p) { API; return fw_start(h, p); }
uint32_t Acm_DownLoadMCU_ST1(void *h, uint16_t no) { API; return fw_start(h, NULL); }
uint32_t Acm_DownLoadMCU_ST2(void *h, uint16_t no, const char *p) { API; return fw_start(h, p); }
uint32_t Acm_GetDSPFrmWareDwnLoadRate(void *h, double *pct) { API; return fw_rate(h, pct); }
uint32_t Acm_GetCPLDDownLoadRate(void *h, double *pct) { API; return fw_rate(h, pct); }
uint32_t Acm_GetMCUDownLoadRate(void *h, double *pct) { API; return fw_rate(h, pct); }

/* the firmware dialog: there is no window here, so it completes at once on an open device */
int32_t Acm_DownloadDialog(uint32_t type, void *h) { API; return get_obj(h, T_DEV) != NULL; }

/* on-card programs: none is loaded on the simulated boards */
uint32_t Acm_DevGetAresErrorMsg(void *h, uint32_t id, uint32_t *err, uint32_t *line, char *file)
{
	API;
	if (!get_obj(h, T_DEV)) return E_HANDLE;
	*err = 0;
	*line = 0;
	if (file) file[0] = 0;
	return E_OK;
}

uint32_t Acm_DevGetRunningAresName(void *h, uint32_t id, char *file)
{
	API;
	if (!get_obj(h, T_DEV)) return E_HANDLE;
	if (file) file[0] = 0;
	return E_OK;
}

/* ---- CAM tables (master -> slave positions) and multi-trigger outputs ---- */

static void cam_store(cam_t *c, const double *m, const double *s, int n)
{
	free(c->m);
	free(c->s);
	c->m = malloc((n + 1) * sizeof(double));
	c->s = malloc((n + 1) * sizeof(double));
	memcpy(c->m, m, n * sizeof(double));
	memcpy(c->s, s, n * sizeof(double));
	c->n = n;
}

uint32_t Acm_DevDownloadCAMTable(void *h, uint32_t id, double *m, double *s, double *range, double *slope, uint32_t n)
{
	API;
	card_t *d = (card_t *)get_obj(h, T_DEV);
	if (!d) return E_HANDLE;
	if (id >= 16 || !m || !s) return fail(&d->h, E_PARAM);
	cam_store(&d->cams[id], m, s, n);
	return E_OK;
}

uint32_t Acm_DevConfigCAMTable(void *h, uint32_t id, uint32_t periodic, uint32_t mabs, uint32_t sabs)
{
	API;
	card_t *d = (card_t *)get_obj(h, T_DEV);
	if (!d) return E_HANDLE;
	if (id >= 16) return fail(&d->h, E_PARAM);
	d->cams[id].periodic = periodic;
	return E_OK;
}

/* a text file of "master slave" pairs */
uint32_t Acm_DevLoadCAMTableFile(void *h, const char *path, uint32_t id, uint32_t *range, uint32_t *count)
{
	API;
	card_t *d = (card_t *)get_obj(h, T_DEV);
	if (!d) return E_HANDLE;
	if (id >= 16) return fail(&d->h, E_PARAM);
	char p[1024];
	fix_path(p, path, sizeof p);
	FILE *f = fopen(p, "r");
	if (!f) return fail(&d->h, E_NOFILE);
	dvec_t m = { 0 }, s = { 0 };
	double a, b;
	while (fscanf(f, "%lf %lf", &a, &b) == 2) { dv_push(&m, a); dv_push(&s, b); }
	fclose(f);
	cam_store(&d->cams[id], m.v, s.v, m.n);
	*count = m.n;
	*range = m.n ? (uint32_t)(m.v[m.n - 1] - m.v[0]) : 0;
	free(m.v);
	free(s.v);
	return E_OK;
}

uint32_t Acm_DevMultiTrigSetCmpDO(void *h, uint32_t v) { API; return get_obj(h, T_DEV) ? E_OK : E_HANDLE; }

uint32_t Acm_DevMultiTrigForceCmpOut(void *h, uint32_t v) { API; return get_obj(h, T_DEV) ? E_OK : E_HANDLE; }
