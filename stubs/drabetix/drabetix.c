/*
 * Stand-in for drabetix.dll, the EtherCAT master library that EtherCATClassLibrary imports
 * through its drabetix class. Written from the callers: the functions they call, with the x64
 * layouts of their structures (UTF-16 strings, 4-byte BOOL, natural alignment).
 *
 * Simulated hardware: NIC 0 is an EtherCAT network with three slaves in a line, NIC 1 is an
 * adapter with nothing attached.
 *   position 0  vendor 0x13FE  8DI/8DO slave (CoE, FoE); its input byte is wired to its output byte
 *   position 1  vendor 0x13FE  modular coupler (profile 5001, CoE, FoE) with ten I/O modules,
 *               listed in 0xF010; 0x217F:01 selects the module whose settings 0x2180+ch:1..21 hold
 *   position 2  vendor 0x0AAA  two-channel analog input slave (CoE)
 * Each slave has an AL state machine (the registered callback hears every change), an object
 * dictionary with SDO information, a 2048-byte SII image holding its identity and alias, 64 KB of
 * ESC memory, and keeps the last firmware written by FoE (readable with aec_GetFoE).
 * aec_StartOpMode maps the process image from the PDO settings it is given (outputs first, then
 * inputs), brings the slaves to OP and starts a cyclic thread that counts frames, refreshes the
 * inputs (wired ones follow their outputs, the others count 100 ms ticks) and reports the transfer
 * status twice a second.
 * aecsim_SetLink is no library function: it pulls or plugs the cable in front of a slave, so tests
 * can cause the topology callbacks.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <pthread.h>
#include <time.h>
#include <unistd.h>

#define ERR(x) (0x30300000u + (x))
#define E_GENERAL ERR(0x01)
#define E_SLAVE_NOT_FOUND ERR(0x02)
#define E_SDO_UPLOAD_FAILED ERR(0x06)
#define E_SDO_DOWNLOAD_FAILED ERR(0x07)
#define E_PARAMETER_INVALID ERR(0x0e)
#define E_SDO_NOT_FOUND ERR(0x10)
#define E_PDO_ENTRY_NOT_FOUND ERR(0x11)
#define E_SDO_ENTRY_NOT_FOUND ERR(0x12)
#define E_SLAVE_CONFIG_NOT_FOUND ERR(0x15)
#define E_NOT_READY ERR(0x17)
#define E_MASTER_IN_USE ERR(0x1a)
#define E_NOT_SUPPORT ERR(0x1b)
#define E_NICINDEX_EXCEED ERR(0x1c)
#define E_MASTER_HAS_STARTED ERR(0x1e)
#define E_LENGTH_INVALID ERR(0x1f)
#define E_WRONG_SLAVE_STATE ERR(0x20)
#define E_VALUE_OUT_OF_RANGE ERR(0x21)
#define E_ALREADY_INITIALIZED ERR(0x22)
#define E_NOT_INITIALIZED ERR(0x23)
#define E_FOE_UPLOAD_FAILED ERR(0x26)
#define E_FOE_DOWNLOAD_FAILED ERR(0x27)

#define ST_INIT 1
#define ST_PREOP 2
#define ST_BOOT 3
#define ST_SAFEOP 4
#define ST_OP 8

#define MBOX_COE 0x04
#define MBOX_FOE 0x08

typedef uint16_t wch;   /* one UTF-16 code unit */

/* ---- structures shared with the managed side (drabetix.cs) ---- */
typedef struct { wch Name[256]; wch Description[128]; uint8_t MacAddr[6]; wch IP[16]; } aec_nic_info_t;
typedef struct { int32_t desc; uint8_t link_up, loop_closed, signal_detected; uint32_t receive_time; uint16_t next_slave; uint32_t delay_to_next_dc; } aec_port_t;
typedef struct {
    uint16_t position, slave_alias; uint32_t vendor_id, product_code, revision_number, serial_number;
    uint16_t alias, boot_rx_mailbox_offset, boot_rx_mailbox_size, boot_tx_mailbox_offset, boot_tx_mailbox_size;
    uint16_t std_rx_mailbox_offset, std_rx_mailbox_size, std_tx_mailbox_offset, std_tx_mailbox_size, mailbox_protocols;
    uint8_t has_general_category; uint8_t coe_details[6]; uint8_t general_flags[2]; int16_t current_on_ebus;
    aec_port_t ports[4];
    uint8_t fmmu_bit, dc_supported; int32_t dc_range; uint8_t has_dc_system_time; uint32_t transmission_delay;
    uint8_t al_state, error_flag, sync_count; uint16_t sdo_count; uint32_t sii_nwords;
    wch group[64], image[64], order[64], name[64];
} aec_slave_t;
typedef struct { uint16_t index; uint8_t subindex, bit_length; } aec_PDO_Entry_List_t;
typedef struct { uint16_t index; uint32_t pdoType, n_entries; aec_PDO_Entry_List_t entrylist[256]; } aec_PDO_List_t;
typedef struct { uint8_t index, dir, watchdog_mode; uint32_t n_pdos; aec_PDO_List_t pdolist[50]; } aec_Sync_List_t;
typedef struct { uint16_t slave_position, slave_alias; uint32_t slave_vendorID, slave_productCode, n_syncs; aec_Sync_List_t synclist[8]; } aec_pdo_Setting_t;
typedef struct { uint16_t slave_alias, slave_position, index; uint8_t subindex; uint32_t offset; uint8_t bit_length; uint32_t pdoType; } aec_PDOMapping_List_t;
typedef struct { uint16_t Index; uint8_t SubIndex; uint32_t DataLen; uint8_t *pValue; } aec_pdo_data_t;
typedef struct { uint16_t slave_position, slave_alias, address; uint32_t size; uint8_t *data; } aec_reg_t;
typedef struct { uint16_t slave_position, slave_alias, sdo_position, sdo_index; uint8_t max_subindex; wch name[64]; } aec_sdo_t;
typedef struct { uint16_t slave_position, slave_alias; int32_t sdo_spec; uint8_t sdo_entry_subindex; uint16_t data_type, bit_length; uint8_t read_access[3], write_access[3]; wch description[64]; } aec_sdo_entry_t;
typedef struct { uint16_t slave_position, slave_alias; uint8_t sii_words[2048]; } aec_sii_t;
typedef struct { uint16_t slave_position, slave_alias; uint32_t buffer_size; uint8_t *buffer; uint32_t password; wch file_name[64]; uint32_t data_size, result, AbortCode; } aec_foe_t;
typedef struct { uint16_t slave_position, slave_alias; uint32_t sync_index; uint16_t physical_start_address, default_size; uint8_t control_register, enable, pdo_count; } aec_sync_t;
typedef struct { uint16_t slave_position, slave_alias; uint32_t sync_index, pdo_pos; uint16_t index; uint8_t entry_count; wch name[64]; } aec_pdo_t;
typedef struct { uint16_t slave_position, slave_alias; uint32_t sync_index, pdo_pos, entry_pos; uint16_t index; uint8_t subindex, bit_length; wch name[64]; } aec_pdo_entry_t;

_Static_assert(sizeof(aec_nic_info_t) == 806, "nic_info");
_Static_assert(sizeof(aec_slave_t) == 672, "slave");
_Static_assert(sizeof(aec_pdo_Setting_t) == 414480, "pdo setting");
_Static_assert(sizeof(aec_PDOMapping_List_t) == 20, "mapping");
_Static_assert(sizeof(aec_pdo_data_t) == 16, "pdo data");
_Static_assert(sizeof(aec_reg_t) == 24, "reg");
_Static_assert(sizeof(aec_sdo_t) == 138, "sdo");
_Static_assert(sizeof(aec_sdo_entry_t) == 148, "sdo entry");
_Static_assert(sizeof(aec_foe_t) == 160, "foe");
_Static_assert(sizeof(aec_sync_t) == 16, "sync");
_Static_assert(sizeof(aec_pdo_t) == 144, "pdo");
_Static_assert(sizeof(aec_pdo_entry_t) == 148, "pdo entry");

