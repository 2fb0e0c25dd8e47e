/*
 * Shows the local player's kill, death and assist counts, with buttons for battle data, settings
 * and, in some battle types, exit. show resets the exit vote gate, draws the counts and lays the
 * buttons out for the current battle type.
 */
using UnityEngine;

public class BattleKillPanel : MonoBehaviour
{
	public UILabel labBeKill;
	
	public UILabel labKill;

	public UILabel labAssist;
	
	public GameObject btnSetting;
	
	public GameObject btnShowData;
	
	public GameObject btnExit;

	public GameObject bg;

	public GameObject killGrid;
	
	private bool isInit = false;

	/// <summary>
	/// Multiplier for the GameTime threshold the exit button must pass; it rises by one each time a
	/// vote is opened.
	/// </summary>
	private int voteIndex = 1;
	
	private void init()
	{
		if (isInit == true)
		{
			return;
		}
		
		isInit = true;
		
		Utils.setUiItemWithSameName(this, new string[]{ "btnShowData", "btnSetting", "btnExit", "bg" , "killGrid" }, string.Empty);
		
		Utils.setUiItemWithSameName(this, new string[]{ "labKill" }, "killGrid/kill");
		
		Utils.setUiItemWithSameName(this, new string[]{ "labBeKill" }, "killGrid/beKill");

		Utils.setUiItemWithSameName(this, new string[]{ "labAssist" }, "killGrid/assist");

		UIEventListener.Get(btnShowData).onClick = onClickShowData;

		UIEventListener.Get(btnSetting).onClick = onClickSetting;

		UIEventListener.Get(btnExit).onClick = onCLickExit;
	}

	private void onCLickExit(GameObject go)
	{
		// With voteIndex 1 the button works once GameTime reaches 180, then 360, then 540; earlier
		// clicks only show a text tip.
		if (SingtonMgr.gameManager.GameTime < voteIndex *180)
		{
			Proxy.textTipProxy.addText("3分钟后才可开启结束战斗投票");
			return;
		}

		voteIndex += 1;

		onClickExitPve();
	}
	/// <summary>
	/// pve地图点击退出
	/// </summary>
	public void onClickExitPve()
	{
		Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.PvpQuitVotePanelShow));
	}

	private void onClickShowData(GameObject go)
	{
		View.battleView.battleDataPanel.show();
	}
	
	private void onClickSetting(GameObject go)
	{
		View.battleView.battleSetPanel.show();
	}
	
	private void Awake()
	{
		init();
	}
	
	public void show()
	{
		init();

		// Resetting on every show starts each battle's vote gate from the first threshold again.
		voteIndex = 1;
		
		gameObject.SetActive(true);
		
		redraw();

		redrawTheBtnGrid();
	}

	/// <summary>
	/// 绘制退出按钮
	/// </summary>
	private void redrawTheBtnGrid()
	{
		// Only SPECIAL_TASK and PLUNDER show the exit button; the kill grid, the other buttons and
		// the background shift left to make room for it.
		if (Model.battleVo.battleType == protocol.BATTLE_TYPE.SPECIAL_TASK || Model.battleVo.battleType == protocol.BATTLE_TYPE.PLUNDER)
		{
			btnExit.SetActive(true);

			killGrid.gameObject.transform.localPosition = new Vector3(-253.9f,-3.6f);

			btnShowData.gameObject.transform.localPosition = new Vector3(60.5f,-3.3f);

			btnSetting.gameObject.transform.localPosition = new Vector3(119.27f,-3.3f);

			bg.gameObject.transform.localPosition = new Vector3(-281.1f,24.4f);

			btnExit.gameObject.transform.localPosition = new Vector3(177.68f,-3.3f);
		}
		else
		{
			btnExit.SetActive(false);

			killGrid.gameObject.transform.localPosition = new Vector3(-196.9f,-3.6f);
			
			btnShowData.gameObject.transform.localPosition = new Vector3(117.5f,-3.3f);
			
			btnSetting.gameObject.transform.localPosition = new Vector3(176.27f,-3.3f);

			bg.gameObject.transform.localPosition = new Vector3(-224.1f,24.4f);
		}
	}
	
	public void hide()
	{
		gameObject.SetActive(false);
	}
	
	public void redraw()
	{
		// The counts come from gameData for the local UID.
		KillData killData = SingtonMgr.gameData.getKillData((string)AppDelegate.UID);

		labBeKill.text = killData.deadNum.ToString();

		labKill.text = killData.killNum.ToString();

		labAssist.text = killData.assistNum.ToString();
	}
}
