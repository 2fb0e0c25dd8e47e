/// <summary>
/// Control modes of HeroManger.ctrlModel: 1 aims with the mouse, jiqiao is the keyboard mode.
/// </summary>
public static class CtrlModel
{
    public const int ctrl = 1;
    public const int jiqiao = 2;
}
