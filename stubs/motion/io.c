/*
 * Stand-in for the motion driver: the boards' own I/O. Each digital output is wired back to the
 * digital input of the same number, each analog output to the analog input of the same number
 * (16 bits over -10..10 V or 0..20 mA); counters keep what is written and latch on a software
 * trigger; motion DAQ channels sample an axis position. See motion.h.
 */
#include "motion.h"
#include <math.h>
#include <stdlib.h>

static card_t *dev_get(void *h) { return (card_t *)get_obj(h, T_DEV); }
#define DEV(h) card_t *d = dev_get(h); if (!d) return E_HANDLE

uint32_t Acm_DaqDoSetBit(void *h, uint16_t ch, uint8_t bit)
{
	API;
	DEV(h);
	if (ch >= d->b->dout) return fail(&d->h, E_PARAM);
	if (bit) d->dout[ch / 8] |= 1u << (ch % 8);
	else d->dout[ch / 8] &= ~(1u << (ch % 8));
	return E_OK;
}

uint32_t Acm_DaqDoGetBit(void *h, uint16_t ch, uint8_t *bit)
{
	API;
	DEV(h);
	if (ch >= d->b->dout) return fail(&d->h, E_PARAM);
	*bit = (d->dout[ch / 8] >> (ch % 8)) & 1;
	return E_OK;
}

uint32_t Acm_DaqDiGetBit(void *h, uint16_t ch, uint8_t *bit)
{
	API;
	DEV(h);
	if (ch >= d->b->di) return fail(&d->h, E_PARAM);
	*bit = ch < d->b->dout ? (d->dout[ch / 8] >> (ch % 8)) & 1 : 0;
	return E_OK;
}

uint32_t Acm_DaqDoSetByte(void *h, uint16_t port, uint8_t v)
{
	API;
	DEV(h);
	if (port * 8 >= d->b->dout) return fail(&d->h, E_PARAM);
	d->dout[port] = v;
	return E_OK;
}

uint32_t Acm_DaqDoGetByte(void *h, uint16_t port, uint8_t *v)
{
	API;
	DEV(h);
	if (port * 8 >= d->b->dout) return fail(&d->h, E_PARAM);
	*v = d->dout[port];
	return E_OK;
}

uint32_t Acm_DaqDiGetByte(void *h, uint16_t port, uint8_t *v)
{
	API;
	DEV(h);
	if (port * 8 >= d->b->di) return fail(&d->h, E_PARAM);
	*v = port * 8 < d->b->dout ? d->dout[port] : 0;
	return E_OK;
}

/* 1 while the I/O is linked: always for on-board I/O, on a master card while a ring runs */
uint32_t Acm_DaqGetIOLinkStatus(void *h, uint32_t *st)
{
	API;
	DEV(h);
	*st = d->b->rings == 0;
	for (int r = 0; r < d->b->rings && r < MAX_RING; r++) *st |= d->ring[r].started != 0;
	return E_OK;
}

/* ---- analog ---- */

static uint32_t ao_set(void *h, uint16_t ch, double raw)
{
	DEV(h);
	if (ch >= d->b->ao) return fail(&d->h, E_PARAM);
	d->ao[ch] = (uint16_t)(raw < 0 ? 0 : raw > 65535 ? 65535 : raw + 0.5);
	return E_OK;
}

/* mode 0 raw, 1 volts, 2 milliamps */
static uint32_t analog_get(void *h, uint16_t ch, int out, int mode, void *val)
{
	DEV(h);
	if (ch >= (out ? d->b->ao : d->b->ai)) return fail(&d->h, E_PARAM);
	uint16_t raw = ch < d->b->ao ? d->ao[ch] : 0;
	if (mode == 0) *(uint16_t *)val = raw;
	if (mode == 1) *(float *)val = (float)(raw / 65535.0 * 20 - 10);
	if (mode == 2) *(float *)val = (float)(raw / 65535.0 * 20);
	return E_OK;
}

uint32_t Acm_DaqAoSetRawData(void *h, uint16_t ch, uint16_t v) { API; return ao_set(h, ch, v); }
uint32_t Acm_DaqAoSetVoltData(void *h, uint16_t ch, float v) { API; return ao_set(h, ch, (v + 10) / 20 * 65535); }
uint32_t Acm_DaqAoSetCurrData(void *h, uint16_t ch, float v) { API; return ao_set(h, ch, v / 20 * 65535); }
uint32_t Acm_DaqAoGetRawData(void *h, uint16_t ch, uint16_t *v) { API; return analog_get(h, ch, 1, 0, v); }
uint32_t Acm_DaqAoGetVoltData(void *h, uint16_t ch, float *v) { API; return analog_get(h, ch, 1, 1, v); }
uint32_t Acm_DaqAoGetCurrData(void *h, uint16_t ch, float *v) { API; return analog_get(h, ch, 1, 2, v); }
uint32_t Acm_DaqAiGetRawData(void *h, uint16_t ch, uint16_t *v) { API; return analog_get(h, ch, 0, 0, v); }
uint32_t Acm_DaqAiGetVoltData(void *h, uint16_t ch, float *v) { API; return analog_get(h, ch, 0, 1, v); }
uint32_t Acm_DaqAiGetCurrData(void *h, uint16_t ch, float *v) { API; return analog_get(h, ch, 0, 2, v); }

