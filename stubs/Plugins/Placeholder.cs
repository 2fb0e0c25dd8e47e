// Replaces NGUI: the attribute NGUI puts on its own types.