typedef void (*cb_devstate_t)(uint32_t, uint16_t, uint16_t, uint8_t, void *);
typedef void (*cb_transfer_t)(uint32_t, uint64_t, uint64_t, int32_t, uint32_t, uint32_t, uint32_t, void *);
typedef void (*cb_emergency_t)(uint32_t, uint16_t, uint16_t, uint16_t, uint8_t, uint8_t, uint32_t, void *);
typedef void (*cb_topo_t)(uint32_t, uint16_t, int32_t, void *);

/* ---- the simulated slaves ---- */
enum { T_BOOL = 1, T_INT8, T_INT16, T_INT32, T_UINT8, T_UINT16, T_UINT32, T_REAL32, T_STRING };
enum { RO = 0, RW = 1 };
/* One object entry; an object's name is the name of its sub 0 row. */
typedef struct { uint16_t index; uint8_t sub, type; uint16_t bits; uint8_t rw; const char *name, *init; } od_def;
typedef struct { uint16_t in_index; uint8_t in_sub; uint16_t out_index; uint8_t out_sub; } wire_def;
typedef struct {
    uint32_t vendor, product, revision, serial;
    uint16_t mailbox;
    const char *order, *name, *group;
    uint16_t sm_start[4], sm_size[4]; uint8_t sm_ctrl[4];
    const od_def *od;
    const wire_def *wires;
    const uint8_t (*cfg_defaults)[4];    /* module, channel, sub, value; ends with module 0xFF */
} slave_def;

#define IDENTITY(v, p, r, s) \
    {0x1018, 0, T_UINT8, 8, RO, "Identity", "4"}, {0x1018, 1, T_UINT32, 32, RO, "Vendor ID", v}, \
    {0x1018, 2, T_UINT32, 32, RO, "Product code", p}, {0x1018, 3, T_UINT32, 32, RO, "Revision", r}, \
    {0x1018, 4, T_UINT32, 32, RO, "Serial number", s}

static const od_def od_dio[] = {
    {0x1000, 0, T_UINT32, 32, RO, "Device type", "0x00000191"},
    {0x1008, 0, T_STRING, 88, RO, "Device name", "Sim 8DI/8DO"},
    {0x1009, 0, T_STRING, 24, RO, "Hardware version", "1.0"},
    {0x100A, 0, T_STRING, 72, RO, "Software version", "V01.00.00"},
    IDENTITY("0x13FE", "0x00051001", "0x00010000", "1001"),
    {0x1600, 0, T_UINT8, 8, RO, "RxPDO mapping", "1"}, {0x1600, 1, T_UINT32, 32, RO, "Output byte", "0x70000108"},
    {0x1A00, 0, T_UINT8, 8, RO, "TxPDO mapping", "2"}, {0x1A00, 1, T_UINT32, 32, RO, "Input byte", "0x60000108"},
    {0x1A00, 2, T_UINT32, 32, RO, "Counter", "0x60000210"},
    {0x1C12, 0, T_UINT8, 8, RO, "RxPDO assign", "1"}, {0x1C12, 1, T_UINT16, 16, RO, "Subindex 001", "0x1600"},
    {0x1C13, 0, T_UINT8, 8, RO, "TxPDO assign", "1"}, {0x1C13, 1, T_UINT16, 16, RO, "Subindex 001", "0x1A00"},
    {0x6000, 0, T_UINT8, 8, RO, "Inputs", "2"}, {0x6000, 1, T_UINT8, 8, RO, "Input byte", "0"},
    {0x6000, 2, T_UINT16, 16, RO, "Counter", "0"},
    {0x7000, 0, T_UINT8, 8, RO, "Outputs", "1"}, {0x7000, 1, T_UINT8, 8, RW, "Output byte", "0"},
    {0x8000, 0, T_UINT8, 8, RO, "Settings", "1"}, {0x8000, 1, T_UINT16, 16, RW, "Input filter", "10"},
    {0}
};
static const wire_def wires_dio[] = { {0x6000, 1, 0x7000, 1}, {0} };

static const od_def od_mdp[] = {
    {0x1000, 0, T_UINT32, 32, RO, "Device type", "0x00001389"},
    {0x1008, 0, T_STRING, 152, RO, "Device name", "Sim modular coupler"},
    {0x1009, 0, T_STRING, 24, RO, "Hardware version", "1.0"},
    {0x100A, 0, T_STRING, 72, RO, "Software version", "V02.01.00"},
    IDENTITY("0x13FE", "0x00051002", "0x00010000", "1002"),
    {0x217F, 0, T_UINT8, 8, RO, "Module select", "1"}, {0x217F, 1, T_UINT8, 8, RW, "Module index", "0"},
    {0xF000, 0, T_UINT8, 8, RO, "Modular device profile", "2"},
    {0xF000, 1, T_UINT16, 16, RO, "Index distance", "0x10"}, {0xF000, 2, T_UINT16, 16, RO, "Maximum number of modules", "10"},
    {0xF010, 0, T_UINT8, 8, RO, "Module list", "10"},
    {0xF010, 1, T_UINT32, 32, RO, "Subindex 001", "105"}, {0xF010, 2, T_UINT32, 32, RO, "Subindex 002", "18"},
    {0xF010, 3, T_UINT32, 32, RO, "Subindex 003", "87"}, {0xF010, 4, T_UINT32, 32, RO, "Subindex 004", "17"},
    {0xF010, 5, T_UINT32, 32, RO, "Subindex 005", "83"}, {0xF010, 6, T_UINT32, 32, RO, "Subindex 006", "4"},
    {0xF010, 7, T_UINT32, 32, RO, "Subindex 007", "23"}, {0xF010, 8, T_UINT32, 32, RO, "Subindex 008", "24"},
    {0xF010, 9, T_UINT32, 32, RO, "Subindex 009", "25"}, {0xF010, 10, T_UINT32, 32, RO, "Subindex 010", "26"},
    {0}
};
/* DO16 (slot 2) is wired to DI16 (slot 4), DO32 (slot 3) to DI32 (slot 5), AO (slot 8) to AI 1-4 (slot 6). */
static const wire_def wires_mdp[] = {
    {0x6030, 1, 0x7010, 1}, {0x6030, 2, 0x7010, 2},
    {0x6040, 1, 0x7020, 1}, {0x6040, 2, 0x7020, 2}, {0x6040, 3, 0x7020, 3}, {0x6040, 4, 0x7020, 4},
    {0x6050, 1, 0x7070, 1}, {0x6050, 2, 0x7070, 2}, {0x6050, 3, 0x7070, 3}, {0x6050, 4, 0x7070, 4},
    {0}
};

/* The analog input modules (slots 6 and 7) come with all channels enabled (0x2180:03) and set to
 * +/-10 V (range code 8 in 0x2180+ch:04). */
static const uint8_t cfg_mdp[][4] = {
    {5, 0, 3, 0xFF}, {5, 0, 4, 8},
    {6, 0, 3, 0xFF}, {6, 0, 4, 8}, {6, 1, 4, 8}, {6, 2, 4, 8}, {6, 3, 4, 8}, {6, 4, 4, 8}, {6, 5, 4, 8},
    {6, 6, 4, 8}, {6, 7, 4, 8},
    {0xFF}
};

