/*
 * Battle HUD panel for army mode that shows a remaining-time clock, a boss HP bar and a quit-vote
 * panel. Child references are bound once by init. Both Awake and show call init, so whichever runs
 * first does the binding. While enabled, the panel listens on the shared event manager for clock
 * ticks and two quit-vote events. It removes those listeners on disable, so a hidden panel does
 * not react.
 */
using UnityEngine;

public class BattleArmyPanel : MonoBehaviour
{
	public BattleArmyBossHpPanel battleArmyBossHpPanel;
	public BattlePveVotePanel votePanel;
	public UILabel labTime;

	private bool isInit = false;
	
	private void init()
	{
		if (isInit == true)
		{
			return;
		}
		
		isInit = true;
		Utils.setUiItemWithSameName(this, new string[]{"labTime"}, "title");
		Utils.addUIItemComponent(this, new string[]{"battleArmyBossHpPanel", "votePanel"}, string.Empty);
	}

	private void OnEnable()
	{
		Model.eventManager.addEventListener(BaseEvent.GameTimeChanged, onGameTimeChanged, 0);
		Model.eventManager.addEventListener(BaseEvent.PvpQuitVotePanelShow, onPvpQuitVotePanelShow, 0);
		Model.eventManager.addEventListener(BaseEvent.PveQuitVote, onPveQuitVote, 0);
	}
	
	private void OnDisable()
	{
		Model.eventManager.removeEventListener(BaseEvent.GameTimeChanged, onGameTimeChanged);
		Model.eventManager.removeEventListener(BaseEvent.PvpQuitVotePanelShow, onPvpQuitVotePanelShow);
		Model.eventManager.removeEventListener(BaseEvent.PveQuitVote, onPveQuitVote);
	}
	
	private void onGameTimeChanged(GameEventArgs e)
	{
		redrawTime();
	}

	private void onPveQuitVote(GameEventArgs e)
	{
		// Repeat PvE vote events are ignored while the vote panel is already visible, so an open
		// vote is not restarted by showByVote.
		if (votePanel.gameObject.activeInHierarchy == true)
		{
			return;
		}
		
		votePanel.showByVote();
	}

	/// <summary>
	/// A PvP quit-vote event opens the vote panel and at once registers an agree through it.
	/// </summary>
	private void onPvpQuitVotePanelShow(GameEventArgs e)
	{
		votePanel.show();
		votePanel.onClickAgree();
	}
	
	private void Awake()
	{
		init();
	}

	public void show()
	{
		init();
		gameObject.SetActive(true);

		votePanel.hide();
		battleArmyBossHpPanel.show();
		
		redrawTime();
	}

	private void redrawTime()
	{
		// The remaining time is read as seconds, and only its Minutes and Seconds parts are shown.
		// For example, 3725 s (1 h 2 min 5 s) displays as 02:05, with the hour dropped.
		System.TimeSpan gapTime = System.TimeSpan.FromSeconds(SingtonMgr.gameManager.getRemainTime());
		labTime.text = string.Format("{0:D2}:{1:D2}", gapTime.Minutes, gapTime.Seconds);
	}
	
	public void hide()
	{
		gameObject.SetActive(false);	
	}
}
