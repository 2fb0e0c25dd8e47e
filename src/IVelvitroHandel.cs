/// <summary>
/// Callback types taking no arguments, a params object array, or an optional GameEventArgs.
/// </summary>
public delegate void VelvitroHandel();
public delegate void VelvitroDynamicHandel(params object[] values);
public delegate void VelvitroEvent(GameEventArgs e = null);
