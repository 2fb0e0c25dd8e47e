/*
 * Boss health bar that starts full on show, then follows boss HP events while enabled and hides
 * itself once HP reaches zero.
 */
using UnityEngine;

public class BattleBossHpPanel : MonoBehaviour
{
	public UISprite progressBar;
	
	private bool isInit = false;
	
	private void init()
	{
		if (isInit == true)
		{
			return;
		}
		
		isInit = true;
		
		Utils.setUiItemWithSameName(this, new string[]{"progressBar"}, "bossProgressItem");
	}

	private void OnEnable()
	{
		Model.eventManager.addEventListener(BaseEvent.PveBossHpChange, onPveBossHpChange, 0);
	}

	private void onPveBossHpChange(GameEventArgs e)
	{
		// The event payload is the current HP, divided by the Live value of the MonsterBaseMap
		// entry keyed 100. For example, 500 against a Live of 1000 gives a half-filled bar.
		progressBar.fillAmount = (float)e.data / BaseData.MonsterBaseMap[100].Live;
		if ((float)e.data <= 0)
		{
			hide();
		}
	}

	private void OnDisable()
	{
		Model.eventManager.removeEventListener(BaseEvent.PveBossHpChange, onPveBossHpChange);
	}
	
	private void Awake()
	{
		init();
	}

	public void show()
	{
		gameObject.SetActive(true);
		init();
		
		redraw();
	}
	
	private void redraw()
	{
		progressBar.fillAmount = 1;
	}

	public void hide()
	{
		gameObject.SetActive(false);
	}
}
