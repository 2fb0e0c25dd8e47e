// Replaces NGUI: the attribute NGUI puts on its own types.
public class DoNotObfuscateNGUI : System.Attribute { }
