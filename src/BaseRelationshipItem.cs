/*
 * Builds display data for one relationship type from its index and applies it to a name label and
 * a background sprite. The item binds its child widgets once. Each updateData call then either
 * hides the item or copies the data object's text, sprite and colors onto it.
 */
using UnityEngine;

public class BaseRelationshipItemVo
{
	public string labName;

	public string bg;

	public Color nameColor;

	public Color nameEffectColor;

	public int index;

	public BaseRelationshipItemVo(int index)
	{
		this.index = index;
		// The sprite name is built from the index, so index 2 selects "relationshipType_2".
		bg = string.Format("relationshipType_{0}", index);
		labName = Model.friendVo.getRealtionshipName(index);
		nameColor = Utils.hexToColor(Model.friendVo.getRelationshipColor(index));
		nameEffectColor = Utils.hexToColor(Model.friendVo.getRelationshipEffectColor(index));
	}
}
public class BaseRelationshipItem : BaseItemRender
{
	public UISprite bg;

	public UILabel labName;

	private bool isInit;

	private BaseRelationshipItemVo baseRelationshipItemVo;

	/// <summary>
	/// Guarded by isInit because both Awake and updateData call it, and whichever runs first must
	/// bind labName and bg before they are used.
	/// </summary>
	protected void init()
	{
		if (!isInit)
		{
			isInit = true;
			initItem();
		}
	}

	protected virtual void initItem()
	{
		Utils.setUiItemWithSameName(this, new string[] { "labName", "bg" }, string.Empty);
	}

	private void Awake()
	{
		init();
	}

	public override void updateData(object data)
	{
		base.updateData(data);
		init();
		// Any data that is not a BaseRelationshipItemVo, including null, hides the item rather
		// than drawing stale values.
		baseRelationshipItemVo = (data as BaseRelationshipItemVo);
		if (baseRelationshipItemVo == null)
		{
			base.gameObject.SetActive(false);
			return;
		}
		base.gameObject.SetActive(true);
		labName.text = baseRelationshipItemVo.labName;
		bg.spriteName = baseRelationshipItemVo.bg;
		labName.color = baseRelationshipItemVo.nameColor;
		labName.effectColor = baseRelationshipItemVo.nameEffectColor;
	}
}
