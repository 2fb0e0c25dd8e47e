/*
 * Shows a minimap marker for one Ore, matched by reference. ShowOre and HideOre toggle the sprite
 * and store the flag in the vo. An OreHpUpdate for this ore with health above zero that does not
 * add health shows the tip until its TweenScale finishes. While shown, ores of type 3 or 4 follow
 * their transform every frame.
 */
using UnityEngine;

public class BattleSmallMapOreItem : BattleSmallMapBaseItem
{
	public UISprite bgOre;

	public GameObject tip;

	private BattleSmallMapOreItemVo battleSmallMapOreItemVo;

	private bool showOre;

	protected override void initItem()
	{
		base.initItem();
		Utils.setUiItemWithSameName(this, new string[]
		{
			"bgOre",
			"tip"
		}, string.Empty);
		// The tip must carry a TweenScale; when that tween finishes, onScaleFinished turns the tip
		// off.
		TweenScale component = this.tip.GetComponent<TweenScale>();
		EventDelegate.Add(component.onFinished, new EventDelegate.Callback(this.onScaleFinished));
	}

	private void onScaleFinished()
	{
		this.tip.SetActive(false);
	}

	private void OnEnable()
	{
		Model.eventManager.addEventListener(BaseEvent.ShowOre, new VelvitroEvent(this.onShowOre), 0);
		Model.eventManager.addEventListener(BaseEvent.HideOre, new VelvitroEvent(this.onHideOre), 0);
		Model.eventManager.addEventListener(BaseEvent.OreHpUpdate, new VelvitroEvent(this.onOreHpUpdate), 0);
	}

	private void OnDisable()
	{
		Model.eventManager.removeEventListener(BaseEvent.ShowOre, new VelvitroEvent(this.onShowOre));
		Model.eventManager.removeEventListener(BaseEvent.HideOre, new VelvitroEvent(this.onHideOre));
		Model.eventManager.removeEventListener(BaseEvent.OreHpUpdate, new VelvitroEvent(this.onOreHpUpdate));
	}

	private void Update()
	{
		if (!this.battleSmallMapOreItemVo.showOre)
		{
			return;
		}
		if (this.battleSmallMapOreItemVo.ore.oreType != 3 && this.battleSmallMapOreItemVo.ore.oreType != 4)
		{
			return;
		}
		// Uses the transform's local position, not its world position, times Utils.scale; other
		// ore types keep their current position.
		Vector3 localPosition = new Vector3(this.battleSmallMapOreItemVo.t.localPosition.x * Utils.scale, this.battleSmallMapOreItemVo.t.localPosition.y * Utils.scale, 0f);
		base.transform.localPosition = localPosition;
	}

	private void onShowOre(GameEventArgs e)
	{
		Ore ore = e.data as Ore;
		if (this.battleSmallMapOreItemVo.ore != ore)
		{
			return;
		}
		this.battleSmallMapOreItemVo.showOre = true;
		this.bgOre.gameObject.SetActive(this.battleSmallMapOreItemVo.showOre);
	}

	private void onHideOre(GameEventArgs e)
	{
		Ore ore = e.data as Ore;
		if (this.battleSmallMapOreItemVo.ore != ore)
		{
			return;
		}
		this.battleSmallMapOreItemVo.showOre = false;
		this.bgOre.gameObject.SetActive(this.battleSmallMapOreItemVo.showOre);
	}

	private void onOreHpUpdate(GameEventArgs e)
	{
		OreAttr oreAttr = e.data as OreAttr;
		if (this.battleSmallMapOreItemVo.ore != oreAttr.Owner)
		{
			return;
		}
		float hpPercent = oreAttr.getHpPercent();
		// An ore at zero health or less shows no tip, and one that gains health shows none either.
		if (hpPercent <= 0f)
		{
			return;
		}
		if (!oreAttr.isAddHp)
		{
			this.tip.SetActive(true);
		}
	}

	public override void updateData(object data)
	{
		base.updateData(data);
		this.init();
		this.battleSmallMapOreItemVo = (data as BattleSmallMapOreItemVo);
		if (this.battleSmallMapOreItemVo == null)
		{
			base.gameObject.SetActive(false);
			return;
		}
		base.gameObject.SetActive(true);
		this.bgOre.spriteName = this.battleSmallMapOreItemVo.strOre;
		this.bgOre.gameObject.SetActive(this.battleSmallMapOreItemVo.showOre);
		// The offset moves only the sprite, on top of the item position that Update sets.
		this.bgOre.transform.localPosition = this.battleSmallMapOreItemVo.oreOffset;
		this.bgOre.width = (int)this.battleSmallMapOreItemVo.oreSize.x;
		this.bgOre.height = (int)this.battleSmallMapOreItemVo.oreSize.y;
		this.bgOre.transform.localEulerAngles = this.battleSmallMapOreItemVo.oreRotation;
		this.tip.SetActive(this.battleSmallMapOreItemVo.tip);
	}
}