static const od_def od_ai[] = {
    {0x1000, 0, T_UINT32, 32, RO, "Device type", "0x00000191"},
    {0x1008, 0, T_STRING, 56, RO, "Device name", "Sim 2AI"},
    {0x1009, 0, T_STRING, 24, RO, "Hardware version", "1.0"},
    {0x100A, 0, T_STRING, 72, RO, "Software version", "V00.09.00"},
    IDENTITY("0x0AAA", "0x00000201", "0x00000001", "2001"),
    {0x1A00, 0, T_UINT8, 8, RO, "TxPDO mapping", "2"}, {0x1A00, 1, T_UINT32, 32, RO, "AI 1", "0x60000110"},
    {0x1A00, 2, T_UINT32, 32, RO, "AI 2", "0x60000210"},
    {0x1C12, 0, T_UINT8, 8, RO, "RxPDO assign", "0"},
    {0x1C13, 0, T_UINT8, 8, RO, "TxPDO assign", "1"}, {0x1C13, 1, T_UINT16, 16, RO, "Subindex 001", "0x1A00"},
    {0x6000, 0, T_UINT8, 8, RO, "Analog inputs", "2"}, {0x6000, 1, T_INT16, 16, RO, "AI 1", "0"},
    {0x6000, 2, T_INT16, 16, RO, "AI 2", "0"},
    {0x8000, 0, T_UINT8, 8, RO, "AI settings", "2"}, {0x8000, 1, T_UINT16, 16, RW, "Filter", "5"},
    {0x8000, 2, T_INT16, 16, RW, "Offset", "0"},
    {0}
};

static const slave_def slave_defs[] = {
    {0x13FE, 0x00051001, 0x00010000, 1001, MBOX_COE | MBOX_FOE, "SIM-8DIO", "Sim 8DI/8DO", "SimIO",
     {0x1000, 0x1080, 0x1100, 0x1180}, {128, 128, 1, 3}, {0x26, 0x22, 0x64, 0x20}, od_dio, wires_dio, NULL},
    {0x13FE, 0x00051002, 0x00010000, 1002, MBOX_COE | MBOX_FOE, "SIM-MDP", "Sim modular coupler", "SimIO",
     {0x1000, 0x1080, 0x1100, 0x1180}, {128, 128, 24, 50}, {0x26, 0x22, 0x64, 0x20}, od_mdp, wires_mdp, cfg_mdp},
    {0x00000AAA, 0x00000201, 0x00000001, 2001, MBOX_COE, "SIM-2AI", "Sim 2AI", "SimAnalog",
     {0x1000, 0x1080, 0x1100, 0x1180}, {128, 128, 0, 4}, {0x26, 0x22, 0x64, 0x20}, od_ai, NULL, NULL},
};
#define NSLAVES_WIRED 3

typedef struct { const od_def *def; uint8_t data[64]; } od_val;
typedef struct {
    const slave_def *def;
    uint8_t state;
    uint8_t sii[2048];
    uint8_t regs[0x10000];
    od_val od[64]; int nod;
    uint8_t cfg[32][32][22][8];          /* module settings: module, channel, sub, bytes */
    uint8_t *fw; uint32_t fw_size, fw_password; wch fw_name[64];
} slave_t;

typedef struct { uint16_t pos, index; uint8_t sub, bits; uint32_t bitoff; int rx; } map_entry;

#define NNIC 2
typedef struct {
    int nwired;                      /* slaves on the cable */
    int cut;                         /* slaves reachable: those in front of a pulled cable */
    int open, running, nslaves;
    slave_t slaves[NSLAVES_WIRED];
    map_entry map[512]; int nmap;
    uint8_t image[8192];
    float cycle_ms;
    uint64_t tx, rx, tx_mark; uint64_t start_ms, mark_ms;
    cb_devstate_t cb_state; void *arg_state;
    cb_transfer_t cb_transfer; void *arg_transfer;
    cb_emergency_t cb_emergency; void *arg_emergency;
    cb_topo_t cb_topo; void *arg_topo;
    pthread_t thread;
    struct { uint16_t pos; uint8_t state; } events[64]; int nevents;
} nic_t;

static nic_t nics[NNIC];
static int initialised;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static uint64_t now_ms(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (uint64_t)ts.tv_sec * 1000 + ts.tv_nsec / 1000000;
}

static void to_wch(wch *dst, const char *src, int n)
{
    int i;
    for (i = 0; i < n - 1 && src[i]; i++)
        dst[i] = (uint8_t)src[i];
    dst[i] = 0;
}

static uint32_t rd32(const uint8_t *p) { return p[0] | p[1] << 8 | p[2] << 16 | (uint32_t)p[3] << 24; }
static void wr16(uint8_t *p, uint16_t v) { p[0] = v; p[1] = v >> 8; }
static void wr32(uint8_t *p, uint32_t v) { wr16(p, v); wr16(p + 2, v >> 16); }

/* SII: identity and alias live in the EEPROM image; word 7 holds the CRC of words 0-6. */
static void sii_crc(uint8_t *sii)
{
    uint8_t crc = 0xFF;
    for (int i = 0; i < 14; i++) {
        crc ^= sii[i];
        for (int b = 0; b < 8; b++)
            crc = (crc & 0x80) ? (uint8_t)(crc << 1 ^ 0x07) : (uint8_t)(crc << 1);
    }
    sii[14] = crc;
    sii[15] = 0;
}

static uint16_t slave_alias(slave_t *s) { return s->sii[8] | s->sii[9] << 8; }

static void slave_power_up(slave_t *s, const slave_def *def, int pos)
{
    memset(s, 0, sizeof(*s));
    s->def = def;
    wr32(s->sii + 16, def->vendor);
    wr32(s->sii + 20, def->product);
    wr32(s->sii + 24, def->revision);
    wr32(s->sii + 28, def->serial);
    wr16(s->sii + 8, pos + 1);                   /* configured station alias */
    wr16(s->sii + 0x30, def->sm_start[0]); wr16(s->sii + 0x32, def->sm_size[0]);
    wr16(s->sii + 0x34, def->sm_start[1]); wr16(s->sii + 0x36, def->sm_size[1]);
    wr16(s->sii + 0x38, def->mailbox);
    wr16(s->sii + 0x7C, 15);                     /* EEPROM size: 2048 bytes */
    wr16(s->sii + 0x7E, 1);
    wr16(s->sii + 0x80, 0xFFFF);                 /* end of categories */
    sii_crc(s->sii);
    s->regs[0] = 0x11;
    s->regs[4] = 8;
    s->regs[5] = 8;
    wr16(s->regs + 0x10, 0x1001 + pos);
    wr16(s->regs + 0x12, slave_alias(s));
    for (int i = 0; i < 4; i++) {
        wr16(s->regs + 0x800 + 8 * i, def->sm_start[i]);
        wr16(s->regs + 0x802 + 8 * i, def->sm_size[i]);
        s->regs[0x804 + 8 * i] = def->sm_ctrl[i];
    }
    for (const uint8_t (*c)[4] = def->cfg_defaults; c && (*c)[0] != 0xFF; c++)
        s->cfg[(*c)[0]][(*c)[1]][(*c)[2]][0] = (*c)[3];
    s->state = ST_INIT;
    s->regs[0x120] = s->regs[0x130] = ST_INIT;
    for (const od_def *d = def->od; d->index; d++) {
        od_val *v = &s->od[s->nod++];
        v->def = d;
        if (d->type == T_STRING)
            strncpy((char *)v->data, d->init, sizeof(v->data) - 1);
        else {
            unsigned long long x = strtoull(d->init, NULL, 0);
            for (int b = 0; b < (d->bits + 7) / 8; b++)
                v->data[b] = x >> (8 * b);
        }
    }
}