uint32_t Acm_DaqAiGetChannelStatus(void *h, uint16_t ch, uint32_t *st)
{
	API;
	DEV(h);
	if (ch >= d->b->ai) return fail(&d->h, E_PARAM);
	*st = 0;
	return E_OK;
}

/* calibration: the simulated converters are exact; the calls are accepted */
static uint32_t cali(void *h, uint16_t ch, int out, uint32_t v)
{
	DEV(h);
	if (ch >= (out ? d->b->ao : d->b->ai)) return fail(&d->h, E_PARAM);
	return E_OK;
}

uint32_t Acm_DaqAiZeroCalibration(void *h, uint16_t ch) { API; return cali(h, ch, 0, 1); }
uint32_t Acm_DaqAiSpanCalibration(void *h, uint16_t ch) { API; return cali(h, ch, 0, 2); }
uint32_t Acm_DaqAoSetCaliType(void *h, uint16_t ch, uint16_t t) { API; return cali(h, ch, 1, t); }
uint32_t Acm_DaqAoSetCaliValue(void *h, uint16_t ch, uint16_t v) { API; return cali(h, ch, 1, v); }
uint32_t Acm_DaqAoCaliDone(void *h, uint16_t ch) { API; return cali(h, ch, 1, 0); }
uint32_t Acm_DaqAoCaliDefault(void *h, uint16_t ch) { API; return cali(h, ch, 1, 0); }

/* ---- counters ---- */

static counter_t *cnt_get(card_t *d, uint16_t ch) { return ch < d->b->cnt ? &d->cnt[ch] : NULL; }
#define CNT(h, ch) DEV(h); counter_t *c = cnt_get(d, ch); if (!c) return fail(&d->h, E_PARAM)

uint32_t Acm_DaqCntSetCounterData(void *h, uint16_t ch, double v) { API; CNT(h, ch); c->value = v; return E_OK; }
uint32_t Acm_DaqCntGetCounterData(void *h, uint16_t ch, double *v) { API; CNT(h, ch); *v = c->value; return E_OK; }
uint32_t Acm_DaqCntSetExtDriveData(void *h, uint16_t ch, double v) { API; CNT(h, ch); c->ext = v; return E_OK; }
uint32_t Acm_DaqCntGetExtDriveData(void *h, uint16_t ch, double *v) { API; CNT(h, ch); *v = c->ext; return E_OK; }

uint32_t Acm_DaqCntSetCmpData(void *h, uint16_t ch, double v)
{
	API;
	CNT(h, ch);
	c->cmpt.n = c->cmp_i = 0;
	dv_push(&c->cmpt, v);
	return E_OK;
}

uint32_t Acm_DaqCntSetCmpTable(void *h, uint16_t ch, double *tab, int32_t n)
{
	API;
	CNT(h, ch);
	if (n < 0 || (n && !tab)) return fail(&d->h, E_PARAM);
	c->cmpt.n = c->cmp_i = 0;
	for (int i = 0; i < n; i++) dv_push(&c->cmpt, tab[i]);
	return E_OK;
}

uint32_t Acm_DaqCntSetCmpAuto(void *h, uint16_t ch, double start, double end, double step)
{
	API;
	CNT(h, ch);
	if (step == 0 || (end - start) / step < 0 || (end - start) / step > 100000) return fail(&d->h, E_PARAM);
	c->cmpt.n = c->cmp_i = 0;
	for (double p = start; step > 0 ? p <= end : p >= end; p += step) dv_push(&c->cmpt, p);
	return E_OK;
}

/* the next compare point the counter has not reached */
uint32_t Acm_DaqCntGetCmpData(void *h, uint16_t ch, double *v)
{
	API;
	CNT(h, ch);
	while (c->cmp_i < c->cmpt.n - 1 && c->value >= c->cmpt.v[c->cmp_i]) c->cmp_i++;
	*v = c->cmpt.n ? c->cmpt.v[c->cmp_i] : 0;
	return E_OK;
}

uint32_t Acm_DaqCntTriggerLatch(void *h, uint16_t ch)
{
	API;
	CNT(h, ch);
	if (c->lbuf.n < 256) dv_push(&c->lbuf, c->value);
	return E_OK;
}

uint32_t Acm_DaqCntResetLatch(void *h, uint16_t ch) { API; CNT(h, ch); c->lbuf.n = 0; return E_OK; }

