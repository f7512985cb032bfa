/*
 * Stand-in for the motion driver: the EtherCAT rings of a master card. Each ring holds a fixed
 * list of slaves; SDO objects (by index and subindex) and registers (by address) keep what is
 * written, firmware downloads are recorded per slave, and the I/O map can be read, replaced
 * and read back. See motion.h.
 */
#include "motion.h"
#include <stdio.h>
#include <stdlib.h>

/* the slaves on the rings of a master card */
static const struct {
	int ring; const char *name; uint32_t product; int di, dout, ai, ao, axes; uint32_t modules[2];
} slaves[] = {
	{ 0, "Servo drive", 0x1001, 0, 0, 0, 0, 1, { 0 } },
	{ 0, "Servo drive", 0x1001, 0, 0, 0, 0, 1, { 0 } },
	{ 0, "Digital input 16", 0x2016, 16, 0, 0, 0, 0, { 0 } },
	{ 0, "Digital output 16", 0x3016, 0, 16, 0, 0, 0, { 0 } },
	{ 1, "I/O coupler", 0x4000, 16, 16, 0, 0, 0, { 0x2016, 0x3016 } },
	{ 1, "Analog input 4", 0x5004, 0, 0, 4, 0, 0, { 0 } },
	{ 1, "Analog output 4", 0x6004, 0, 0, 0, 4, 0, { 0 } },
};
#define VENDOR 0x00000ABCu

void ecat_init(card_t *d)
{
	for (int r = 0; r < d->b->rings && r < MAX_RING; r++) d->ring[r].baud = 100;   /* Mbit/s */
	for (int r = 0; r < d->b->rings && r < MAX_RING; r++)
		for (size_t i = 0; i < sizeof slaves / sizeof slaves[0]; i++) {
			if (slaves[i].ring != r) continue;
			ring_t *rg = &d->ring[r];
			slave_t *s = &rg->s[rg->n];
			s->id = rg->n;
			s->name = slaves[i].name;
			s->vendor = VENDOR;
			s->product = slaves[i].product;
			s->rev = 1;
			s->serial = 1000 + r * 100 + rg->n;
			s->di = slaves[i].di;
			s->dout = slaves[i].dout;
			s->ai = slaves[i].ai;
			s->ao = slaves[i].ao;
			s->axes = slaves[i].axes;
			for (int k = 0; k < 2; k++)
				if (slaves[i].modules[k]) s->modules[s->nmod++] = slaves[i].modules[k];
			strcpy(s->fw, "1.00");
			rg->n++;
		}
}

/* The ring properties of a master card (IDs 352-369): the slave count of each of 16 rings
   (read only), the ring index for slave devices (kept as written) and the baud rate of ring r
   at 354 + r. A card without rings lacks the feature; a ring it lacks is not supported.
   Returns 0 when id is none of them (or is kept as written), else 1 with the code in *ret. */
int ecat_prop(card_t *d, uint32_t id, void *val, uint32_t len, int set, uint32_t *ret)
{
	int rings = d->b->rings < MAX_RING ? d->b->rings : MAX_RING;
	if (id < 352 || id >= 354 + 16 || (id == 353 && rings)) return 0;
	*ret = E_OK;
	if (!rings) *ret = fail(&d->h, E_FEATURE);
	else if (id == 352 && set) *ret = fail(&d->h, E_NOTSUPPORT);
	else if (id == 352)
		for (uint32_t r = 0; r < 16 && (r + 1) * 4 <= len; r++) ((uint32_t *)val)[r] = r < (uint32_t)rings ? d->ring[r].n : 0;
	else if (id - 354 >= (uint32_t)rings) *ret = fail(&d->h, E_NOTSUPPORT);
	else if (len < 4) *ret = fail(&d->h, E_PARAM);
	else if (set) d->ring[id - 354].baud = *(uint32_t *)val;
	else *(uint32_t *)val = d->ring[id - 354].baud;
	return 1;
}

static card_t *dev_get(void *h) { return (card_t *)get_obj(h, T_DEV); }
#define DEV(h) card_t *d = dev_get(h); if (!d) return E_HANDLE
#define RING(r) if ((r) >= d->b->rings || (r) >= MAX_RING) return fail(&d->h, E_PARAM); ring_t *rg = &d->ring[r]

