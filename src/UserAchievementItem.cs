/*
 * Renders one achievement cell: a vo with show set gets the full background and the cup parts, and
 * a vo without it is either hidden or drawn as an empty slot, as the shared showNull flag decides.
 */
using UnityEngine;

public class UserAchievementItem : BaseAchievement2Item
{
	public UISprite bg;
	private UserAchievementItemVo vo;
	private bool isInit = false;

	protected override void initItem ()
	{
		base.initItem ();
		if (isInit) {
			return;
		}
		isInit = true;
		Utils.setUiItemWithSameName(this, new string[]{"bg"}, string.Empty);
	}

	public override void updateData (object data)
	{
		base.updateData (data);
		init ();
		vo = data as UserAchievementItemVo;
		if (vo == null) {
			gameObject.SetActive(false);
			return;
		}
		Debug.Log(vo.show + " " + Proxy.userProxy.showNull);
		// The cell is hidden when this vo is not shown and some other vo in the list was shown.
		if (!vo.show && !Proxy.userProxy.showNull){
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive(true);
		bg.spriteName = vo.show ? "achievementBg" : "achievementBg_empty";
		cupBg.gameObject.SetActive(vo.show);
		cupIcon.gameObject.SetActive(vo.show);
		cupIconTip.gameObject.SetActive(vo.show);
		cupTitle.gameObject.SetActive(vo.show);
	}
}