static void power_up(void)
{
    for (int n = 0; n < NNIC; n++) {
        memset(&nics[n], 0, sizeof(nics[n]));
        nics[n].nwired = n == 0 ? NSLAVES_WIRED : 0;
        nics[n].cut = nics[n].nwired;
        nics[n].cycle_ms = 1.0f;
        for (int i = 0; i < nics[n].nwired; i++)
            slave_power_up(&nics[n].slaves[i], &slave_defs[i], i);
    }
}

/* ---- state machine ---- */
static void enter_state(nic_t *n, int pos, uint8_t st)
{
    slave_t *s = &n->slaves[pos];
    if (s->state == st)
        return;
    s->state = st;
    s->regs[0x120] = s->regs[0x130] = st;
    if (n->nevents < 64) {
        n->events[n->nevents].pos = pos;
        n->events[n->nevents].state = st;
        n->nevents++;
    }
}

static int rank(uint8_t st) { return st == ST_INIT ? 1 : st == ST_PREOP ? 2 : st == ST_SAFEOP ? 3 : st == ST_OP ? 4 : 0; }

/* Steps the slave through the states on the way to target, as a master does. */
static uint32_t request_state(nic_t *n, int pos, uint8_t target)
{
    slave_t *s = &n->slaves[pos];
    static const uint8_t up[] = {ST_INIT, ST_PREOP, ST_SAFEOP, ST_OP};
    if (target != ST_INIT && target != ST_PREOP && target != ST_BOOT && target != ST_SAFEOP && target != ST_OP)
        return E_PARAMETER_INVALID;
    if ((target == ST_SAFEOP || target == ST_OP) && !n->running)
        return E_WRONG_SLAVE_STATE;      /* no process data without the cyclic exchange */
    if (target == ST_BOOT && !(s->def->mailbox & MBOX_FOE))
        return E_WRONG_SLAVE_STATE;
    if (s->state == ST_BOOT && target != ST_BOOT)
        enter_state(n, pos, ST_INIT);
    if (target == ST_BOOT) {
        enter_state(n, pos, ST_INIT);
        enter_state(n, pos, ST_BOOT);
    } else if (rank(target) <= rank(s->state))
        enter_state(n, pos, target);
    else
        for (int i = rank(s->state); i < rank(target); i++)
            enter_state(n, pos, up[i]);
    return 0;
}

/* Hands the queued state changes to the registered callback, outside the lock. */
static void flush_events(uint32_t nic)
{
    nic_t *n = &nics[nic];
    pthread_mutex_lock(&lock);
    int count = n->nevents;
    uint16_t pos[64]; uint8_t st[64];
    for (int i = 0; i < count; i++) {
        pos[i] = n->events[i].pos;
        st[i] = n->events[i].state;
    }
    n->nevents = 0;
    cb_devstate_t cb = n->cb_state; void *arg = n->arg_state;
    pthread_mutex_unlock(&lock);
    for (int i = 0; cb && i < count; i++)
        cb(nic, 0, pos[i], st[i], arg);
}

/* ---- process image ---- */
static uint64_t img_get(nic_t *n, uint32_t bitoff, int bits)
{
    uint64_t v = 0;
    for (int i = 0; i < bits && i < 64; i++)
        if (n->image[(bitoff + i) / 8] >> ((bitoff + i) % 8) & 1)
            v |= 1ULL << i;
    return v;
}

static void img_set(nic_t *n, uint32_t bitoff, int bits, uint64_t v)
{
    for (int i = 0; i < bits && i < 64; i++) {
        uint8_t *b = &n->image[(bitoff + i) / 8];
        if (v >> i & 1)
            *b |= 1 << ((bitoff + i) % 8);
        else
            *b &= ~(1 << ((bitoff + i) % 8));
    }
}

static map_entry *map_find(nic_t *n, int pos, uint16_t index, uint8_t sub)
{
    for (int i = 0; i < n->nmap; i++)
        if (n->map[i].pos == pos && n->map[i].index == index && n->map[i].sub == sub)
            return &n->map[i];
    return NULL;
}

/* One cycle's input refresh: wired inputs follow their outputs, the others count 100 ms ticks. */
static void refresh_inputs(nic_t *n)
{
    uint64_t ticks = (now_ms() - n->start_ms) / 100;
    for (int i = 0; i < n->nmap; i++) {
        map_entry *m = &n->map[i];
        if (m->rx || n->slaves[m->pos].state != ST_OP)
            continue;
        const wire_def *w = n->slaves[m->pos].def->wires;
        map_entry *src = NULL;
        for (; w && w->in_index; w++)
            if (w->in_index == m->index && w->in_sub == m->sub)
                src = map_find(n, m->pos, w->out_index, w->out_sub);
        if (src)
            img_set(n, m->bitoff, m->bits, img_get(n, src->bitoff, src->bits));
        else
            img_set(n, m->bitoff, m->bits, m->bits == 16 ? ticks * 256 : ticks);
    }
}

static void *cyclic(void *arg)
{
    uint32_t nic = (uint32_t)(uintptr_t)arg;
    nic_t *n = &nics[nic];
    for (;;) {
        pthread_mutex_lock(&lock);
        float ms = n->cycle_ms;
        pthread_mutex_unlock(&lock);
        usleep((useconds_t)(ms * 1000));
        pthread_mutex_lock(&lock);
        if (!n->running) {
            pthread_mutex_unlock(&lock);
            break;
        }
        n->tx++;
        n->rx++;
        refresh_inputs(n);
        uint64_t t = now_ms();
        int report = t - n->mark_ms >= 500;
        uint64_t tx = n->tx, rx = n->rx;
        int32_t rate = 0;
        if (report) {
            rate = (int32_t)((n->tx - n->tx_mark) * 1000 * 1000 / (t - n->mark_ms));
            n->tx_mark = n->tx;
            n->mark_ms = t;
        }
        cb_transfer_t cb = n->cb_transfer; void *cbarg = n->arg_transfer;
        pthread_mutex_unlock(&lock);
        if (report && cb)
            cb(nic, tx, rx, rate, 0, 0, 0, cbarg);
    }
    return NULL;
}

/* ---- lookups ---- */
static nic_t *nic_get(uint32_t nic, uint32_t *err)
{
    if (nic >= NNIC) {
        *err = E_NICINDEX_EXCEED;
        return NULL;
    }
    if (!nics[nic].open) {
        *err = E_NOT_READY;
        return NULL;
    }
    return &nics[nic];
}

/* Alias 0 addresses by position, any other alias finds the slave that holds it. */
static slave_t *slave_get(nic_t *n, uint16_t alias, uint16_t pos, int *index)
{
    int limit = n->nslaves < n->cut ? n->nslaves : n->cut;
    for (int i = 0; i < limit; i++)
        if (alias ? slave_alias(&n->slaves[i]) == alias : i == pos) {
            if (index)
                *index = i;
            return &n->slaves[i];
        }
    return NULL;
}

#define NIC_OR_FAIL(nic) uint32_t err_ = 0; nic_t *n = nic_get(nic, &err_); if (!n) return err_
#define SLAVE_OR_FAIL(alias, pos) int at = 0; slave_t *s; pthread_mutex_lock(&lock); \
    if (!(s = slave_get(n, alias, pos, &at))) { pthread_mutex_unlock(&lock); return E_SLAVE_NOT_FOUND; }

