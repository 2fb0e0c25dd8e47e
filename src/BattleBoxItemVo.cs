/// <summary>
/// Holds a box's type id and box id, built from a protocol box record or from the two values.
/// </summary>
public class BattleBoxItemVo
{
    public int boxTypeId;
    public int boxId;

    public BattleBoxItemVo(protocol.CommonBoxInfo commonBoxInfo)
    {
        boxTypeId = commonBoxInfo.boxTypeId;
        boxId = commonBoxInfo.id;
    }

    public BattleBoxItemVo(int boxTypeId, int boxId)
    {
        this.boxTypeId = boxTypeId;
        this.boxId = boxId;
    }
}