static slave_t *slave_by_id(ring_t *rg, uint16_t id)
{
	for (int i = 0; i < rg->n; i++)
		if (rg->s[i].id == id) return &rg->s[i];
	return NULL;
}

#define SLAVE(r, id) RING(r); slave_t *s = slave_by_id(rg, id); if (!s) return fail(&d->h, E_NOSLAVE)

uint32_t Acm_MasStartRing(void *h, uint16_t r) { API; DEV(h); RING(r); rg->started = 1; return E_OK; }
uint32_t Acm_MasStopRing(void *h, uint16_t r) { API; DEV(h); RING(r); rg->started = 0; return E_OK; }

/* 002's ComStatus: 1 connected (ring started), 0 disconnected */
uint32_t Acm_MasGetComStatus(void *h, uint16_t r, uint16_t *st) { API; DEV(h); RING(r); *st = rg->started ? 1 : 0; return E_OK; }

uint32_t Acm_DevGetMasInfo(void *h, uint16_t *r, uint16_t *ids, uint32_t *count)
{
	API;
	DEV(h);
	RING(*r);
	for (int i = 0; i < rg->n; i++)
		if (ids) ids[i] = rg->s[i].id;
	*count = rg->n;
	return E_OK;
}

typedef struct { uint32_t Descriptor, LinkUp, LoopClosed, NextSlave, DelayToNextDC; } port_t;
typedef struct {
	uint32_t SlaveID, Position, VendorID, ProductID, RevisionNo, SerialNo, DriverCount;
	port_t PortInfo[4];
	uint32_t TransmissionDelay;
	char Name[256];
} slaveinfo_t;

/* slave 65535 is the master */
uint32_t Acm_DevGetSlaveInfo(void *h, uint16_t r, uint16_t id, slaveinfo_t *info)
{
	API;
	DEV(h);
	RING(r);
	memset(info, 0, sizeof *info);
	if (id == 0xFFFF) {
		info->SlaveID = id;
		info->VendorID = VENDOR;
		info->ProductID = d->b->type;
		info->PortInfo[0].LinkUp = rg->n > 0;
		info->PortInfo[0].NextSlave = rg->n ? rg->s[0].id : 0xFFFF;
		copy_text(info->Name, sizeof info->Name, d->b->name);
		return E_OK;
	}
	slave_t *s = slave_by_id(rg, id);
	if (!s) return fail(&d->h, E_NOSLAVE);
	int pos = (int)(s - rg->s);
	info->SlaveID = s->id;
	info->Position = pos;
	info->VendorID = s->vendor;
	info->ProductID = s->product;
	info->RevisionNo = s->rev;
	info->SerialNo = s->serial;
	info->DriverCount = s->axes;
	info->PortInfo[0].Descriptor = info->PortInfo[1].Descriptor = 3;
	info->PortInfo[0].LinkUp = 1;
	info->PortInfo[1].LinkUp = pos + 1 < rg->n;
	info->PortInfo[0].NextSlave = pos + 1 < rg->n ? rg->s[pos + 1].id : 0xFFFF;
	info->PortInfo[0].DelayToNextDC = pos + 1 < rg->n ? 100 : 0;
	info->TransmissionDelay = pos * 100;
	copy_text(info->Name, sizeof info->Name, s->name);
	return E_OK;
}

/* the version is the name of the last firmware file downloaded (at most 15 characters) */
uint32_t Acm_DevGetSlaveFwVersion(void *h, uint16_t r, uint16_t id, char *buf)
{
	API;
	DEV(h);
	SLAVE(r, id);
	copy_text(buf, 16, s->fw);
	return E_OK;
}

uint32_t Acm_DevGetModuleInfo(void *h, uint16_t r, uint16_t id, uint32_t *arr, uint32_t *count)
{
	API;
	DEV(h);
	SLAVE(r, id);
	for (int i = 0; i < s->nmod; i++)
		if (arr) arr[i] = s->modules[i];
	*count = s->nmod;
	return E_OK;
}

/* channels of one kind (002's SlaveDataType: DO, DI, AO, AI, INPUT, OUTPUT, AXIS) */
static int data_count(slave_t *s, int type)
{
	int v[7] = { s->dout, s->di, s->ao, s->ai, s->di + s->ai, s->dout + s->ao, s->axes };
	return type >= 0 && type < 7 ? v[type] : -1;
}