static od_val *od_find(slave_t *s, uint16_t index, uint8_t sub)
{
    for (int i = 0; i < s->nod; i++)
        if (s->od[i].def->index == index && s->od[i].def->sub == sub)
            return &s->od[i];
    return NULL;
}

/* The objects of the dictionary in order: the position of each sub 0 row. */
static od_val *od_object(slave_t *s, int position)
{
    for (int i = 0; i < s->nod; i++)
        if (s->od[i].def->sub == 0 && position-- == 0)
            return &s->od[i];
    return NULL;
}

static int od_objects(slave_t *s)
{
    int count = 0;
    for (int i = 0; i < s->nod; i++)
        count += s->od[i].def->sub == 0;
    return count;
}

/* Module settings 0x2180+channel of the module chosen in 0x217F:01. */
static uint8_t *cfg_find(slave_t *s, uint32_t index, uint32_t sub)
{
    od_val *sel = od_find(s, 0x217F, 1);
    if (!sel || index < 0x2180 || index >= 0x2180 + 32 || sub < 1 || sub > 21)
        return NULL;
    return s->cfg[sel->data[0] % 32][index - 0x2180][sub];
}

/* ---- system ---- */
uint32_t aec_InitResource(void)
{
    pthread_mutex_lock(&lock);
    int again = initialised;
    if (!again) {
        power_up();
        initialised = 1;
    }
    pthread_mutex_unlock(&lock);
    return again ? E_ALREADY_INITIALIZED : 0;
}

uint32_t aec_GetNumberOfNIC(uint32_t *count)
{
    if (!initialised)
        return E_NOT_INITIALIZED;
    *count = NNIC;
    return 0;
}

uint32_t aec_GetNICInfoByIndex(uint32_t nic, aec_nic_info_t *info)
{
    if (!initialised)
        return E_NOT_INITIALIZED;
    if (nic >= NNIC)
        return E_NICINDEX_EXCEED;
    memset(info, 0, sizeof(*info));
    to_wch(info->Name, nic == 0 ? "sim0" : "sim1", 256);
    to_wch(info->Description, nic == 0 ? "Simulated EtherCAT adapter" : "Simulated office adapter", 128);
    uint8_t mac[6] = {0x02, 0x00, 0x00, 0x00, 0x00, (uint8_t)(nic + 1)};
    memcpy(info->MacAddr, mac, 6);
    to_wch(info->IP, "0.0.0.0", 16);
    return 0;
}

/* Scans the cable: the slaves found come up in PREOP, as the master brings them there. */
static uint32_t scan(uint32_t nic)
{
    nic_t *n = &nics[nic];
    n->nslaves = n->cut;
    if (n->nslaves == 0)
        return E_SLAVE_NOT_FOUND;
    for (int i = 0; i < n->nslaves; i++)
        request_state(n, i, ST_PREOP);
    return 0;
}

uint32_t aec_OpenDevice(uint32_t nic, uintptr_t handle, int32_t firstScan)
{
    (void)handle; (void)firstScan;
    if (!initialised)
        return E_NOT_INITIALIZED;
    if (nic >= NNIC)
        return E_NICINDEX_EXCEED;
    pthread_mutex_lock(&lock);
    nic_t *n = &nics[nic];
    uint32_t ret = n->open ? E_MASTER_IN_USE : scan(nic);
    if (ret == 0)
        n->open = 1;
    pthread_mutex_unlock(&lock);
    flush_events(nic);
    return ret;
}

static void stop(uint32_t nic)
{
    nic_t *n = &nics[nic];
    pthread_mutex_lock(&lock);
    int was = n->running;
    n->running = 0;
    pthread_mutex_unlock(&lock);
    if (was)
        pthread_join(n->thread, NULL);
    pthread_mutex_lock(&lock);
    for (int i = 0; i < n->nslaves && i < n->cut; i++)
        if (n->slaves[i].state == ST_SAFEOP || n->slaves[i].state == ST_OP)
            request_state(n, i, ST_PREOP);
    pthread_mutex_unlock(&lock);
}

uint32_t aec_CloseDevice(uint32_t nic)
{
    NIC_OR_FAIL(nic);
    stop(nic);
    pthread_mutex_lock(&lock);
    for (int i = 0; i < n->nslaves && i < n->cut; i++)
        request_state(n, i, ST_INIT);
    n->open = 0;
    n->nmap = 0;
    pthread_mutex_unlock(&lock);
    flush_events(nic);
    return 0;
}

uint32_t aec_RescanDevice(uint32_t nic)
{
    NIC_OR_FAIL(nic);
    stop(nic);
    pthread_mutex_lock(&lock);
    n->nmap = 0;
    uint32_t ret = scan(nic);
    pthread_mutex_unlock(&lock);
    flush_events(nic);
    return ret;
}

uint32_t aec_GetSlaveNumber(uint32_t nic, uint32_t *count)
{
    NIC_OR_FAIL(nic);
    *count = n->nslaves < n->cut ? n->nslaves : n->cut;
    return 0;
}

/* ---- callbacks ---- */
#define REG(fn, type, field, argfield) \
    uint32_t fn(uint32_t nic, type cb, void *arg) \
    { if (nic >= NNIC) return E_NICINDEX_EXCEED; pthread_mutex_lock(&lock); \
      nics[nic].field = cb; nics[nic].argfield = arg; pthread_mutex_unlock(&lock); return 0; }
REG(aec_RegCallBackDevState, cb_devstate_t, cb_state, arg_state)
REG(aec_RegCallBackTransferStatus, cb_transfer_t, cb_transfer, arg_transfer)
REG(aec_RegCallBackEmergency, cb_emergency_t, cb_emergency, arg_emergency)
REG(aec_RegCallBackTopoChange, cb_topo_t, cb_topo, arg_topo)
uint32_t aec_UnRegCallBackDevState(uint32_t nic) { return aec_RegCallBackDevState(nic, NULL, NULL); }
uint32_t aec_UnRegCallBackTransferStatus(uint32_t nic) { return aec_RegCallBackTransferStatus(nic, NULL, NULL); }
uint32_t aec_UnRegCallBackEmergency(uint32_t nic) { return aec_RegCallBackEmergency(nic, NULL, NULL); }
uint32_t aec_UnRegCallBackTopoChange(uint32_t nic) { return aec_RegCallBackTopoChange(nic, NULL, NULL); }

uint32_t aec_ResetTransferStatus(uint32_t nic)
{
    NIC_OR_FAIL(nic);
    pthread_mutex_lock(&lock);
    n->tx = n->rx = n->tx_mark = 0;
    pthread_mutex_unlock(&lock);
    return 0;
}

/* Not a library function: pulls (up = 0) or plugs the cable in front of the slave at position. */
uint32_t aecsim_SetLink(uint32_t nic, uint16_t pos, int32_t up)
{
    if (nic >= NNIC || pos >= nics[nic].nwired)
        return E_PARAMETER_INVALID;
    pthread_mutex_lock(&lock);
    nic_t *n = &nics[nic];
    n->cut = up ? n->nwired : pos;
    for (int i = n->cut; i < n->nwired; i++)
        n->slaves[i].state = ST_INIT;
    cb_topo_t cb = n->open ? n->cb_topo : NULL; void *arg = n->arg_topo;
    pthread_mutex_unlock(&lock);
    if (cb)
        cb(nic, pos, up ? 1 : 0, arg);
    return 0;
}

/* ---- slave identity and state ---- */
uint32_t aec_GetAliasByPosition(uint32_t nic, uint16_t pos, uint16_t *alias)
{
    NIC_OR_FAIL(nic);
    SLAVE_OR_FAIL(0, pos);
    *alias = slave_alias(s);
    pthread_mutex_unlock(&lock);
    return 0;
}

