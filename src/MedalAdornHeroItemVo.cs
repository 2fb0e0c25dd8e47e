/// <summary>
/// Hero item data whose name label is the skin's item name.
/// </summary>
public class MedalAdornHeroItemVo : BaseHeroItemVo
{
    public string labName;

    public MedalAdornHeroItemVo(int skinId)
        : base(skinId)
    {
        labName = Proxy.userProxy.getItemName(protocol.ITEM_TYPE.SKIN, skinId);
    }
}