uint32_t Acm_DevGetSlaveDataCnt(void *h, uint16_t r, uint16_t id, uint8_t type, uint32_t *cnt)
{
	API;
	DEV(h);
	SLAVE(r, id);
	int c = data_count(s, type);
	if (c < 0) return fail(&d->h, E_PARAM);
	*cnt = c;
	return E_OK;
}

/* gives the slave at position pos the ID newid */
uint32_t Acm_DevSetSlaveID(void *h, uint16_t r, uint16_t pos, uint16_t newid)
{
	API;
	DEV(h);
	RING(r);
	if (pos >= rg->n) return fail(&d->h, E_NOSLAVE);
	slave_t *o = slave_by_id(rg, newid);
	if (o && o != &rg->s[pos]) return fail(&d->h, E_PARAM);
	rg->s[pos].id = newid;
	return E_OK;
}

/* FoE: the file is FilePath itself or FileName inside FilePath */
uint32_t Acm_DevSlaveFwDownload(void *h, uint16_t r, uint16_t pos, const char *name, const char *path, uint32_t pw)
{
	API;
	DEV(h);
	RING(r);
	char p[1024], q[1100];
	if (pos >= rg->n) return fail(&d->h, E_NOSLAVE);
	fix_path(p, path ? path : "", sizeof p);
	if (!file_exists(p)) {
		snprintf(q, sizeof q, "%s%s%s", p, *p && p[strlen(p) - 1] != '/' ? "/" : "", name ? name : "");
		fix_path(p, q, sizeof p);
	}
	if (!file_exists(p)) return fail(&d->h, E_NOFILE);
	slave_t *s = &rg->s[pos];
	const char *base = strrchr(p, '/') ? strrchr(p, '/') + 1 : p;
	copy_text(s->fw, sizeof s->fw, base);
	return E_OK;
}

/* ---- SDO objects and registers; type 9 is text ---- */

static void store_read(props_t *ps, uint32_t ch, uint32_t id, uint16_t type, int16_t size, void *val, const prop_t *dflt)
{
	prop_t *e = props_find(ps, ch, id);
	if (!e) e = (prop_t *)dflt;
	uint32_t n = size > 0 ? size : 0, have = e ? e->len : 0;
	if (type == 9) {
		if (have > n) have = n;
		if (have) memcpy(val, e->data, have);
		((char *)val)[have] = 0;
		return;
	}
	memset(val, 0, n);
	if (have) memcpy(val, e->data, have < n ? have : n);
}

static void store_write(props_t *ps, uint32_t ch, uint32_t id, uint16_t type, int16_t size, const void *val)
{
	uint32_t n = type == 9 ? strlen(val) : size > 0 ? (uint32_t)size : 0;
	props_set(ps, ch, id, val, n);
}

/* the identity objects a slave answers before anything is written */
static int sdo_default(slave_t *s, uint16_t idx, uint16_t sub, prop_t *p)
{
	uint32_t v = 0;
	memset(p, 0, sizeof *p);
	if (idx == 0x1008 || idx == 0x100A) {
		copy_text((char *)p->data, sizeof p->data, idx == 0x1008 ? s->name : s->fw);
		p->len = strlen((char *)p->data);
		return 1;
	}
	if (idx == 0x1000) v = s->axes ? 0x00020192 : 0x00000191;
	else if (idx == 0x1018 && sub == 0) v = 4;
	else if (idx == 0x1018 && sub == 1) v = s->vendor;
	else if (idx == 0x1018 && sub == 2) v = s->product;
	else if (idx == 0x1018 && sub == 3) v = s->rev;
	else if (idx == 0x1018 && sub == 4) v = s->serial;
	else return 0;
	memcpy(p->data, &v, 4);
	p->len = 4;
	return 1;
}

uint32_t Acm_DevReadSDOData(void *h, uint16_t r, uint16_t id, uint16_t idx, uint16_t sub, uint16_t type, int16_t size, void *val)
{
	API;
	DEV(h);
	SLAVE(r, id);
	prop_t dp;
	if (!val) return fail(&d->h, E_PARAM);
	store_read(&s->sdo, idx, sub, type, size, val, sdo_default(s, idx, sub, &dp) ? &dp : NULL);
	return E_OK;
}

