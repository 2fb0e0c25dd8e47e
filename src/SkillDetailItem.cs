/*
 * Shows a skill's name and description on a background that grows with the text, with an arrow
 * placed below it at the position and rotation taken from a SkillDetailItemVo. Lookups run once,
 * from Awake or from the first updateData.
 */
using UnityEngine;

public class SkillDetailItem : BaseItemRender
{
	public UILabel labDescribe;
	public UILabel labName;
	public GameObject bgJiantou;
	private bool isInit;
	private UISprite bg;
	public SkillDetailItem ()
	{
	}

	void init ()
	{
		if (isInit) {
			return;
		}
		this.isInit = true;
		Utils.setUiItemWithSameName (this, new string[]{ "labName", "labDescribe", "bgJiantou" }, string.Empty);
		bg = Utils.FindChildByType<UISprite> (this.transform, "bg");
	}

	void Awake ()
	{
		init ();
	}

	public override void updateData (object data)
	{
		base.updateData (data);
		init ();
		SkillDetailItemVo skillDetailItemVo = data as SkillDetailItemVo;
		if (skillDetailItemVo == null) {
			gameObject.SetActive (false);
			return;
		}
		gameObject.SetActive (true);
		labName.text = skillDetailItemVo.labName;
		labDescribe.text = skillDetailItemVo.labDescribe;
		///背景
		int height = System.Math.Max (this.labDescribe.height + 40, 164);
		this.bg.height = height;
		skillDetailItemVo.jiantouPosition.y = bg.transform.localPosition.y - height;
		bgJiantou.transform.localPosition = skillDetailItemVo.jiantouPosition;
		bgJiantou.transform.localEulerAngles = skillDetailItemVo.jiantouRotation;
	}
}