uint32_t Acm_DaqCntReadLatchBuffer(void *h, uint16_t ch, double *arr, uint32_t *cnt)
{
	API;
	CNT(h, ch);
	uint32_t n = *cnt < (uint32_t)c->lbuf.n ? *cnt : (uint32_t)c->lbuf.n;
	memcpy(arr, c->lbuf.v, n * sizeof(double));
	memmove(c->lbuf.v, c->lbuf.v + n, (c->lbuf.n - n) * sizeof(double));
	c->lbuf.n -= n;
	*cnt = n;
	return E_OK;
}

uint32_t Acm_DaqCntGetLatchBufferStatus(void *h, uint16_t ch, uint32_t *remain, uint32_t *space)
{
	API;
	CNT(h, ch);
	*remain = c->lbuf.n;
	*space = 256 - c->lbuf.n;
	return E_OK;
}

/* ---- motion DAQ: channel ch records an axis' command (type 0) or actual position every
   period ms, count samples, from MDaqStart on ---- */

static mdaq_t *mdaq_get(card_t *d, uint16_t ch) { return ch < 4 ? &d->mdaq[ch] : NULL; }
#define MDAQ(h, ch) DEV(h); mdaq_t *m = mdaq_get(d, ch); if (!m) return fail(&d->h, E_PARAM)

/* takes the samples due by now from the axis' current motion; called before that motion
   changes (ax_set_pos) and when the samples are read */
static void mdaq_fill(card_t *d, mdaq_t *m)
{
	if (!m->running || m->axis >= (uint32_t)d->b->axes) return;
	axis_t *a = &d->ax[m->axis];
	double p = m->period ? m->period / 1000.0 : 0.001;
	int due = (int)((now_s() - m->t0) / p) + 1;
	if (due > (int)m->count) due = m->count;
	if (due > 4096) due = 4096;
	for (; m->filled < due; m->filled++)
		m->data[m->filled] = (int32_t)lround(ax_pos_at(a, m->t0 + m->filled * p) + (m->type ? a->act_off : 0));
	if (m->filled >= (int)m->count || m->filled >= 4096) m->running = 0;
}

void mdaq_sample(axis_t *a)
{
	for (int i = 0; i < 4; i++)
		if (a->dev->mdaq[i].axis == (uint32_t)a->idx) mdaq_fill(a->dev, &a->dev->mdaq[i]);
}

static void mdaq_update(card_t *d, mdaq_t *m)
{
	if (m->axis < (uint32_t)d->b->axes) ax_update(&d->ax[m->axis]);
	mdaq_fill(d, m);
}

uint32_t Acm_DevMDaqConfig(void *h, uint16_t ch, uint32_t period, uint32_t axis, uint32_t method, uint32_t type, uint32_t count)
{
	API;
	MDAQ(h, ch);
	if (axis >= (uint32_t)d->b->axes || count > 4096) return fail(&d->h, E_PARAM);
	m->period = period;
	m->axis = axis;
	m->method = method;
	m->type = type;
	m->count = count;
	return E_OK;
}

uint32_t Acm_DevMDaqGetConfig(void *h, uint16_t ch, uint32_t *period, uint32_t *axis, uint32_t *method, uint32_t *type, uint32_t *count)
{
	API;
	MDAQ(h, ch);
	*period = m->period;
	*axis = m->axis;
	*method = m->method;
	*type = m->type;
	*count = m->count;
	return E_OK;
}

uint32_t Acm_DevMDaqStart(void *h)
{
	API;
	DEV(h);
	for (int i = 0; i < 4; i++)
		if (d->mdaq[i].count) { d->mdaq[i].t0 = now_s(); d->mdaq[i].filled = 0; d->mdaq[i].running = 1; }
	return E_OK;
}

uint32_t Acm_DevMDaqStop(void *h)
{
	API;
	DEV(h);
	for (int i = 0; i < 4; i++) { mdaq_update(d, &d->mdaq[i]); d->mdaq[i].running = 0; }
	return E_OK;
}

uint32_t Acm_DevMDaqReset(void *h, uint16_t ch)
{
	API;
	MDAQ(h, ch);
	m->filled = m->running = 0;
	return E_OK;
}

/* Status: 0 idle, 1 sampling, 2 all samples taken */
uint32_t Acm_DevMDaqGetStatus(void *h, uint16_t ch, uint16_t *cnt, uint8_t *st)
{
	API;
	MDAQ(h, ch);
	mdaq_update(d, m);
	*cnt = m->filled;
	*st = m->running ? 1 : m->filled && m->filled >= (int)m->count ? 2 : 0;
	return E_OK;
}

uint32_t Acm_DevMDaqGetData(void *h, uint16_t ch, uint16_t start, uint16_t max, int32_t *buf)
{
	API;
	MDAQ(h, ch);
	mdaq_update(d, m);
	for (int i = 0; i < max && start + i < m->filled; i++) buf[i] = m->data[start + i];
	return E_OK;
}
