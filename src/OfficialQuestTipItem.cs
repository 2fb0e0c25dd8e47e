/*
 * Renders one official-quest tip row with its reward icons. The data object resolves a task id
 * against SpecialTaskBaseMap to get the name, description, target and gift id. It marks the task
 * as reached once progress meets the target. updateData picks one of three visual states from the
 * claimed flag and that mark. It then rebuilds the shared reward list from GiftBaseMap and
 * refreshes the grid.
 */
using System.Collections.Generic;
using UnityEngine;

public class OfficialQuestTipItemVo
{
	public int id;
	public int currentGoalNum;
	public int ConditionNum;
	public int giftId;
	public bool rewardState = false;
	public bool isGet;

	public string TaskName;
	public string TaskDesc;

	public OfficialQuestTipItemVo(int id, int num,int hp,bool rewardState)
	{
		
		init (id, num,hp,rewardState);
	}
    /// <summary>
    /// id- 序号 num-进度  hp-条件 rewardState-状态;
    /// </summary>
	private void init(int id, int num,int hp,bool rewardState)
	{
		this.id = id;
        // Ids of 200 and above get a suffix added to the task name.
        this.TaskName = id < 200 ? BaseData.SpecialTaskBaseMap[id].Name : BaseData.SpecialTaskBaseMap[id].Name + "[公共]";
        // Intro receives the target as {0} and progress as {1}.
        this.TaskDesc = string.Format(BaseData.SpecialTaskBaseMap[id].Intro, BaseData.SpecialTaskBaseMap[id].TargetNum, num);
		this.currentGoalNum = num;
		this.ConditionNum = BaseData.SpecialTaskBaseMap[id].TargetNum;
		this.rewardState = rewardState;
		this.giftId = BaseData.SpecialTaskBaseMap[id].GiftId;
		// isGet ends up true exactly when progress has reached the target, as with 5/5 or 6/5.
		if(currentGoalNum >= ConditionNum){
			this.isGet = true;
		}else if(currentGoalNum< ConditionNum){
			this.isGet = false;
		}
	}
}
public class OfficialQuestTipItem : BaseItemRender
{
    public UISprite getSprite;
	public UISprite rewardBigSprite;
    public UILabel titleLabel;
    public UILabel decLabel;
	public UILabel progressName;
	public GameObject btnGet;
	public GameObject btnGo;
	public DataGroup rewardGrid;
	public OfficialQuestTipItemVo vo;
    private bool isInit = false;
	public List<OfficialRewardItemVo> rewardList = new List<OfficialRewardItemVo>();//奖励数组
    protected virtual void init()
    {
        if (isInit)
            return;
        isInit = true;
		Utils.setUiItemWithSameName(this, new string[] { "getSprite","rewardBigSprite", "titleLabel", "decLabel","btnGet","btnGo","progressName","rewardGrid" }, string.Empty);
		// The grid is bound to rewardList once. Later updates change that same list and call
		// flushData instead of rebinding.
		rewardGrid.init (rewardList,typeof(OfficialRewardItem));
		UIEventListener.Get (btnGet).onClick = onAchievementReward;//领取奖励
    }

	private void onAchievementReward(GameObject go)
	{
		
	}
    
    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        vo = data as OfficialQuestTipItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
		titleLabel.text = vo.TaskName;
		decLabel.text = string.Format("{0}", vo.TaskDesc);
		progressName.text = string.Format("进度{0}/{1}",vo.currentGoalNum,vo.ConditionNum);
		// Claimed shows the "get" mark and no buttons. Not claimed but reached shows only the
		// claim button. Otherwise the "unget" mark shows.
		if (vo.rewardState == true) {
			getSprite.gameObject.SetActive(true);
			getSprite.spriteName = "get";
			btnGet.SetActive(false);
			btnGo.SetActive (false);
		} else {
			if (vo.isGet == true) {
				btnGet.SetActive(true);
				btnGo.SetActive (false);
				getSprite.gameObject.SetActive(false);
			} else {
				getSprite.gameObject.SetActive(true);
				getSprite.spriteName = "unget";
				btnGet.SetActive (false);
				btnGo.SetActive (false);
			}
		}
		// The list is cleared first so a reused row does not keep the previous task's rewards.
		rewardList.Clear ();
		IList<GiftBaseVo> gifttemp = BaseData.GiftBaseMap [vo.giftId];
		// Each gift entry becomes a CommonItem wrapped for OfficialRewardItem.
		foreach (var gift in gifttemp) {
			protocol.CommonItem item = new protocol.CommonItem ();
			item.ItemType = (protocol.ITEM_TYPE)gift.ItemType;
			item.ItemId = (int)gift.ItemId;
			item.ItemNum = gift.ItemNum;
			rewardList.Add (new OfficialRewardItemVo (item));
		}
		rewardGrid.flushData ();
    }
}
