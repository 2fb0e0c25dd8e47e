/*
 * Extends BaseUserItem with a level label, an experience label and an animated fill bar, all set
 * from a UserItemVo.
 */
using UnityEngine;
using protocol;

public class UserItem : BaseUserItem
{
	public UILabel labLevel;
	public UILabel labExp;
	public TweenLoopFill exp;

	public UserItem ()
	{
	}

	public override void updateData (object data)
	{
		base.updateData (data);
		init ();
		UserItemVo userItemVo = data as UserItemVo;
		if (userItemVo == null) {
			gameObject.SetActive (false);
			return;
		}
		gameObject.SetActive (true);
		this.labLevel.text = userItemVo.labLevel;
		// The end value is the fraction computed in UserItemVo.
		exp.setEndValue (userItemVo.expPercent);
		this.labExp.text = userItemVo.labExp;
	}

	protected override void initItem ()
	{
		base.initItem ();
		// The third argument differs per group: labLevel is bound with "level", and exp and labExp
		// with "exp".
		Utils.setUiItemWithSameName (this, new string[] {
			"labLevel"
		}, "level");
		Utils.setUiItemWithSameName (this, new string[] {
			"exp",
			"labExp"
		}, "exp");
	}
}
