/*
 * Fills a VIP record from a ByteArray: eleven fields read in declared order, nine ints and two
 * strings.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class VIPFelfareBaseVo : IByteVo
{
    public int Id;
    public string  Name;
    public int Pay;
    public int Role;
    public int Tooltip;
    public int FriendNum;
    public int CoinNum;
    public int Gift;
    public string  Explain;
    public int Gift1;
    public int Day;
    
    public VIPFelfareBaseVo(){
    }
    
    public void fromData(ByteArray byteArray)
    {
        Id = byteArray.readInt();
        // Name is read second, right after Id.
        Name = byteArray.readString();
        Pay = byteArray.readInt();
        Role = byteArray.readInt();
        Tooltip = byteArray.readInt();
        FriendNum = byteArray.readInt();
        CoinNum = byteArray.readInt();
        Gift = byteArray.readInt();
        // Explain is read between Gift and Gift1, so those two ints are not adjacent in the
        // stream.
        Explain = byteArray.readString();
        Gift1 = byteArray.readInt();
        Day = byteArray.readInt();
    }
}
