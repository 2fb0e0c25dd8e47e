/*
 * Sizes a minimap rectangle from a BattleSmallMapColliderItemVo: updateData hides the object when
 * the data is null or of another type, otherwise copies the precomputed pixel width and height
 * onto the bg sprite.
 */
using UnityEngine;

public class BattleSmallMapColliderItem : BattleSmallMapBaseItem
{
	public UISprite bg;

	protected override void initItem()
	{
		base.initItem();
		Utils.setUiItemWithSameName(this, new string[]
		{
			"bg"
		}, string.Empty);
	}

	public override void updateData(object data)
	{
		base.updateData(data);
		this.init();
		BattleSmallMapColliderItemVo battleSmallMapColliderItemVo = data as BattleSmallMapColliderItemVo;
		if (battleSmallMapColliderItemVo == null)
		{
			base.gameObject.SetActive(false);
			return;
		}
		base.gameObject.SetActive(true);
		this.bg.width = battleSmallMapColliderItemVo.bgWidth;
		this.bg.height = battleSmallMapColliderItemVo.bgHeight;
	}
}
