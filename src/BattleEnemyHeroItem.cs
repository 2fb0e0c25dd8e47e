/*
 * Shows an enemy hero entry. The value object carries a name and passes the skin id to the base
 * hero item. BattleEnemyHeroItem writes that name onto labName and deactivates itself for any
 * other data.
 */
using UnityEngine;

public class BattleEnemyHeroItemVo : BaseHeroItemVo
{
    public string labName;
    public BattleEnemyHeroItemVo(string labName, int skinId) : base (skinId)
    {
        this.labName = labName;
    }




}

public class BattleEnemyHeroItem : BaseHeroItem
{
    public UILabel labName;

    public BattleEnemyHeroItem() { }

    protected override void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new string[] { "labName" }, "");
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        BattleEnemyHeroItemVo vo = data as BattleEnemyHeroItemVo;
        if (vo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        labName.text = vo.labName;
    }
}
