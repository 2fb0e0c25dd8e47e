/**战前准备界面英雄条目数据结构*/
public class BattlePrepareHeroItemVo : BaseHeroItemVo
{
    /**是否选择*/
    public bool selected;    /**是否拥有*/
    public bool gray;    /**无参构造方法*/
    public BattlePrepareHeroItemVo()
    {
    }    /**构造方法 skinId 皮肤id*/
    public BattlePrepareHeroItemVo(int skinId) : base(skinId)
    {
        // Both flags are fixed at construction from the current selection and ownership. A changed
        // selection needs new instances, which redrawHeroGrid provides.
        selected = skinId == Proxy.battlePrepareProxy.selectedSkinId;
        gray = !Model.userVo.isSkinExist(skinId);
    }
}
