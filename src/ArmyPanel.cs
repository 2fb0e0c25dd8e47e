/*
 * Army main panel with a tab strip and four sub-panels. The selected tab lives on
 * Proxy.armyProxy.selectedTab, so it survives hiding and reopening. Selecting a tab stores the
 * enum and redraws. The tab items are rebuilt first, because each reads the selection in its
 * constructor. Then every sub-panel is hidden, and the chosen tab either shows its panel directly
 * or sends a request whose reply shows it.
 */
using UnityEngine;
using protocol;
using System.Collections.Generic;

public class ArmyPanel : MonoBehaviour{
	public SwitchComponent switchComponent;
	private bool isInit = false;
	public DataGroup tabGrid;
	public List<ArmyTabItemVo> tabList = new List<ArmyTabItemVo>();
	private Dictionary<ArmyTabEnum,string> tabNames = new Dictionary<ArmyTabEnum, string>(){{ArmyTabEnum.chat,"互动"},{ArmyTabEnum.good,"物资"},{ArmyTabEnum.armyShop,"商店"},{ArmyTabEnum.menber,"成员"},{ArmyTabEnum.rank,"排行"}};
	public ChatPanel chatPanel;
	public MenberPanel menberPanel;
	public ArmyShopPanel armyShopPanel;
	public ArmyGoodPanel armyGoodPanel;
	private void init()
	{
		if (isInit)
			return;
		isInit = true;
		Utils.addUIItemComponent (this, new string[] {
			"chatPanel",
			"menberPanel",
			"armyShopPanel",
			"armyGoodPanel"
		}, string.Empty);
		Utils.setUiItemWithSameName (this, new string[] {
			"tabGrid"
		}, "tab");
		tabGrid.init (tabList, typeof(ArmyTabItem));
	}

	private void Awake()
	{
		init ();
	}

	public void show()
	{
		init ();
		gameObject.SetActive (true);
		redraw ();
	}

	public void hide()
	{
		gameObject.SetActive (false);
	}

	private void redraw()
	{
		redrawTabInfo();
		redrawTabPanel();
	}
	
	public void selectTab(ArmyTabEnum armyTabEnum)
	{
		// Clicking the already selected tab does nothing, so its request is not sent again.
		if (Proxy.armyProxy.selectedTab == armyTabEnum)
			return;
		Proxy.armyProxy.selectedTab = armyTabEnum;
		redraw ();
	}
	private void redrawTabInfo()
	{
		// The list is cleared and refilled, not replaced, because tabGrid was initialised with
		// this same instance.
		tabList.Clear ();
		foreach (KeyValuePair<ArmyTabEnum,string> kvp in tabNames) {
			ArmyTabEnum armyTabEnum = kvp.Key;
			string labelName = kvp.Value;
			tabList.Add(new ArmyTabItemVo(labelName, armyTabEnum));
		}
		tabGrid.flushData ();
	}
	
	private void redrawTabPanel()
	{
		menberPanel.hide ();
		chatPanel.hide ();
		armyShopPanel.hide ();
		armyGoodPanel.hide ();
		switch (Proxy.armyProxy.selectedTab) {
		case ArmyTabEnum.chat:
			Proxy.armyProxy.UpItemNum = 20;
			new ArmyChatInfoListRqst(0,Proxy.armyProxy.UpItemNum,false).send();
			chatPanel.show();
			break;
			
		case ArmyTabEnum.menber:
			menberPanel.show();
			break;
			
		// Shop and goods tabs only send a request; the reply handlers in ArmyProxy call show on
		// the matching panel.
		case ArmyTabEnum.armyShop:
			new BaseRqst(MSG.ArmyShopList).send();
			break;
			
		case ArmyTabEnum.good:
			new BaseRqst(MSG.ArmyDevoteInfo).send();
			break;
		case ArmyTabEnum.rank:
			Proxy.rankProxy.show();
			Proxy.rankProxy.view.OnClickArmyRank();
			break;
		default:
			break;
		}
	}
}
