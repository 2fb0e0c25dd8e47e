/*
 * Death countdown overlay. show stores a callback, a tip text and the killer's uid. It then fades
 * a dark background in steps, writes the starting countdown and shows the killer's name and skin.
 * While enabled, it redraws the remaining seconds on each DeadTimeDown event. It calls the stored
 * callback whenever an event finds the count at zero or below.
 */
using System.Collections;
using UnityEngine;

public class BattleCountdownPanel : MonoBehaviour
{
	public UILabel labCountdown;
	public UILabel labTip;
	public UISprite battleBgBlack;
	public BattleEnemyHeroItem battleEnemyHeroItem;
	
	private bool isInit = false;
	private EventDelegate.Callback countdownEnd;
	private string strTip;
	private string killUID;

	private void init()
	{
		if (isInit == true)
		{
			return;
		}
		
		isInit = true;
		Utils.addUIItemComponent(this, new string[]{"battleEnemyHeroItem"}, string.Empty);
		Utils.setUiItemWithSameName(this, new string[]{"labCountdown", "labTip", "battleBgBlack"}, string.Empty);
	}

	private void Awake()
	{
		init();
	}

	private void OnEnable()
	{
		Model.eventManager.addEventListener(BaseEvent.DeadTimeDown, onDeadTimeDown, 0);
	}

	private void OnDisable()
	{
		Model.eventManager.removeEventListener(BaseEvent.DeadTimeDown, onDeadTimeDown);
	}

	private void onDeadTimeDown(GameEventArgs e)
	{
		var heroController = HeroManger.Instance.getMyHero();
		// Remaining seconds are deadTimeDown minus deadTime, rounded up, so 4.2 seconds left shows
		// 5 and 0.1 shows 1. Only a value of 0 or less fires the callback.
		int countdown = UnityEngine.Mathf.CeilToInt(heroController.deadTimeDown - heroController.deadTime);
		redrawCountdown(countdown.ToString());
		if (countdown <= 0 && countdownEnd != null)
		{
			countdownEnd();
			return;
		}
	}
	
	public void show(EventDelegate.Callback countdownEnd, string strTip, string killUID)
	{
		init();
		gameObject.SetActive(true);
			
		this.countdownEnd = countdownEnd;
		this.strTip = strTip;
		this.killUID = killUID;
		
		startBg();
		startCountdown();
		redraw();
	}

	public void hide()
	{
		gameObject.SetActive(false);
	}

	public void redraw()
	{
		redrawTip();
		redrawEnemy();
	}
	
	private void redrawTip()
	{
		labTip.text = strTip;
	}
	
	private void redrawEnemy()
	{
		BattleUserVo battleUserVo = new BattleUserVo();
		// Clone battles look the killer up among clone users; other modes use normal battle users.
		// If nothing matches, the enemy item is given null.
		if (Model.battleVo.battleType == protocol.BATTLE_TYPE.CLONE)
		{
			battleUserVo = Model.battleVo.getBattleCloneUserVo(killUID);
		}
		else
		{
			battleUserVo = Model.battleVo.getBattleUserVo(killUID);
		}
		
		battleEnemyHeroItem.updateData(battleUserVo == null ? null : new BattleEnemyHeroItemVo(battleUserVo.battleData.name, battleUserVo.battleData.skinId));
	}

	private void startCountdown()
	{
		// The first number shown is the full deadTimeDown value, written before any event arrives.
		// It is not rounded like the event path, so a fractional value shows its decimals.
		redrawCountdown(HeroManger.Instance.getMyHero().deadTimeDown.ToString());
	}

	private void startBg()
	{
		battleBgBlack.alpha = 0.5f;
		// The background alpha steps from 0.5 to 0.3 after one second and to 0.1 after two.
		StartCoroutine(delayBg());
	}

	private IEnumerator delayBg()
	{
		yield return new WaitForSeconds(1);
		battleBgBlack.alpha = 0.3f;
		yield return new WaitForSeconds(1);
		battleBgBlack.alpha = 0.1f;
	}
	
	private void redrawCountdown(string time)
	{
		labCountdown.text = time;
	}
}