uint32_t aec_SetAliasByPosition(uint32_t nic, uint16_t pos, uint16_t alias, uint32_t timeout)
{
    (void)timeout;
    NIC_OR_FAIL(nic);
    SLAVE_OR_FAIL(0, pos);
    wr16(s->sii + 8, alias);
    sii_crc(s->sii);
    wr16(s->regs + 0x12, alias);
    pthread_mutex_unlock(&lock);
    return 0;
}

static uint32_t get_identity(uint32_t nic, uint16_t alias, uint16_t pos, uint32_t *out, int offset)
{
    NIC_OR_FAIL(nic);
    SLAVE_OR_FAIL(alias, pos);
    *out = rd32(s->sii + offset);
    pthread_mutex_unlock(&lock);
    return 0;
}
uint32_t aec_GetVendorID(uint32_t nic, uint16_t a, uint16_t p, uint32_t *v) { return get_identity(nic, a, p, v, 16); }
uint32_t aec_GetProductCode(uint32_t nic, uint16_t a, uint16_t p, uint32_t *v) { return get_identity(nic, a, p, v, 20); }
uint32_t aec_GetRevisionNumber(uint32_t nic, uint16_t a, uint16_t p, uint32_t *v) { return get_identity(nic, a, p, v, 24); }
uint32_t aec_GetSerialNumber(uint32_t nic, uint16_t a, uint16_t p, uint32_t *v) { return get_identity(nic, a, p, v, 28); }

uint32_t aec_GetMailboxType(uint32_t nic, uint16_t alias, uint16_t pos, uint16_t *type)
{
    NIC_OR_FAIL(nic);
    SLAVE_OR_FAIL(alias, pos);
    *type = s->sii[0x38] | s->sii[0x39] << 8;
    pthread_mutex_unlock(&lock);
    return 0;
}

uint32_t aec_GetSlave(uint32_t nic, aec_slave_t *d)
{
    NIC_OR_FAIL(nic);
    SLAVE_OR_FAIL(d->slave_alias, d->position);
    uint16_t pos = at, alias = d->slave_alias;
    int reach = n->nslaves < n->cut ? n->nslaves : n->cut;
    memset(d, 0, sizeof(*d));
    d->position = pos;
    d->slave_alias = alias;
    d->vendor_id = rd32(s->sii + 16);
    d->product_code = rd32(s->sii + 20);
    d->revision_number = rd32(s->sii + 24);
    d->serial_number = rd32(s->sii + 28);
    d->alias = slave_alias(s);
    d->std_rx_mailbox_offset = s->def->sm_start[0];
    d->std_rx_mailbox_size = s->def->sm_size[0];
    d->std_tx_mailbox_offset = s->def->sm_start[1];
    d->std_tx_mailbox_size = s->def->sm_size[1];
    d->mailbox_protocols = s->def->mailbox;
    d->has_general_category = 1;
    for (int p = 0; p < 4; p++) {
        d->ports[p].desc = p < 2 ? 2 : 0;        /* two EBUS ports */
        d->ports[p].next_slave = 65535;
        d->ports[p].loop_closed = 1;
    }
    d->ports[0].next_slave = pos == 0 ? 65535 : pos - 1;
    d->ports[0].link_up = 1;
    d->ports[0].loop_closed = 0;
    if (pos + 1 < reach) {
        d->ports[1].next_slave = pos + 1;
        d->ports[1].link_up = 1;
        d->ports[1].loop_closed = 0;
    }
    d->transmission_delay = 100 * (reach - pos);
    d->al_state = s->state;
    d->sync_count = 4;
    d->sdo_count = od_objects(s);
    d->sii_nwords = 1024;
    to_wch(d->group, s->def->group, 64);
    to_wch(d->order, s->def->order, 64);
    to_wch(d->name, s->def->name, 64);
    pthread_mutex_unlock(&lock);
    return 0;
}

uint32_t aec_GetDeviceState(uint32_t nic, uint16_t alias, uint16_t pos, uint8_t *state)
{
    NIC_OR_FAIL(nic);
    SLAVE_OR_FAIL(alias, pos);
    *state = s->state;
    pthread_mutex_unlock(&lock);
    return 0;
}

uint32_t aec_SetDeviceState(uint32_t nic, uint16_t alias, uint16_t pos, uint8_t state)
{
    NIC_OR_FAIL(nic);
    SLAVE_OR_FAIL(alias, pos);
    (void)s;
    uint32_t ret = request_state(n, at, state);
    pthread_mutex_unlock(&lock);
    flush_events(nic);
    return ret;
}

/* ---- cyclic mode ---- */
uint32_t aec_SetFrequence(uint32_t nic, float ms)
{
    NIC_OR_FAIL(nic);
    if (!(ms > 0))
        return E_PARAMETER_INVALID;
    pthread_mutex_lock(&lock);
    n->cycle_ms = ms;
    pthread_mutex_unlock(&lock);
    return 0;
}

uint32_t aec_SetReadFileTimeout(uint32_t nic, uint32_t t)
{
    NIC_OR_FAIL(nic);
    (void)n;
    return 0;
}

/* Maps the PDO entries of the settings into the image, outputs first, then inputs. */
uint32_t aec_StartOpMode(uint32_t nic, const aec_pdo_Setting_t *settings, int32_t count, int32_t useAlias)
{
    (void)useAlias;
    NIC_OR_FAIL(nic);
    pthread_mutex_lock(&lock);
    if (n->running) {
        pthread_mutex_unlock(&lock);
        return E_MASTER_HAS_STARTED;
    }
    for (int k = 0; k < count; k++) {
        slave_t *s = slave_get(n, 0, settings[k].slave_position, NULL);
        if (!s || settings[k].slave_vendorID != rd32(s->sii + 16) || settings[k].slave_productCode != rd32(s->sii + 20)) {
            pthread_mutex_unlock(&lock);
            return E_SLAVE_CONFIG_NOT_FOUND;
        }
    }
    n->nmap = 0;
    uint32_t bit = 0;
    for (int rx = 1; rx >= 0; rx--) {
        bit = (bit + 7) / 8 * 8;
        for (int k = 0; k < count; k++) {
            const aec_pdo_Setting_t *st = &settings[k];
            for (uint32_t y = 0; y < st->n_syncs && y < 8; y++)
                for (uint32_t p = 0; p < st->synclist[y].n_pdos && p < 50; p++) {
                    const aec_PDO_List_t *pdo = &st->synclist[y].pdolist[p];
                    if ((int)(pdo->pdoType == 1) != rx)
                        continue;
                    for (uint32_t e = 0; e < pdo->n_entries && e < 256; e++) {
                        const aec_PDO_Entry_List_t *en = &pdo->entrylist[e];
                        if (en->index != 0 && n->nmap < 512 && bit + en->bit_length <= 8 * sizeof(n->image)) {
                            map_entry *m = &n->map[n->nmap++];
                            m->pos = st->slave_position;
                            m->index = en->index;
                            m->sub = en->subindex;
                            m->bits = en->bit_length;
                            m->bitoff = bit;
                            m->rx = rx;
                        }
                        bit += en->bit_length;
                    }
                }
        }
    }
    memset(n->image, 0, sizeof(n->image));
    n->tx = n->rx = n->tx_mark = 0;
    n->start_ms = n->mark_ms = now_ms();
    n->running = 1;
    pthread_create(&n->thread, NULL, cyclic, (void *)(uintptr_t)nic);
    for (int i = 0; i < n->nslaves && i < n->cut; i++)
        request_state(n, i, ST_OP);
    pthread_mutex_unlock(&lock);
    flush_events(nic);
    return 0;
}

