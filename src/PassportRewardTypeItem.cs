/*
 * Renders one grade header cell. It sets its label and background sprite from a
 * PassportRewardTypeItemVo and hides itself when given anything else.
 */
using UnityEngine;

public class PassportRewardTypeItem : BaseItemRender
{
	public UISprite bg;
	public UILabel labName;
	
	private bool isInit;

	private void init()
	{
		if (isInit)
		{
			return;
		}
		isInit = true;
		Utils.setUiItemWithSameName(this, new string[]{"labName", "bg"});
	}

	void Awake()
	{
		init();
	}

	public override void updateData(object data)
	{
		base.updateData(data);
		init();
		// Any data that isn't a PassportRewardTypeItemVo, including null, hides the cell.
		PassportRewardTypeItemVo passportRewardTypeItemVo = data as PassportRewardTypeItemVo;
		if (passportRewardTypeItemVo == null)
		{
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive(true);
		labName.text = passportRewardTypeItemVo.labName;
		bg.spriteName = passportRewardTypeItemVo.bg;
	}
}
