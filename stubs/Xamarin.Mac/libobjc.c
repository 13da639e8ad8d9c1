// Stand-in for libobjc.dylib: objc_msgSend hands each message to the managed dispatcher.
#include <stdint.h>

static intptr_t (*send) (intptr_t, intptr_t, intptr_t, intptr_t);

void objc_set_send (void *dispatcher) { send = dispatcher; }

intptr_t objc_msgSend (intptr_t receiver, intptr_t selector, intptr_t argument1, intptr_t argument2) { return send (receiver, selector, argument1, argument2); }
