// GluffyEvent is the delegate VelvitroEvent (IVelvitroHandel.cs) under a second name, so a handler
// built under either name goes to EventDispatcher and MsgManager alike.
global using GluffyEvent = VelvitroEvent;
