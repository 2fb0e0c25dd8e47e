/*
 * Pairs a string uid with a BuffBase through plain read-write properties; the parameterless
 * constructor leaves both null.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class BuffDetail
{
    private string uid;
    private BuffBase buffBase;

    public BuffDetail()
    {
    }

    public BuffDetail(string uid, BuffBase buffBase)
    {
        this.uid = uid;
        this.buffBase = buffBase;
    }

    public string Uid
    {
        get
        {
            return uid;
        }

        set
        {
            uid = value;
        }
    }

    public BuffBase BuffBase
    {
        get
        {
            return buffBase;
        }

        set
        {
            buffBase = value;
        }
    }
}
