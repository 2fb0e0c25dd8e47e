/*
 * Shows an army marker and a countdown for one tower or NPC, matched by the vo's Id. A
 * JunBeiTimeDown event whose pos equals that Id starts the countdown, each GameTimeChanged event
 * redraws its seconds, and JunBeiState toggles the army. A change of task state hides the
 * countdown. startTime and totalDuration pass the countdown from its starting handler to
 * redrawCountdown.
 */
using protocol;
using UnityEngine;

public class BattleSmallMapMaterialItem : BattleSmallMapBaseItem
{
	public UILabel labCountdown;

	public GameObject countdown;

	public GameObject army;

	public TweenFill tweenFill;

	public int waveId;

	private BattleSmallMapMaterialItemVo battleSmallMapMaterialItemVo;

	private int startTime;

	private int totalDuration;

	protected override void initItem()
	{
		base.initItem();
		// labCountdown and tweenFill are looked up with countdown as the third argument, and army
		// and countdown are looked up with an empty one.
		Utils.setUiItemWithSameName(this, new string[]
		{
			"labCountdown",
			"tweenFill"
		}, "countdown");
		Utils.setUiItemWithSameName(this, new string[]
		{
			"army",
			"countdown"
		}, string.Empty);
	}

	private void OnEnable()
	{
		Model.eventManager.addEventListener(BaseEvent.JunBeiTimeDown, new VelvitroEvent(this.onJunBeiTimeDown), 0);
		Model.eventManager.addEventListener(BaseEvent.JunBeiState, new VelvitroEvent(this.onJunBeiState), 0);
		Model.eventManager.addEventListener(BaseEvent.GameTimeChanged, new VelvitroEvent(this.onGameTimeChanged), 0);
		Model.eventManager.addEventListener(BaseEvent.SpecialStageChange, new VelvitroEvent(this.onSpecialStateChange), 0);
	}

	private void OnDisable()
	{
		Model.eventManager.removeEventListener(BaseEvent.JunBeiTimeDown, new VelvitroEvent(this.onJunBeiTimeDown));
		Model.eventManager.removeEventListener(BaseEvent.JunBeiState, new VelvitroEvent(this.onJunBeiState));
		Model.eventManager.removeEventListener(BaseEvent.GameTimeChanged, new VelvitroEvent(this.onGameTimeChanged));
		Model.eventManager.removeEventListener(BaseEvent.SpecialStageChange, new VelvitroEvent(this.onSpecialStateChange));
	}

	private void onSpecialStateChange(GameEventArgs e)
	{
		// waveId caches the last task state, so repeated events for the same state leave a running
		// countdown alone.
		if (this.waveId == SingtonMgr.gameManager.getTaskState())
		{
			return;
		}
		this.waveId = SingtonMgr.gameManager.getTaskState();
		this.countdown.SetActive(false);
	}

	private void onGameTimeChanged(GameEventArgs e)
	{
		this.redrawCountdown();
	}

	private void onJunBeiTimeDown(GameEventArgs e)
	{
		// In special tasks only task states 2 and 4 may start a countdown; other battle types
		// always can.
		if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.SPECIAL_TASK && SingtonMgr.gameManager.getTaskState() != 2 && SingtonMgr.gameManager.getTaskState() != 4)
		{
			return;
		}
		TimeDownInfo timeDownInfo = e.data as TimeDownInfo;
		if (timeDownInfo.pos != this.battleSmallMapMaterialItemVo.Id)
		{
			return;
		}
		// The fill tween runs for as many seconds as the countdown, and both measure from the
		// current game time.
		this.totalDuration = timeDownInfo.time;
		this.startTime = SingtonMgr.gameManager.GameTime;
		this.countdown.SetActive(true);
		this.tweenFill.duration = (float)this.totalDuration;
		this.redrawCountdown();
	}

	private void onJunBeiState(GameEventArgs e)
	{
		TimeDownInfo timeDownInfo = e.data as TimeDownInfo;
		if (timeDownInfo.pos != this.battleSmallMapMaterialItemVo.Id)
		{
			return;
		}
		// A time of 1 acts as a state flag here: the army shows unless the battle type in
		// Model.battleVo is SPECIAL_TASK, and the countdown ends.
		if (timeDownInfo.time == 1)
		{
			if (Model.battleVo.battleType == BATTLE_TYPE.SPECIAL_TASK)
			{
				this.army.SetActive(false);
			}
			else
			{
				this.army.SetActive(true);
			}
			this.countdown.SetActive(false);
		}
		else
		{
			this.army.SetActive(false);
		}
	}

	private void redrawCountdown()
	{
		// Example: a 30-second countdown started at game time 100 shows 18s at 112 and hides at
		// 130. Before any start both fields are 0, so a non-negative game time keeps the countdown
		// hidden.
		int num = this.totalDuration - (SingtonMgr.gameManager.GameTime - this.startTime);
		if (num <= 0)
		{
			this.countdown.SetActive(false);
		}
		else
		{
			this.labCountdown.text = string.Format("{0}s", num);
		}
	}

	public override void updateData(object data)
	{
		base.updateData(data);
		this.init();
		this.battleSmallMapMaterialItemVo = (data as BattleSmallMapMaterialItemVo);
		if (this.battleSmallMapMaterialItemVo == null)
		{
			base.gameObject.SetActive(false);
			return;
		}
		base.gameObject.SetActive(true);
		this.army.SetActive(this.battleSmallMapMaterialItemVo.showArmy);
		this.countdown.SetActive(this.battleSmallMapMaterialItemVo.showCountdown);
	}
}
