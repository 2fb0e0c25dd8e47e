/*
 * Draws the floating bar above one hero in battle: name, VIP and title badges, type icon, health,
 * reload and debuff progress, and a grid of buff icons. updateData takes a HeroController and
 * colours the bar by who owns the hero. It then resets the bar's state, and from then on Update
 * keeps the bar over the hero each frame. The event handlers subscribed in OnEnable act only on
 * events about that same hero. Hide state is shared through currentState, which reset turns into
 * one alpha for every widget. Per-frame coroutines redraw debuff and reload progress by comparing
 * a live remaining time with the value captured when the effect started.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BattleHeroItem : BaseItemRender
{
	/// <summary>
	/// How far the bar is lifted above the hero's projected point, in local UI units, before it is
	/// multiplied by the camera multiple.
	/// </summary>
	private const float adjustPositionY = 120;
	
	public UIPanel uiPanel;
	public UISprite blood;
	public UILabel labName;
	public UISlider bloodSlider;
	public UISlider reloadSlider;
	public UISlider debuffSlider;
	public UISprite heroType;
	public UISprite debuffIcon;
	public UISprite bgHeroType;
	public UISprite proficiency;
	public GameObject debuff;
	public DataGroup buffGrid;
	
	public List<BattleBuffItemVo> buffList = new List<BattleBuffItemVo>();
	
	private bool isInit = false;
	
	private HeroController hc;
	
	/// <summary>
	/// Buff grid position used while the debuff row is showing; downPosition is used when that row
	/// is hidden, so the grid sits lower.
	/// </summary>
	private Vector3 upPosition = new Vector3(-88, 123);
	private Vector3 downPosition = new Vector3(-88, 99);
	
	private BuffBase debuffBase;
	
	/// <summary>
	/// Time read from the debuff when it started; it is the denominator for the debuff slider.
	/// </summary>
	private float totalDebuffTime;
	
	/// <summary>
	/// Handle of the running debuff countdown, kept so that a new debuff or the end of the current
	/// one can stop it.
	/// </summary>
	private Coroutine debuffCoroutine;
	
	/// <summary>
	/// Reload time read when the reload event arrived; it is the denominator for the reload slider.
	/// </summary>
	private float totalReloadBulletTime;
	
	private BattleHeroItemEnum currentState;

	public BaseVip vip;
	public UISprite officialBg;
	
	/// <summary>
	/// Binds the serialized widgets from child objects and hooks the buff grid to buffList once.
	/// Both Awake and updateData call it, so the flag makes a second call harmless.
	/// </summary>
	private void init()
	{
		if (isInit == true)
		{
			return;
		}
		
		isInit = true;
		
		uiPanel = GetComponent<UIPanel>();
		
		Utils.setUiItemWithSameName(this, new string[]{ "labName", "proficiency"}, string.Empty);
		
		Utils.setUiItemWithSameName(this, new string[]{ "blood" }, "bloodSlider");

		Utils.setUiItemWithSameName(this, new string[]{ "heroType", "bgHeroType" }, "heroType");

		Utils.setUiItemWithSameName(this, new string[]{ "debuffSlider", "debuffIcon" }, "debuff");

		Utils.setUiItemWithSameName(this, new string[]{ "debuff", "buffGrid", "reloadSlider", "bloodSlider" }, string.Empty);
		Utils.setUiItemWithSameName(this ,new string[]{"officialBg"},"officialTitle");
		Utils.addUIItemComponent(this, new string[]{ "vip" }, string.Empty);

		// buffList is handed over as the same list object, so later Add, Remove and Clear calls on
		// it show up after flushData.
		buffGrid.init(buffList, typeof(BattleBuffItem));
	}
	
	void Awake()
	{
		init();
	}
	
	void Update()
	{
		if (hc == null)
		{
			return;
		}
		
		// The two-step projection below needs both cameras; if either is missing, the bar keeps
		// its last position.
		if (Camera.main == null || UICamera.currentCamera == null)
		{
			return;
		}
		
		// The scene camera takes the hero's world position to screen space, and the UI camera
		// takes it back into world space. z is set to 0 so the bar stays on the UI plane.
		Vector3 pos1 = Camera.main.WorldToScreenPoint(hc.transform.position);
		
		Vector3 pos2 = UICamera.currentCamera.ScreenToWorldPoint(pos1);
		
		this.transform.position = new Vector3(pos2.x, pos2.y, 0);

		// Offset and scale follow the battle camera multiple; with a multiple of 1.5 the bar is
		// raised 180 units and drawn at 1.5 times its size.
		float multiple = AppDelegate.battleCamera.getCurrentMultiple();
		
		this.transform.localPosition += new Vector3(0, adjustPositionY * multiple, 0);

		this.transform.localScale = new Vector3(multiple, multiple, 1);
	}
	
	void OnEnable()
	{
		// Every bar receives every one of these events, so each handler below first checks that
		// the event is about this item's hero.
		Model.eventManager.addEventListener(BaseEvent.HpUpdate, new VelvitroEvent(onHpUpdate));
		Model.eventManager.addEventListener(BaseEvent.HeroHide, new VelvitroEvent(onHeroHide));
		Model.eventManager.addEventListener(BaseEvent.TotalHeroHdie, new VelvitroEvent(onTotalHeroHide));
		Model.eventManager.addEventListener(BaseEvent.HeroDebuffStart, new VelvitroEvent(onHeroDebuffStart));
		Model.eventManager.addEventListener(BaseEvent.HeroDebuffEnd, new VelvitroEvent(onHeroDebuffEnd));
		Model.eventManager.addEventListener(BaseEvent.HeroBuffStart, new VelvitroEvent(onHeroBuffStart));
		Model.eventManager.addEventListener(BaseEvent.HeroBuffEnd, new VelvitroEvent(onHeroBuffEnd));
		Model.eventManager.addEventListener(BaseEvent.HeroReload, new VelvitroEvent(onHeroReload));
		Model.eventManager.addEventListener(BaseEvent.HeroKill, new VelvitroEvent(onHeroKill));
	}
	
	void OnDisable()
	{
		Model.eventManager.removeEventListener(BaseEvent.HpUpdate, new VelvitroEvent(onHpUpdate));
		Model.eventManager.removeEventListener(BaseEvent.HeroHide, new VelvitroEvent(onHeroHide));
		Model.eventManager.removeEventListener(BaseEvent.TotalHeroHdie, new VelvitroEvent(onTotalHeroHide));
		Model.eventManager.removeEventListener(BaseEvent.HeroDebuffStart, new VelvitroEvent(onHeroDebuffStart));
		Model.eventManager.removeEventListener(BaseEvent.HeroDebuffEnd, new VelvitroEvent(onHeroDebuffEnd));
		Model.eventManager.removeEventListener(BaseEvent.HeroBuffStart, new VelvitroEvent(onHeroBuffStart));
		Model.eventManager.removeEventListener(BaseEvent.HeroBuffEnd, new VelvitroEvent(onHeroBuffEnd));
		Model.eventManager.removeEventListener(BaseEvent.HeroReload, new VelvitroEvent(onHeroReload));
		Model.eventManager.removeEventListener(BaseEvent.HeroKill, new VelvitroEvent(onHeroKill));
	}
	
	public override void updateData(object data)
	{
		base.updateData(data);
		
		init();
		
		// Any data that is not a HeroController, including null, hides the bar and leaves hc null,
		// so Update returns early.
		hc = data as HeroController;
		
		if (hc == null)
		{
			this.gameObject.SetActive(false);
			return;
		}
		
		this.gameObject.SetActive(true);
		
		// Places the bar at once instead of waiting for the next frame's Update.
		Update();

		BattleUserVo battleUserVo = Model.battleVo.getBattleUserVo(hc.RUid);
		officialBg.gameObject.SetActive(true);
		officialBg.spriteName = battleUserVo.battleData.officialId.ToString();
		labName.text = battleUserVo.battleData.name;
		vip.updateData(new BaseVipVo(battleUserVo.battleData.vipLevel,
		                          battleUserVo.battleData.blueVipType,
		                          battleUserVo.battleData.blueVipLevel,
		                          battleUserVo.battleData.isBlueYearVip,
		                          labName));

		heroType.spriteName = string.Format("type_{0}", BaseData.HeroBaseMap[battleUserVo.battleData.heroId].HeroType);
		
		// The local player's hero is green. Outside ONE_VS_ALL, a hero on the local team, or on
		// TEAM_ID_1 when watching as an observer, is blue. In ONE_VS_ALL, a copy whose RUid is the
		// local user is blue. Every other hero is red.
		if (hc.Uid == AppDelegate.UID)
		{
			labName.color = Color.green;
			
			blood.spriteName = "battle_blood";
		}
		else if (SingtonMgr.gameManager.BattleType != 
		         protocol.BATTLE_TYPE.ONE_VS_ALL && (hc.TeamId == SingtonMgr.gameManager.MyTeamId || (Model.battleVo.isObserver && hc.TeamId == TeamID.TEAM_ID_1)))
		{
			labName.color = new Color(0.18f, 0.76f, 0.92f, 1);
			
			blood.spriteName = "battle_blood_blue";
		}
		else if(SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ONE_VS_ALL && hc.RUid == AppDelegate.UID && hc.isCopy == true)
		{
			labName.color = new Color(0.18f, 0.76f, 0.92f, 1);
			
			blood.spriteName = "battle_blood_blue";
		}
		else
		{
			labName.color = Color.red;
			
			blood.spriteName = "battle_blood_red";
		}
		
		// getHpPercent is divided by 100 to fit the slider's 0 to 1 range; 75 becomes 0.75.
		bloodSlider.value = hc.attrManager.getHpPercent() / 100;
		
		// Clears what is left from any hero this item showed before: the debuff row, the buffs and
		// the reload bar.
		debuff.SetActive(false);
		
		buffList.Clear();
		
		buffGrid.flushData();
		
		reloadSlider.gameObject.SetActive(false);
		
		// The local player's bar gets the higher panel depth, so it draws over the other bars.
		uiPanel.depth = hc.Uid.Equals(AppDelegate.UID) ? 750 : 700;
		
		currentState = BattleHeroItemEnum.show;
		
		reset();
	}
	
	private void reset()
	{
		// show gives alpha 1, hide gives 0.2 and any other state gives 0. A hidden hero of the
		// local team stays faintly visible, while any state set to otherhide makes the bar vanish.
		float alpha = currentState == BattleHeroItemEnum.show ? 1 : currentState == BattleHeroItemEnum.hide ? 0.2f : 0;
		
		// The grid's buff items get the same alpha, so the whole bar fades together.
		foreach (BaseItemRender item in buffGrid.views)
		{
			BattleBuffItem buffItem = item as BattleBuffItem;
			
			buffItem.reset(alpha);
		}
		
		debuffIcon.alpha = alpha;
		
		debuffSlider.alpha = alpha;
		
		labName.alpha = alpha;
		
		heroType.alpha = alpha;
		
		bgHeroType.alpha = alpha;
		
		bloodSlider.alpha = alpha;
		
		reloadSlider.alpha = alpha;

		vip.labVip.alpha = alpha;
		vip.vipBg.alpha = alpha;
		vip.blueVip.alpha = alpha;
		vip.blueVipYear.alpha = alpha;
		officialBg.alpha = alpha;
		
	}
	
	private void onHpUpdate(GameEventArgs e)
	{
		HeroAttr data = e.data as HeroAttr;
		
		// The check compares references against this hero's attribute manager, so health changes
		// of other heroes are ignored.
		if (data == hc.attrManager)
		{
			bloodSlider.value = data.getHpPercent() / 100;
		}
	}
	
	private void onHeroHide(GameEventArgs e)
	{
		HeroController data = e.data as HeroController;
		
		if (hc == data)
		{
			// A hiding hero on the local team is dimmed to 0.2 and any other hiding hero goes to
			// 0. When Hide turns off but TotalHide is still set, the state is left as it was, and
			// the total hide keeps the bar invisible.
			if (data.Hide == true)
			{
				if (data.TeamId == SingtonMgr.gameManager.MyTeamId)
				{
					currentState = BattleHeroItemEnum.hide;
				}
				else
				{
					currentState = BattleHeroItemEnum.otherhide;
				}
			}
			else if (data.TotalHide == false)
			{
				currentState = BattleHeroItemEnum.show;
			}
			
			reset();
		}
	}
	
	private void onTotalHeroHide(GameEventArgs e)
	{
		HeroController data = e.data as HeroController;
		
		if (hc == data)
		{
			// Mirror of onHeroHide: a total hide always makes the bar invisible, and the bar
			// returns to show only if the ordinary Hide flag is also off.
			if (data.TotalHide == true)
			{
				currentState = BattleHeroItemEnum.otherhide;
			}
			else if (data.Hide == false)
			{
				currentState = BattleHeroItemEnum.show;
			}
			
			reset();
		}
	}
	
	private void onHeroDebuffStart(GameEventArgs e)
	{
		BuffDetail data = e.data as BuffDetail;
		
		if (data == null)
		{
			return;
		}
		
		if (data.Uid.Equals(hc.Uid) == false)
		{
			return;
		}
		
		// Only one debuff is shown at a time; a new one replaces the previous one and restarts the
		// countdown.
		debuffBase = data.BuffBase;
		
		totalDebuffTime = debuffBase.Time;
		
		// When the debuff row first appears and buffs are already listed, the buff grid moves up
		// to make room.
		if (debuff.activeInHierarchy == false)
		{
			debuff.SetActive(true);
			
			if (buffList.Count > 0)
			{
				buffGrid.transform.localPosition = upPosition;
			}
		}
		
		// The icon index starts as the debuff type and is then overridden. The table checks run in
		// order, so a later match wins: a type found in both the speed-comedown and dizziness
		// tables ends as debuff_10007, and any type in the restriction table ends as debuff_10022.
		int index = (int)debuffBase.Type;
		
		if ((int)debuffBase.Type == (int)BUFF_TYPE.GENERAL_SPEED_COMEDOWN_TYPE 
		    || (int)debuffBase.Type == (int)BUFF_TYPE.VIOLENT_SPEED_COMEDOWN_TYPE)
		{
			index = 5;
		}
		
		if (CommonSkillFactory.SpeedComedownBuffTypeTb.Contains((int)debuffBase.Type))
		{
			index = 10008;
		}
		
		if (CommonSkillFactory.DizzinessBuffTypeTb.Contains((int)debuffBase.Type))
		{
			index = 10007;
		}
		
		if (CommonSkillFactory.RestrictionBuffTypeTb.Contains((int)debuffBase.Type))
		{
			index = 10022;
		}
		
		debuffIcon.spriteName = string.Format("debuff_{0}", index);
		
		redrawDebuffSlider();
		
		// The old coroutine is stopped first, so only one countdown runs, against the new
		// debuffBase.
		if (debuffCoroutine != null)
		{
			StopCoroutine(debuffCoroutine);
		}
		
		debuffCoroutine = StartCoroutine(countdownDebuff());
	}
	
	private void onHeroDebuffEnd(GameEventArgs e)
	{
		BuffDetail data = e.data as BuffDetail;
		
		if (data == null)
		{
			return;
		}
		
		if (data.Uid.Equals(hc.Uid) == false)
		{
			return;
		}
		
		if (debuffBase == null)
		{
			return;
		}
		
		if (data.BuffBase == null)
		{
			return;
		}
		
		// An end event for a different debuff type is ignored, so the end of an older debuff does
		// not hide the one on display.
		if ((int)debuffBase.Type != (int)data.BuffBase.Type)
		{
			return;
		}
		
		debuff.SetActive(false);
		
		if (buffList.Count > 0)
		{
			buffGrid.transform.localPosition = downPosition;
		}
		
		if (debuffCoroutine != null)
		{
			StopCoroutine(debuffCoroutine);
			
			debuffCoroutine = null;
		}
	}
	
	/// <summary>
	/// This loop never ends by itself; it runs until onHeroDebuffStart or onHeroDebuffEnd stops it.
	/// </summary>
	private IEnumerator countdownDebuff()
	{
		while (true)
		{
			yield return new WaitForEndOfFrame();
			
			redrawDebuffSlider();
		}
	}
	
	private void redrawDebuffSlider()
	{
		// Ratio of the debuff's current Time to the value taken at start; with 6 at start and 3
		// now, the slider reads 0.5.
		debuffSlider.value = debuffBase.Time / totalDebuffTime;
	}
	
	private void onHeroReload(GameEventArgs e)
	{
		GunController gun = e.data as GunController;
		
		if (null == gun)
		{
			return;
		}
		
		if (hc == null || null == hc.gunCtrl)
		{
			return;
		}
		
		if (gun != hc.gunCtrl)
		{
			return;
		}
		
		// The reload time at this moment is taken as the full length, so the slider starts at 1
		// and falls as gun.ReloadBulletTime drops.
		totalReloadBulletTime = gun.ReloadBulletTime;
		
		reloadSlider.gameObject.SetActive(true);
		
		redrawReloadSlider();
		
		StopCoroutine(countdownReload());
		
		StartCoroutine(countdownReload());
	}

	private void onHeroKill(GameEventArgs e)
	{
		KillInfo killInfo = e.data as KillInfo;
		
		// Only the killer's bar reacts, and only once its lsKillNum from gameData reaches 7.
		if(killInfo.kUid.Equals(hc.Uid) == true)
		{
			KillData killData = SingtonMgr.gameData.getKillData((string)hc.Uid);
			
			if(killData.lsKillNum >= 7)
			{
				BattleUserVo battleUserVo = Model.battleVo.getBattleUserVo((string)hc.Uid);
				
				if(battleUserVo != null)
				{
					SkillExpBaseVo skillExpBaseVo = Proxy.heroProxy.getSkillExp(battleUserVo.battleData.heroId, battleUserVo.battleData.proficiency);
					
					if(skillExpBaseVo != null)
					{
						proficiency.spriteName = Proxy.heroProxy.getProficiencyIcon(skillExpBaseVo.Id);
						
						// Turning the object off and on again makes its components receive
						// OnDisable and OnEnable once more.
						proficiency.gameObject.SetActive(false);
						proficiency.gameObject.SetActive(true);
					}
				}
			}
		}
	}
	
	private IEnumerator countdownReload()
	{
		while (true)
		{
			yield return new WaitForEndOfFrame();
			
			redrawReloadSlider();
			
			// Once the gun's reload time reaches zero or below, the slider hides itself and the
			// loop ends.
			if (hc.gunCtrl.ReloadBulletTime <= 0)
			{
				reloadSlider.gameObject.SetActive(false);
				
				break;
			}
		}
	}
	
	private void redrawReloadSlider()
	{
		reloadSlider.value = hc.gunCtrl.ReloadBulletTime / totalReloadBulletTime;
	}
	
	private void onHeroBuffStart(GameEventArgs e)
	{
		BuffDetail data = e.data as BuffDetail;
		
		if (data == null)
		{
			return;
		}
		
		if (data.Uid.Equals(hc.Uid) == false)
		{
			return;
		}
		
		// Maps the buff type to an icon number. The tables are checked in the order shown, giving
		// 5, 6, 7 or 8, and the first match wins; any other type uses 1.
		int index = 1;
		
		if (CommonSkillFactory.NormalAtkReboundBuffTypeTb.Contains((int)data.BuffBase.Type))
		{
			index = 5;
		}
		else if (CommonSkillFactory.NormalAtkPenetrateBuffTypTb.Contains((int)data.BuffBase.Type))
		{
			index = 6;
		}
		else if (CommonSkillFactory.NormalAtkCritBuffTypeTb.Contains((int)data.BuffBase.Type))
		{
			index = 7;
		}
		else if (CommonSkillFactory.AddBloodNumByNormalAtkBuffTypeTb.Contains((int)data.BuffBase.Type))
		{
			index = 8;
		}
		
		string buffStr = string.Format("prop_{0}", index);
		
		// Entries are keyed by icon name, so several buff types that map to the same icon share a
		// single entry.
		if (buffList.Find(a => a.icon == buffStr) == null)
		{
			buffList.Add(new BattleBuffItemVo(buffStr));
		}
		
		// The grid sits above the debuff row when that row is visible, and in the lower slot
		// otherwise.
		buffGrid.transform.localPosition = debuff.activeInHierarchy ? upPosition : downPosition;
		
		buffGrid.flushData();
	}
	
	private void onHeroBuffEnd(GameEventArgs e)
	{
		BuffDetail data = e.data as BuffDetail;
		
		if (data == null)
		{
			return;
		}
		
		if (data.Uid.Equals(hc.Uid) == false)
		{
			return;
		}
		
		// Uses the same mapping as onHeroBuffStart, so the end event finds the entry the start
		// created.
		int index = 1;
		
		if (CommonSkillFactory.NormalAtkReboundBuffTypeTb.Contains((int)data.BuffBase.Type))
		{
			index = 5;
		}
		else if (CommonSkillFactory.NormalAtkPenetrateBuffTypTb.Contains((int)data.BuffBase.Type))
		{
			index = 6;
		}
		else if (CommonSkillFactory.NormalAtkCritBuffTypeTb.Contains((int)data.BuffBase.Type))
		{
			index = 7;
		}
		else if (CommonSkillFactory.AddBloodNumByNormalAtkBuffTypeTb.Contains((int)data.BuffBase.Type))
		{
			index = 8;
		}
		
		string buffStr = string.Format("prop_{0}", index);
		
		// Removes the entry for this icon; when there is none, Find returns null and Remove leaves
		// the list unchanged.
		buffList.Remove(buffList.Find(a => a.icon == buffStr));
		
		buffGrid.flushData();
	}
}
