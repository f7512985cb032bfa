/*
 * Stand-in for the motion driver: EtherCAT rings on the card. See motion.h.
 */
#include "motion.h"

void ecat_init(card_t *d) { (void)d; }
