/// <summary>
/// Buff ids written by name: BUFF_n_ID is buff n.
/// </summary>
public static class BuffConfig
{
    public const int BUFF_112700_ID = 112700;
    public const int BUFF_112701_ID = 112701;
    public const int BUFF_112702_ID = 112702;
    public const int BUFF_112710_ID = 112710;
    public const int BUFF_112802_ID = 112802;
    public const int BUFF_118101_ID = 118101;
    public const int BUFF_118102_ID = 118102;
    public const int BUFF_118103_ID = 118103;
    public const int BUFF_118299_ID = 118299;
}
