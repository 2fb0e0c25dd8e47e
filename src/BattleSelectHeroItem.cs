/*
 * Hero list cell for battle selection, built on BaseHeroItem. initItem binds four optional overlay
 * objects and makes the whole cell clickable. updateData hides the cell unless it gets a
 * BattleSelectHeroItemVo, and otherwise toggles each overlay that exists from the Vo flags. A
 * click on a new skin updates the selection in battleSelectProxy and redraws the selection and
 * army views.
 */
using protocol;

using UnityEngine;

public class BattleSelectHeroItem : BaseHeroItem
{
	#region UI显示对象

	public GameObject freelimit;

	public GameObject selected;

	public GameObject gray;

	public GameObject experience;

    #endregion

    #region 字段

    /// <summary>
    /// Kept from the last updateData so the click handler knows which skin this cell shows.
    /// </summary>
    public BattleSelectHeroItemVo battleSelectHeroItemVo;

	#endregion

	#region 函数

	protected override void initItem()
    {
		base.initItem();
		Utils.setUiItemWithSameName(this, new [] 
		{
			"freelimit",
			"selected",
            "gray",
			"experience",
		}, string.Empty);

		// The click is bound on the cell's own GameObject, not on a child button.
		UIEventListener.Get(gameObject).onClick = onClickItem;
	}

    void onClickItem(GameObject go)
    {
        int skinId = battleSelectHeroItemVo.skinId;
        // Clicking the skin that is already selected does nothing.
        if (Proxy.battleSelectProxy.selectedSkinId != skinId)
        {
            // On the hero tab the choice goes through setEquipSkinId; on the skin tab
            // selectedSkinId is assigned directly.
            if (Proxy.battleSelectProxy.selectedHeroTab == BattleSelectHeroTabEnum.hero)
            {
                Proxy.battleSelectProxy.setEquipSkinId(skinId);
            }
            else
            {
                Proxy.battleSelectProxy.selectedSkinId = skinId;
            }
            // The views are redrawn before selectSkin is called, so they already reflect the new
            // selectedSkinId.
            View.battleSelectView.redraw();
            View.battleSelectView.battleSelectHeroPanel.redrawTabInfo();
            View.battleArmyView.redraw();
            Proxy.battleSelectProxy.selectSkin();
        }
    }

    public override void updateData(object data)
	{
		base.updateData(data);
        init();
		battleSelectHeroItemVo = data as BattleSelectHeroItemVo;
		if(battleSelectHeroItemVo == null)
		{
			this.gameObject.SetActive(false);
			return;
		}
		this.gameObject.SetActive(true);

        // Unity's object-to-bool test lets prefabs without a given overlay skip it instead of
        // throwing.
        if (this.freelimit)
        {
            this.freelimit.SetActive(battleSelectHeroItemVo.freelimit);
        }
        if (this.selected)
        {
            this.selected.SetActive(battleSelectHeroItemVo.selected);
        }
        if (this.gray)
        {
            this.gray.SetActive(battleSelectHeroItemVo.gray);
        }
        if (this.experience)
        {
            this.experience.SetActive(battleSelectHeroItemVo.experience);
        }
    }

	#endregion
}
