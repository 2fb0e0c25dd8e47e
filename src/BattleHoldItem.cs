/*
 * Shows the state of one numbered point in battle as a text, a colour, an icon and a background.
 * BattleHoldItemVo derives all four from an id and a state. While enabled, the item listens for
 * JudianDetail events and rebuilds itself from a new vo whenever one carries its id.
 */
using UnityEngine;

public class BattleHoldItem : BaseItemRender
{
	public UISprite icon;
	
	public UISprite bg;
	
	public UILabel labHold;
	
	private bool isInit = false;
	
	private BattleHoldItemVo vo;
	
	private void init()
	{
		if (isInit == true)
		{
			return;
		}
		
		isInit = true;
		
		Utils.setUiItemWithSameName(this, new string[]{ "labHold", "icon", "bg" });
	}
	
	void OnEnable()
	{
		Model.eventManager.addEventListener(BaseEvent.JudianDetail, new VelvitroEvent(onJudianDetail));
	}
	
	void OnDisable()
	{
		Model.eventManager.removeEventListener(BaseEvent.JudianDetail, new VelvitroEvent(onJudianDetail));
	}
	
	private void onJudianDetail(GameEventArgs e)
	{
		JudianDetail data = e.data as JudianDetail;
		
		// Events for other ids are ignored; a matching one rebuilds the vo from the event's id and
		// state.
		if (data.id != vo.id)
		{
			return;
		}
		
		updateData(new BattleHoldItemVo(data.id, data.state));
	}
	
	void Awake()
	{
		init();
	}
	
	public override void updateData(object data)
	{
		base.updateData(data);
		
		init();
		
		vo = data as BattleHoldItemVo;
		
		// Data that is not a BattleHoldItemVo, including null, hides the item.
		if (vo == null)
		{
			this.gameObject.SetActive(false);
			return;
		}
		
		this.gameObject.SetActive(true);
		
		labHold.text = vo.strHold;
		
		labHold.color = vo.holdColor;
		
		icon.spriteName = vo.icon;
		
		bg.spriteName = vo.bg;
	}
}

public class BattleHoldItemVo
{
	public string strHold;
	
	public string icon;
	
	public string bg;
	
	public int id;
	
	public Color holdColor;
	
	public BattleHoldItemVo(int id, int state)
	{
		string strId = string.Empty;
		
		// Ids 1 to 4 become the letters a to d used in the icon name; any other id leaves the
		// letter empty.
		switch (id)
		{
			case 1:
				strId = "a";
				break;
				
			case 2:
				strId = "b";
				break;
				
			case 3:
				strId = "c";
				break;
				
			case 4:
				strId = "d";
				break;
		}
		
		string front = string.Empty;
		
		this.id = id;

		// States 1 and 2 use the prefix zl, 3 and 4 use wf, and 5 and 6 use df. In ESCAPE battles,
		// states 1, 4 and 6 get different texts. An unknown state leaves the prefix empty, the
		// text null and the colour at its default of all zeros.
		switch (state)
		{
			case 1:
				strHold = "中立";
				
				front = "zl";
				
				holdColor = Color.white;

				if(SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ESCAPE)
				{
					strHold = "未被占领";
				}
				break;
				
			case 2:
				strHold = "争夺中";
				
				front = "zl";
				
				holdColor = Color.white;
				break;
				
			case 3:
				strHold = "我方占领中";
				
				front = "wf";
				
				holdColor = Utils.hexToColor("c8f5ff");
				break;
				
			case 4:
				strHold = "我方占领";
				
				front = "wf";
				
				holdColor = Utils.hexToColor("c8f5ff");

				if(SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ESCAPE)
				{
					strHold = "已被占领";
				}
				break;
				
			case 5:
				strHold = "敌方占领中";
				
				front = "df";
				
				holdColor = Utils.hexToColor("ffee9d");
				break;
				
			case 6:
				strHold = "敌方占领";
				
				front = "df";
				
				holdColor = Utils.hexToColor("ffee9d");

				if(SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ESCAPE)
				{
					strHold = "已被占领";
				}
				break;
		}
		
		// For id 2 in state 5, the icon is judian_df_b and the background is judianbg_df.
		icon = string.Format("judian_{0}_{1}", front, strId);
		
		bg = string.Format("judianbg_{0}", front);
	}
}
