/*
 * Stand-in for the motion driver: the G-code system. See motion.h.
 */
#include "motion.h"

void gm_close_all(card_t *d) { (void)d; }
void gm_update_all(card_t *d) { (void)d; }