uint32_t aec_StopOpMode(uint32_t nic)
{
    NIC_OR_FAIL(nic);
    (void)n;
    stop(nic);
    flush_events(nic);
    return 0;
}

uint32_t aec_GetPDOCount(uint32_t nic, uint32_t *count)
{
    NIC_OR_FAIL(nic);
    pthread_mutex_lock(&lock);
    count[0] = count[1] = 0;
    for (int i = 0; i < n->nmap; i++)
        count[n->map[i].rx ? 0 : 1]++;
    pthread_mutex_unlock(&lock);
    return 0;
}

uint32_t aec_GetPDOOffsetList(uint32_t nic, int32_t type, uint32_t count, aec_PDOMapping_List_t *list)
{
    NIC_OR_FAIL(nic);
    pthread_mutex_lock(&lock);
    uint32_t k = 0;
    for (int i = 0; i < n->nmap && k < count; i++) {
        map_entry *m = &n->map[i];
        if (m->rx != (type == 1))
            continue;
        aec_PDOMapping_List_t *l = &list[k++];
        memset(l, 0, sizeof(*l));
        l->slave_position = m->pos;
        l->index = m->index;
        l->subindex = m->sub;
        l->offset = m->bitoff / 8;
        l->bit_length = m->bits;
        l->pdoType = m->rx;
    }
    pthread_mutex_unlock(&lock);
    return 0;
}

static uint32_t pdo_data(uint32_t nic, uint16_t alias, uint16_t pos, aec_pdo_data_t *d, uint16_t count, int write)
{
    NIC_OR_FAIL(nic);
    SLAVE_OR_FAIL(alias, pos);
    (void)s;
    uint32_t ret = 0;
    for (int i = 0; i < count && ret == 0; i++) {
        map_entry *m = map_find(n, at, d[i].Index, d[i].SubIndex);
        if (!m || (write && !m->rx))
            ret = E_PDO_ENTRY_NOT_FOUND;
        else if (write) {
            uint64_t v = 0;
            uint32_t len = d[i].DataLen ? d[i].DataLen : 1;
            for (uint32_t b = 0; b < len && b < 8; b++)
                v |= (uint64_t)d[i].pValue[b] << (8 * b);
            img_set(n, m->bitoff, m->bits, v);
        } else {
            uint64_t v = img_get(n, m->bitoff, m->bits);
            uint32_t len = d[i].DataLen ? d[i].DataLen : 1;
            for (uint32_t b = 0; b < len; b++)
                d[i].pValue[b] = b < 8 ? v >> (8 * b) : 0;
        }
    }
    pthread_mutex_unlock(&lock);
    return ret;
}
uint32_t aec_GetPDOData(uint32_t nic, uint16_t a, uint16_t p, aec_pdo_data_t *d, uint16_t c) { return pdo_data(nic, a, p, d, c, 0); }
uint32_t aec_SetPDOData(uint32_t nic, uint16_t a, uint16_t p, aec_pdo_data_t *d, uint16_t c) { return pdo_data(nic, a, p, d, c, 1); }

/* ---- CoE ---- */
static uint32_t sdo_access(uint32_t nic, uint16_t alias, uint16_t pos, uint32_t index, uint32_t sub,
                           uint32_t *len, uint32_t *abort, uint8_t *buf, int write)
{
    NIC_OR_FAIL(nic);
    SLAVE_OR_FAIL(alias, pos);
    uint32_t fail = write ? E_SDO_DOWNLOAD_FAILED : E_SDO_UPLOAD_FAILED;
    uint32_t ret = 0;
    *abort = 0;
    map_entry *m = map_find(n, at, index, sub);
    uint8_t *cfg = cfg_find(s, index, sub);
    od_val *v = od_find(s, index, sub);
    if (!(s->def->mailbox & MBOX_COE) || s->state == ST_INIT || s->state == ST_BOOT) {
        *abort = 0x08000022;
        ret = fail;
    } else if (m) {                                    /* a mapped entry: its process data */
        uint32_t size = (m->bits + 7) / 8;
        if (write) {
            uint64_t x = 0;
            for (uint32_t b = 0; b < *len && b < 8; b++)
                x |= (uint64_t)buf[b] << (8 * b);
            img_set(n, m->bitoff, m->bits, x);
        } else {
            uint64_t x = img_get(n, m->bitoff, m->bits);
            if (*len < size)
                size = *len;
            for (uint32_t b = 0; b < size; b++)
                buf[b] = x >> (8 * b);
            *len = size;
        }
    } else if (cfg) {                                  /* module settings, up to 8 bytes each */
        uint32_t size = *len < 8 ? *len : 8;
        if (write)
            memcpy(cfg, buf, size);
        else
            memcpy(buf, cfg, size);
        *len = size;
    } else if (!v) {
        *abort = od_find(s, index, 0) ? 0x06090011 : 0x06020000;
        ret = fail;
    } else {
        uint32_t size = v->def->type == T_STRING ? strlen((char *)v->data) : (v->def->bits + 7) / 8u;
        if (write && v->def->rw != RW) {
            *abort = 0x06010002;
            ret = fail;
        } else if (write && v->def->type == T_STRING) {
            uint32_t w = *len < sizeof(v->data) - 1 ? *len : sizeof(v->data) - 1;
            memcpy(v->data, buf, w);
            v->data[w] = 0;
        } else if (write && *len != size) {
            *abort = *len > size ? 0x06070012 : 0x06070013;
            ret = fail;
        } else if (write)
            memcpy(v->data, buf, size);
        else if (*len < size) {
            *abort = 0x06070012;
            ret = fail;
        } else {
            memcpy(buf, v->data, size);
            *len = size;
        }
    }
    pthread_mutex_unlock(&lock);
    return ret;
}

uint32_t aec_GetSDOData(uint32_t nic, uint16_t a, uint16_t p, uint32_t i, uint32_t s, uint32_t *len, uint32_t *abort, uint8_t *buf)
{ return sdo_access(nic, a, p, i, s, len, abort, buf, 0); }
uint32_t aec_SetSDOData(uint32_t nic, uint16_t a, uint16_t p, uint32_t i, uint32_t s, uint32_t *len, uint32_t *abort, uint8_t *buf)
{ return sdo_access(nic, a, p, i, s, len, abort, buf, 1); }

uint32_t aec_GetSDOCount(uint32_t nic, uint16_t alias, uint16_t pos, uint32_t *count)
{
    NIC_OR_FAIL(nic);
    SLAVE_OR_FAIL(alias, pos);
    *count = od_objects(s);
    pthread_mutex_unlock(&lock);
    return 0;
}

uint32_t aec_GetSDO(uint32_t nic, aec_sdo_t *d)
{
    NIC_OR_FAIL(nic);
    SLAVE_OR_FAIL(d->slave_alias, d->slave_position);
    od_val *o = od_object(s, d->sdo_position);
    if (o) {
        d->sdo_index = o->def->index;
        d->max_subindex = o[1].def && o[1].def->index == o->def->index ? o->data[0] : 0;
        to_wch(d->name, o->def->name, 64);
    }
    pthread_mutex_unlock(&lock);
    return o ? 0 : E_SDO_NOT_FOUND;
}

