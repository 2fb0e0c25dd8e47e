/*
 * Shows a minimap marker for one Npc, with visibility driven by NPC type. ShowNpc and HideNpc
 * events carry a type as an int and toggle every marker of that type; SpecialStageChange
 * recomputes visibility from the task state. Each handler writes showNpc back into the vo, so a
 * later updateData keeps the last choice.
 */
using UnityEngine;

public class BattleSmallMapNPCItem : BattleSmallMapBaseItem
{
	public UISprite bgNpc;

	public GameObject tip;

	private BattleSmallMapNPCItemVo battleSmallMapNPCItemVo;

	private bool showOre;

	protected override void initItem()
	{
		base.initItem();
		Utils.setUiItemWithSameName(this, new string[]
		{
			"bgNpc",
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
		Model.eventManager.addEventListener(BaseEvent.ShowNpc, new VelvitroEvent(this.onShowNpc), 0);
		Model.eventManager.addEventListener(BaseEvent.HideNpc, new VelvitroEvent(this.onHideNpc), 0);
		Model.eventManager.addEventListener(BaseEvent.SpecialStageChange, new VelvitroEvent(this.onWaveShow), 0);
	}

	private void onWaveShow(GameEventArgs e)
	{
		// Task state 2 shows type 1, state 3 shows types 3 and 4, and state 4 shows type 2; every
		// other pair hides the marker. Example: at state 3 a type 2 NPC is hidden.
		if (SingtonMgr.gameManager.getTaskState() == 2 && (int)this.battleSmallMapNPCItemVo.npc.type == 1)
		{
			this.battleSmallMapNPCItemVo.showNpc = true;
			this.bgNpc.gameObject.SetActive(this.battleSmallMapNPCItemVo.showNpc);
		}
		else if (SingtonMgr.gameManager.getTaskState() == 3 && ((int)this.battleSmallMapNPCItemVo.npc.type == 3 || (int)this.battleSmallMapNPCItemVo.npc.type == 4))
		{
			this.battleSmallMapNPCItemVo.showNpc = true;
			this.bgNpc.gameObject.SetActive(this.battleSmallMapNPCItemVo.showNpc);
		}
		else if (SingtonMgr.gameManager.getTaskState() == 4 && (int)this.battleSmallMapNPCItemVo.npc.type == 2)
		{
			this.battleSmallMapNPCItemVo.showNpc = true;
			this.bgNpc.gameObject.SetActive(this.battleSmallMapNPCItemVo.showNpc);
		}
		else
		{
			this.battleSmallMapNPCItemVo.showNpc = false;
			this.bgNpc.gameObject.SetActive(this.battleSmallMapNPCItemVo.showNpc);
		}
	}

	private void OnDisable()
	{
		Model.eventManager.removeEventListener(BaseEvent.ShowNpc, new VelvitroEvent(this.onShowNpc));
		Model.eventManager.removeEventListener(BaseEvent.HideNpc, new VelvitroEvent(this.onHideNpc));
		Model.eventManager.removeEventListener(BaseEvent.SpecialStageChange, new VelvitroEvent(this.onWaveShow));
	}

	private void onShowNpc(GameEventArgs e)
	{
		// The event data must be a boxed int, since unboxing any other type throws.
		int num = (int)e.data;
		if ((int)this.battleSmallMapNPCItemVo.npc.type != num)
		{
			return;
		}
		this.battleSmallMapNPCItemVo.showNpc = true;
		this.bgNpc.gameObject.SetActive(this.battleSmallMapNPCItemVo.showNpc);
	}

	private void onHideNpc(GameEventArgs e)
	{
		int num = (int)e.data;
		if ((int)this.battleSmallMapNPCItemVo.npc.type != num)
		{
			return;
		}
		this.battleSmallMapNPCItemVo.showNpc = false;
		this.bgNpc.gameObject.SetActive(this.battleSmallMapNPCItemVo.showNpc);
	}

	public override void updateData(object data)
	{
		base.updateData(data);
		this.init();
		this.battleSmallMapNPCItemVo = (data as BattleSmallMapNPCItemVo);
		if (this.battleSmallMapNPCItemVo == null)
		{
			base.gameObject.SetActive(false);
			return;
		}
		base.gameObject.SetActive(true);
		this.bgNpc.spriteName = this.battleSmallMapNPCItemVo.strNpc;
		// MakePixelPerfect sizes the sprite to its image.
		this.bgNpc.MakePixelPerfect();
		// Unlike the tip, the sprite's visibility comes from the vo, so it follows the last show,
		// hide or stage event.
		this.bgNpc.gameObject.SetActive(this.battleSmallMapNPCItemVo.showNpc);
		this.tip.SetActive(this.battleSmallMapNPCItemVo.tip);
	}
}