uint32_t Acm_DevWriteSDOData(void *h, uint16_t r, uint16_t id, uint16_t idx, uint16_t sub, uint16_t type, int16_t size, void *val)
{
	API;
	DEV(h);
	SLAVE(r, id);
	if (!val) return fail(&d->h, E_PARAM);
	store_write(&s->sdo, idx, sub, type, size, val);
	return E_OK;
}

uint32_t Acm_DevReadRegData(void *h, uint16_t r, uint16_t id, uint16_t addr, uint16_t type, int16_t size, void *val)
{
	API;
	DEV(h);
	SLAVE(r, id);
	if (!val) return fail(&d->h, E_PARAM);
	store_read(&s->reg, 0, addr, type, size, val, NULL);
	return E_OK;
}

uint32_t Acm_DevWriteRegData(void *h, uint16_t r, uint16_t id, uint16_t addr, uint16_t type, int16_t size, void *val)
{
	API;
	DEV(h);
	SLAVE(r, id);
	if (!val) return fail(&d->h, E_PARAM);
	store_write(&s->reg, 0, addr, type, size, val);
	return E_OK;
}

/* ---- the I/O map: by type, as downloaded, or else one entry per slave channel ---- */

static int map_build(card_t *d, int type, mapinfo_t **out)
{
	static const char *kind[7] = { "DO", "DI", "AO", "AI", "IN", "OUT", "AX" };
	int n = 0, cap = 0;
	uint32_t off = 0;
	*out = NULL;
	for (int r = 0; r < d->b->rings && r < MAX_RING; r++)
		for (int p = 0; p < d->ring[r].n; p++) {
			slave_t *s = &d->ring[r].s[p];
			int c = data_count(s, type);
			for (int ch = 0; ch < c; ch++) {
				if (n == cap) { cap = cap ? cap * 2 : 32; *out = realloc(*out, cap * sizeof **out); }
				mapinfo_t *m = &(*out)[n];
				memset(m, 0, sizeof *m);
				snprintf(m->Name, sizeof m->Name, "R%dS%d_%s%d", r, p, kind[type], ch);
				m->Port_Chan_Index = n;
				m->Offset = off;
				m->ByteLength = type == 6 ? 4 : (type == 2 || type == 3 || ((type == 4 || type == 5) && ch >= (type == 4 ? s->di : s->dout))) ? 2 : 1;
				off += m->ByteLength;
				m->SlotID = p;
				m->Port_Chan_Index_Module = ch;
				m->ModuleID = s->product;
				copy_text(m->ModuleName, sizeof m->ModuleName, s->name);
				snprintf(m->Description, sizeof m->Description, "ring %d, slave %d, channel %d", r, p, ch);
				n++;
			}
		}
	return n;
}

uint32_t Acm_DevUpLoadMapInfo(void *h, uint16_t type, mapinfo_t *arr, uint32_t *len)
{
	API;
	DEV(h);
	if (type > 6 || !arr || !len) return fail(&d->h, E_PARAM);
	mapinfo_t *m = d->map[type], *built = NULL;
	int n = d->nmap[type];
	if (!m) n = map_build(d, type, &built), m = built;
	memset(arr, 0, *len * sizeof *arr);
	memcpy(arr, m, (*len < (uint32_t)n ? *len : (uint32_t)n) * sizeof *arr);
	*len = n;
	free(built);
	return E_OK;
}

uint32_t Acm_DevDownLoadMapInfo(void *h, uint16_t type, mapinfo_t *arr, uint32_t len)
{
	API;
	DEV(h);
	if (type > 6 || (len && !arr)) return fail(&d->h, E_PARAM);
	free(d->map[type]);
	d->map[type] = malloc((len + 1) * sizeof *arr);
	memcpy(d->map[type], arr, len * sizeof *arr);
	d->nmap[type] = len;
	return E_OK;
}

uint32_t Acm_DevLoadMapFile(void *h, const char *file)
{
	API;
	DEV(h);
	if (!file_exists(file)) return fail(&d->h, E_NOFILE);
	return E_OK;
}

uint32_t Acm_LoadENI(void *h, const char *file)
{
	API;
	DEV(h);
	if (!file_exists(file)) return fail(&d->h, E_NOFILE);
	return E_OK;
}

/* pre-scan data: X, Y, Z triples */
uint32_t Acm_DevDownloadScanData(void *h, double *data, uint32_t len)
{
	API;
	DEV(h);
	if (len && !data) return fail(&d->h, E_PARAM);
	return E_OK;
}
