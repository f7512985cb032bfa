/*
 * Stand-in for the motion driver (the native library behind 002's Motion class, loaded by Mono
 * as libAdvMotDrv.so). It simulates a small fixed set of boards: axes that move over a short
 * time (evaluated lazily whenever they are queried), groups, a SCARA robot, a G-code system,
 * digital/analog I/O, counters and EtherCAT rings with slaves. Every status code is a value of
 * 002's ErrorCode enum. This header holds the shared types of core.c, axis.c, group.c, io.c,
 * gm.c and ecat.c.
 */
#ifndef MOTION_H
#define MOTION_H

#include <stdint.h>
#include <string.h>
#include <pthread.h>

/* status codes: the values of 002's ErrorCode */
#define E_OK             0x00000000u
#define E_PARAM          0x80000001u
#define E_CLOSED         0x80000002u
#define E_HANDLE         0x80000003u
#define E_NODEV          0x80000004u
#define E_AXES           0x80000007u
#define E_NOTSUPPORT     0x8000000Au
#define E_CFGFILE        0x80000010u
#define E_NOFILE         0x80000042u
#define E_STATE          0x80000050u
#define E_TIMEOUT        0x80000051u
#define E_FEATURE        0x80005002u
#define E_GMBUFFER       0x81000204u
#define E_GMSYNTAX       0x81000205u
#define E_NOSLAVE        0x83000001u

#define MAX_AX   8       /* axes per board, axes per group */
#define MAX_RING 2
#define MAX_SLV  8
#define MAX_GP   8
#define NCH      64      /* digital channels (DI = DO loopback), analog and counter channels */

enum { T_DEV = 1, T_AX, T_GP, T_RB, T_GM, T_PATH };

/* 002's AxisState, GroupState, RobotState and GALDALORState values */
enum { AX_DISABLE, AX_READY, AX_STOPPING, AX_ERROR_STOP, AX_HOMING, AX_PTP, AX_CONTI, AX_SYNC,
       AX_EXT_JOG, AX_EXT_MPG, AX_PAUSE, AX_BUSY, AX_WAIT_DI, AX_WAIT_PTP, AX_WAIT_VEL };
enum { GP_DISABLE, GP_READY, GP_STOPPING, GP_ERROR_STOP, GP_MOTION, GP_AX_MOTION, GP_PATH, GP_PAUSE };
enum { RB_DISABLE, RB_READY, RB_STOPPING, RB_ERROR_STOP, RB_MOTION, RB_AX_MOTION, RB_PATH, RB_PAUSE,
       RB_BUSY, RB_EXT_JOG, RB_EXT_MPG, RB_EXT_JOG_MOVING };
enum { GM_STOPPING, GM_UNREADY, GM_READY, GM_EXECUTING, GM_SINGLEPAUSE, GM_PAUSE, GM_ERROR };

/* axis event bits (EventType) */
#define EV_DONE    0x01u
#define EV_CMP     0x02u
#define EV_LATCH   0x04u
#define EV_ERR     0x08u
#define EV_VHSTART 0x10u
#define EV_VHEND   0x20u
#define EV_LTCBUF  0x40u

typedef struct { uint32_t ch, id, len; uint8_t data[128]; } prop_t;
typedef struct { prop_t *v; int n, cap; } props_t;

typedef struct obj { int tag; int open; props_t props; uint32_t last_err; } obj_t;

typedef struct {
	const char *name; uint32_t type, board;
	int axes, di, dout, ai, ao, cnt, rings;
} board_t;

/* one stretch of coordinated motion: a line, an arc in the plane of the first two
   coordinates (the others move linearly: a helix), a 3D arc about a normal, or a dwell */
enum { SEG_LINE, SEG_ARC, SEG_ARC3, SEG_DWELL };
typedef struct {
	int kind, n, row, cmd;
	double s[MAX_AX], e[MAX_AX], c[MAX_AX], nrm[3], sweep, dur, feed;
	int modal[5];
} seg_t;

struct runner;
typedef void (*xform_fn)(struct runner *r, const double *in, double *out);
/* a list of segments run one after the other from time t0; pauses freeze the elapsed time */
typedef struct runner {
	seg_t *seg; int n, cap;
	int nco;                 /* coordinates per segment */
	double t0, held;         /* start time; elapsed time while paused */
	int paused, active;
	double limit;            /* elapsed time at which the run pauses by itself (< 0: none) */
	void *owner;
	xform_fn xf;             /* coordinates -> axis positions (the robot's kinematics) */
} runner_t;

struct dev; struct group;
enum { M_IDLE, M_PTP, M_VEL, M_RUN, M_FOLLOW, M_TABLE };
enum { F_GEAR, F_GANTRY, F_CAM, F_TANGENT };

typedef struct { double *v; int n, cap; } dvec_t;

