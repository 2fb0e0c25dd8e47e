/*
 * Single army tip line that binds its background sprite and label by child name; show sets the
 * text and sprite name from an ArmyTipItemVo.
 */
using UnityEngine;

public class ArmyTipItem : MonoBehaviour {
	public UISprite armyTipBg;
	public UILabel armyTipLabel;
	public bool isInit = false;
	protected void init()
	{
		if (isInit)
			return;
		
		isInit = true;
		initItem ();
	}
	
	protected virtual void initItem()
	{
		Utils.setUiItemWithSameName (this, new string[] {
			"armyTipBg",
			"armyTipLabel"
		}, string.Empty);
	}
	
	private void Awake()
	{
		init ();
	}

	public void show(ArmyTipItemVo vo)
	{
		gameObject.SetActive (true);
		armyTipLabel.text = vo.label;
		armyTipBg.spriteName = vo.color;
	}
	
	public void hide()
	{
		gameObject.SetActive (false);
	}
}
