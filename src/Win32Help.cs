/// <summary>
/// Input-method switch of the desktop client: the battle turns the IME off so that keys reach the
/// game as moves, not as text composition. Here it keeps the state the battle asked for.
/// </summary>
public static class Win32Help
{
    public static bool ImeEnabled { get; private set; } = true;

    public static void SetImeEnable(bool enable)
    {
        ImeEnabled = enable;
    }
}