/* sdo_spec <= 0 names the object by its position (negated), a positive one by its index. */
uint32_t aec_GetSDOEntry(uint32_t nic, aec_sdo_entry_t *d)
{
    NIC_OR_FAIL(nic);
    SLAVE_OR_FAIL(d->slave_alias, d->slave_position);
    od_val *o = d->sdo_spec <= 0 ? od_object(s, -d->sdo_spec) : od_find(s, d->sdo_spec, 0);
    od_val *v = o ? od_find(s, o->def->index, d->sdo_entry_subindex) : NULL;
    if (v) {
        int record = d->sdo_entry_subindex == 0 && o + 1 < s->od + s->nod && o[1].def->index == o->def->index;
        d->data_type = v->def->type;
        d->bit_length = v->def->bits;
        for (int k = 0; k < 3; k++) {
            d->read_access[k] = 1;
            d->write_access[k] = v->def->rw == RW;
        }
        to_wch(d->description, record ? "SubIndex 000" : v->def->name, 64);
    }
    pthread_mutex_unlock(&lock);
    return v ? 0 : E_SDO_ENTRY_NOT_FOUND;
}

/* ---- sync managers and PDOs from the slave's own description (slaves without ESI) ---- */
uint32_t aec_GetSyncCount(uint32_t nic, uint16_t alias, uint16_t pos, uint32_t *count)
{
    NIC_OR_FAIL(nic);
    SLAVE_OR_FAIL(alias, pos);
    (void)s;
    *count = 4;
    pthread_mutex_unlock(&lock);
    return 0;
}

uint32_t aec_GetSync(uint32_t nic, aec_sync_t *d)
{
    NIC_OR_FAIL(nic);
    SLAVE_OR_FAIL(d->slave_alias, d->slave_position);
    uint32_t y = d->sync_index;
    od_val *assign = y == 2 ? od_find(s, 0x1C12, 0) : y == 3 ? od_find(s, 0x1C13, 0) : NULL;
    if (y < 4) {
        d->physical_start_address = s->def->sm_start[y];
        d->default_size = s->def->sm_size[y];
        d->control_register = s->def->sm_ctrl[y];
        d->enable = 1;
        d->pdo_count = assign ? assign->data[0] : 0;
    }
    pthread_mutex_unlock(&lock);
    return y < 4 ? 0 : E_PARAMETER_INVALID;
}

static od_val *pdo_object(slave_t *s, uint32_t sync, uint32_t pdo)
{
    od_val *a = od_find(s, sync == 2 ? 0x1C12 : 0x1C13, pdo + 1);
    return a && (sync == 2 || sync == 3) ? od_find(s, a->data[0] | a->data[1] << 8, 0) : NULL;
}

uint32_t aec_GetPDO(uint32_t nic, aec_pdo_t *d)
{
    NIC_OR_FAIL(nic);
    SLAVE_OR_FAIL(d->slave_alias, d->slave_position);
    od_val *o = pdo_object(s, d->sync_index, d->pdo_pos);
    if (o) {
        d->index = o->def->index;
        d->entry_count = o->data[0];
        to_wch(d->name, o->def->name, 64);
    }
    pthread_mutex_unlock(&lock);
    return o ? 0 : ERR(0x05);
}

uint32_t aec_GetPDOEntry(uint32_t nic, aec_pdo_entry_t *d)
{
    NIC_OR_FAIL(nic);
    SLAVE_OR_FAIL(d->slave_alias, d->slave_position);
    od_val *o = pdo_object(s, d->sync_index, d->pdo_pos);
    od_val *e = o ? od_find(s, o->def->index, d->entry_pos + 1) : NULL;
    if (e) {
        uint32_t x = rd32(e->data);
        d->index = x >> 16;
        d->subindex = x >> 8;
        d->bit_length = x;
        to_wch(d->name, e->def->name, 64);
    }
    pthread_mutex_unlock(&lock);
    return e ? 0 : E_PDO_ENTRY_NOT_FOUND;
}

/* ---- ESC memory and EEPROM ---- */
uint32_t aec_GetRegister(uint32_t nic, aec_reg_t *d)
{
    NIC_OR_FAIL(nic);
    if (d->size == 0 || d->size % 2 || d->address + d->size > 0xFFFE)
        return E_LENGTH_INVALID;
    SLAVE_OR_FAIL(d->slave_alias, d->slave_position);
    memcpy(d->data, s->regs + d->address, d->size);
    pthread_mutex_unlock(&lock);
    return 0;
}

/* A write that covers the AL control register (0x120) requests that state. */
uint32_t aec_SetRegister(uint32_t nic, aec_reg_t *d)
{
    NIC_OR_FAIL(nic);
    if (d->size == 0 || d->size % 2 || d->address + d->size > 0xFFFE)
        return E_LENGTH_INVALID;
    SLAVE_OR_FAIL(d->slave_alias, d->slave_position);
    memcpy(s->regs + d->address, d->data, d->size);
    if (d->address <= 0x120 && d->address + d->size > 0x120)
        request_state(n, at, s->regs[0x120] & 0x0F);
    s->regs[0x120] = s->regs[0x130] = s->state;
    pthread_mutex_unlock(&lock);
    flush_events(nic);
    return 0;
}

uint32_t aec_GetSII(uint32_t nic, aec_sii_t *d)
{
    NIC_OR_FAIL(nic);
    SLAVE_OR_FAIL(d->slave_alias, d->slave_position);
    memcpy(d->sii_words, s->sii, sizeof(s->sii));
    pthread_mutex_unlock(&lock);
    return 0;
}

uint32_t aec_SetSII(uint32_t nic, aec_sii_t *d, uint32_t timeout)
{
    (void)timeout;
    NIC_OR_FAIL(nic);
    SLAVE_OR_FAIL(d->slave_alias, d->slave_position);
    memcpy(s->sii, d->sii_words, sizeof(s->sii));
    wr16(s->regs + 0x12, slave_alias(s));
    pthread_mutex_unlock(&lock);
    return 0;
}

/* ---- FoE: the slave takes a file only in BOOT; the transfer takes about size / 2784 seconds ---- */
uint32_t aec_SetFoE(uint32_t nic, aec_foe_t *d)
{
    NIC_OR_FAIL(nic);
    SLAVE_OR_FAIL(d->slave_alias, d->slave_position);
    uint32_t ret = 0;
    if (!(s->def->mailbox & MBOX_FOE))
        ret = E_NOT_SUPPORT;
    else if (s->state != ST_BOOT) {
        d->result = 5;
        ret = E_FOE_DOWNLOAD_FAILED;
    } else {
        free(s->fw);
        s->fw = malloc(d->buffer_size ? d->buffer_size : 1);
        memcpy(s->fw, d->buffer, d->buffer_size);
        s->fw_size = d->buffer_size;
        s->fw_password = d->password;
        memcpy(s->fw_name, d->file_name, sizeof(s->fw_name));
        d->data_size = d->buffer_size;
        d->result = 1;
    }
    pthread_mutex_unlock(&lock);
    if (ret == 0) {
        uint64_t ms = (uint64_t)d->buffer_size * 1000 / 2784;
        usleep((useconds_t)((ms < 200 ? 200 : ms > 5000 ? 5000 : ms) * 1000));
    }
    return ret;
}

/* Reads back the file last written under that name. */
uint32_t aec_GetFoE(uint32_t nic, aec_foe_t *d)
{
    NIC_OR_FAIL(nic);
    SLAVE_OR_FAIL(d->slave_alias, d->slave_position);
    uint32_t ret = 0;
    if (!s->fw || memcmp(s->fw_name, d->file_name, sizeof(s->fw_name)) != 0 || d->password != s->fw_password)
        ret = E_FOE_UPLOAD_FAILED;
    else {
        d->data_size = s->fw_size;
        memcpy(d->buffer, s->fw, s->fw_size < d->buffer_size ? s->fw_size : d->buffer_size);
        d->result = 1;
    }
    pthread_mutex_unlock(&lock);
    return ret;
}