typedef struct axis {
	obj_t h; struct dev *dev; int idx;
	int servo, state, mode, err;
	double pos0, target, vel, t0, dur;   /* M_PTP: pos0 -> target in dur; M_VEL: pos0 + vel*t */
	double act_off, last, home;
	uint32_t pending;
	uint8_t dout;
	struct group *gp;                     /* the group the axis belongs to */
	runner_t *run; int k;                 /* M_RUN: coordinate k of that runner */
	int rstate;                           /* state while in M_RUN */
	/* following another axis or a group (gear, gantry, cam, tangent) */
	int fkind; struct axis *master; struct group *mgp; double num, den, m0, s0, moff, soff, mscale, sscale, phase, ph0;
	int cam;
	/* suspended start (SimStartSuspend*) */
	int sim; double sim_arg;
	/* compare and latch */
	dvec_t cmp; int cmp_i; uint32_t cmp_do; int cmp_hit;
	int latched; double ltc_cmd, ltc_act; dvec_t lbuf;
	/* PT/PVT tables: times (s) and positions */
	dvec_t pt_t, pt_p, tab_t, tab_p; int tab_rep;
	int erc, ext;
} axis_t;

typedef struct {
	uint16_t cmd, mode; double fh, fl, e[MAX_AX], c[MAX_AX]; uint32_t n;
} pent_t;
typedef struct { obj_t h; pent_t *v; int n, cap, done; } path_t;   /* done: entries already handed to a move */

/* a group of axes, or the card's SCARA robot (then the coordinates are X, Y, Z, U and the
   axes are the joints) */
typedef struct group {
	obj_t h; struct dev *dev; int id, n, state, robot;
	axis_t *ax[MAX_AX];
	runner_t run; path_t buf;
	double rate;
	struct group *next;
} group_t;

typedef struct {
	uint32_t valid; double value, cmp; dvec_t cmpt; int cmp_i; dvec_t lbuf; double ext;
} counter_t;

typedef struct { uint32_t period, axis, method, type, count; double t0; int running; int32_t data[4096]; int filled; } mdaq_t;

typedef struct {
	int id; const char *name; uint32_t vendor, product, rev, serial;
	int di, dout, ai, ao, axes; uint32_t modules[4]; int nmod;
	char fw[64];
	props_t sdo, reg;           /* keyed (index, subindex) and (address) */
} slave_t;

typedef struct { int started; int n; slave_t s[MAX_SLV]; uint32_t baud; } ring_t;

typedef struct {
	char Name[50]; uint32_t Port_Chan_Index, Offset, ByteLength, SlotID, Port_Chan_Index_Module, ModuleID;
	char ModuleName[16]; char Description[100];
} mapinfo_t;

typedef struct { double *m, *s; int n; uint32_t periodic; } cam_t;

typedef struct dev {
	obj_t h; const board_t *b; int opens;
	axis_t ax[MAX_AX];
	group_t rb;
	group_t *groups;
	struct gm *gms;
	uint32_t ax_mask[MAX_AX], gp_mask[3], gp_pending[3];
	uint8_t dout[NCH / 8];
	uint16_t ao[NCH];
	counter_t cnt[NCH];
	mdaq_t mdaq[4];
	ring_t ring[MAX_RING];
	mapinfo_t *map[7]; int nmap[7];
	double fw_t0; int fw_busy;
	cam_t cams[16];
} card_t;

/* core.c */
extern pthread_mutex_t g_lock;
void api_unlock(int *p);
#define API int _api __attribute__((cleanup(api_unlock))) = (pthread_mutex_lock(&g_lock), 0); (void)_api
double now_s(void);
void reg_add(obj_t *o);
void reg_del(obj_t *o);
obj_t *get_obj(void *h, int tag);
uint32_t fail(obj_t *o, uint32_t code);
int file_exists(const char *path);
void fix_path(char *out, const char *in, size_t n);
void props_set(props_t *p, uint32_t ch, uint32_t id, const void *v, uint32_t len);
prop_t *props_find(props_t *p, uint32_t ch, uint32_t id);
void props_free(props_t *p);
double prop_num(obj_t *o, uint32_t id);
void dv_push(dvec_t *v, double x);
void copy_text(char *dst, uint32_t cap, const char *src);
extern card_t g_dev[];
extern int g_ndev;

/* axis.c */
void ax_update(axis_t *a);
double ax_pos_at(axis_t *a, double t);
double ax_cmdpos(axis_t *a);
void ax_set_pos(axis_t *a, double p);
void ax_start_ptp(axis_t *a, double target, double vel, int state);
void ax_done(axis_t *a);
void dev_update(card_t *d);

/* io.c */
void mdaq_sample(axis_t *a);

/* group.c */
void run_clear(runner_t *r);
seg_t *run_add(runner_t *r);
void run_start(runner_t *r, double limit);
int run_eval(runner_t *r, double t, double *out, int *segi);
double run_total(runner_t *r);
void run_pause(runner_t *r);
void run_resume(runner_t *r, double limit);
int run_check_limit(runner_t *r);
void seg_finish(seg_t *g, double vel);
void seg_arc(seg_t *g, const double *c, int ccw);
void seg_arc3p(seg_t *g, const double *mid, int ccw);
double run_coord(runner_t *r, int k);
void gp_update(group_t *g);
void rb_init(group_t *r, struct dev *d);

/* gm.c */
void gm_close_all(card_t *d);
void gm_update_all(card_t *d);

#endif
