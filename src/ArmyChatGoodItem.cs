/*
 * Shows an army supply request posted in army chat and lets other members answer it.
 * ArmyChatGoodItemVo copies the sender, post time, requested good id and helper list out of a
 * ChatInfo. ArmyChatGoodItem.show fills two parallel layouts, armyGood and armyGoodGet, with the
 * same name, time, count and progress, then shows one of them. Clicking the bag applies the same
 * gate as show: a closed request only asks the server for details, and an open one either sends
 * help or, when the player lacks the needed item, opens the ArmyGood2Tip prompt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using protocol;
/// <summary>
/// 军队item的数据类
/// </summary>
public class ArmyChatGoodItemVo
{
	public string name;
	public TimeSpan dateline;
	public int id;
	public long headImage;
	public int headBox;
	public int vipLevel;

    // 军团物资的ID
    public int armyGoodID;

    public List<CommonArmyRequestHelp> commonList = new List<CommonArmyRequestHelp>();

    public string uid;
	
	public ArmyChatGoodItemVo(ChatInfo chatInfo)
	{
		name = chatInfo.name;
		// show reads this span as negative for past posts and negates it before choosing seconds,
		// minutes, hours or days.
		dateline = Proxy.timeProxy.getTimeSpan(chatInfo.dateline);
		id = chatInfo.id;
		headImage = chatInfo.headImage;
		headBox = chatInfo.headBoxId;
        armyGoodID =chatInfo.armyRequest.goodId;
        // The Count of this list is the helper count that show and onClickEmpty compare against
        // the configured cap.
        commonList = chatInfo.armyRequest.helpList;
        uid = chatInfo.uid;
	}
}
/// <summary>
/// 军队物资的item的组件
/// </summary>
public class ArmyChatGoodItem : MonoBehaviour
{
    public UISprite luckyBagBg;                              // 离开与在线的背景
    public UISprite armygoodProgress;                        // 军队物资的进度条信息
    public UILabel luckyBagName;                             // 红包玩家的名字
    public UILabel luckyBagTime;                             // 派送的时间
    public UILabel cashTitle;                                // 物资的名字
    public UILabel armyGoofLabel;                            // 索取到的数量
    public UISprite armygoodProgressGet;                        // 军队物资的进度条信息
    public UILabel luckyBagNameGet;                             // 红包玩家的名字
    public UILabel luckyBagTimeGet;                             // 派送的时间
    public UILabel cashTitleGet;                                // 物资的名字
    public UILabel armyGoofLabelGet;                            // 索取到的数量
    public GameObject luckyBag;                              // 现金奖励时
    public GameObject luckyBagOpen;                             // 打开图标
    public MailRewardItem GoodItem;                   // 奖励
    public MailRewardItem GoodItemGet;                   // 奖励

    public GameObject armyGood;
    public GameObject armyGoodGet;
    public UISprite bgIcon;
    public UISprite icon;


    private ArmyChatGoodItemVo vo;
	
	private bool isInit = false;

	/// <summary>
	/// 组件初始化
	/// </summary>
	protected void init()
	{
		if (isInit)
			return;
		
		isInit = true;
		
		initItem();
		
		UIEventListener.Get(luckyBag).onClick = onClickEmpty;



		
	}

    private void onClickEmpty(GameObject go)
    {

        // The poster's details are stored on luckyBagTipProxy before the branch, so they are set
        // whichever request follows.
        Proxy.luckyBagTipProxy.headBox = vo.headBox;  //设置头像挂件
        Proxy.luckyBagTipProxy.headImage = vo.headImage;    //设置头像
        Proxy.luckyBagTipProxy.LuckyBagname = vo.name;      //设置名字
        Proxy.luckyBagTipProxy.vipLevel = vo.vipLevel;      //设置vip等级
        Proxy.luckyBagTipProxy.selectedId = vo.id;
        Proxy.luckyBagTipProxy.goodId = vo.armyGoodID;


        // This is the same test as in show. The request counts as closed when helpers have reached
        // the cap in VariableBaseMap[19], the player already helped, the player posted it, or
        // armyGoodRequestHelpNum is 10 or more. Closed requests only fetch details with
        // ArmyRequestInfoRqst.
        if (vo.commonList.Count >= BaseData.VariableBaseMap[19].intValue || vo.commonList.Exists(x => x.uid == Model.userVo.uid) || vo.uid == Model.userVo.uid || Proxy.armyNewProxy.armyGoodRequestHelpNum >= 10)
        {
            new ArmyRequestInfoRqst(vo.id).send();
        }
        else 
        {
            // The needed item is the ActionToolId of the requested good. With none in stock the
            // player is sent to ArmyGood2TipView, which reads selectedId and sends the help
            // request itself; otherwise help is sent at once. Both paths record the request id in
            // armyNewProxy.luckyBagId.
            if (Model.userVo.getItemValue(ITEM_TYPE.ITEM, BaseData.ArmyGoodBaseMap[vo.armyGoodID].ActionToolId) <= 0)
            {
                Proxy.armyGood2TipProxy.selectedId = vo.id;
				Proxy.armyNewProxy.luckyBagId = vo.id;
				Proxy.armyGood2TipProxy.show();
            }
            else
            {
                Proxy.armyNewProxy.luckyBagId = vo.id;
				new ArmyRequestHelpRqst(vo.id).send();
            }
        }

    }

    private void onClickLuckyBag(GameObject go)
    {
        Proxy.luckyBagTipProxy.headBox = vo.headBox;  //设置头像挂件
        Proxy.luckyBagTipProxy.headImage = vo.headImage;    //设置头像
        Proxy.luckyBagTipProxy.LuckyBagname = vo.name;      //设置名字
        Proxy.luckyBagTipProxy.vipLevel = vo.vipLevel;      //设置vip等级
    }


    /// <summary>
    /// 组件初始化
    /// </summary>
    protected virtual void initItem()
    {
      Utils.setUiItemWithSameName(this, new string[] {
        "luckyBagName",
        "luckyBagTime",
        "luckyBagOpen",  
        "luckyBagBg",      
        "cashTitle",
        "armyGoofLabel",
        "armygoodProgress"
        }, "luckyBag/armyGood");
        Utils.setUiItemWithSameName(this, new string[] {
        "luckyBagNameGet",
        "luckyBagTimeGet",
        "cashTitleGet",
        "armyGoofLabelGet",
        "armygoodProgressGet",

        }, "luckyBag/armyGoodGet");
        Utils.setUiItemWithSameName(this, new string[] {
          "luckyBag"}, "");
        Utils.setUiItemWithSameName(this, new string[] {
            "armyGood",
            "armyGoodGet",  
            "luckyBagOpen",  
            "luckyBagBg"  
        }, "luckyBag");
        Utils.addUIItemComponent(this, new string[] {
            "GoodItem",
            "GoodItemGet",
        }, "luckyBag");
        Utils.addUIItemComponent(this, new string[] {
           "icon",
            "bgIcon",
        }, "luckyBag/GoodItem");

    }
		
	void Awake()
	{
		init();
	}
	
	public void show(ArmyChatGoodItemVo vo)
	{
		this.vo = vo;
		gameObject.SetActive(true);

        // One CommonItem for the requested good's ActionToolId feeds both reward widgets, since
        // only one layout is visible at a time.
        CommonItem item = new CommonItem();
        item.ItemType = ITEM_TYPE.ITEM;
        item.ItemId = BaseData.ArmyGoodBaseMap[vo.armyGoodID].ActionToolId;
        GoodItem.updateData(new MailRewardItemVo(item, 0));
        GoodItemGet.updateData(new MailRewardItemVo(item, 0));


        luckyBagName.text = string.Format("[{0}]正在请求上交", vo.name);
        cashTitle.text = BaseData.ActionToolBaseMap[BaseData.ArmyGoodBaseMap[vo.armyGoodID].ActionToolId].Name;
        cashTitleGet.text = BaseData.ActionToolBaseMap[BaseData.ArmyGoodBaseMap[vo.armyGoodID].ActionToolId].Name;
        // Progress is helpers over the configured cap: with 3 helpers and a cap of 5, the label
        // reads 3/5 and the bar fills to 0.6.
        armyGoofLabel.text = string.Format("{0}/{1}", vo.commonList.Count, BaseData.VariableBaseMap[19].intValue);
        armyGoofLabelGet.text = string.Format("{0}/{1}", vo.commonList.Count, BaseData.VariableBaseMap[19].intValue);
        //FillAmount = Current / Max,
        armygoodProgress.fillAmount = (float)vo.commonList.Count / (float)BaseData.VariableBaseMap[19].intValue;
        armygoodProgressGet.fillAmount = (float)vo.commonList.Count / (float)BaseData.VariableBaseMap[19].intValue;

        // A post 30 seconds old gives dateline -0:00:30 and TotalMinutes -0.5, so the seconds
        // branch shows -(-30)+1 = 31. At 45 minutes old TotalHours is 0.75, so it shows 45
        // minutes. At 5 hours old TotalDays is about 0.21, so the hours branch shows 5.
        if (-vo.dateline.TotalHours <= 1)
        {
            if (-vo.dateline.TotalMinutes <= 1)
            {
                luckyBagTime.text = string.Format("{0}秒前", -vo.dateline.Seconds + 1);
            }
            else
            {
                luckyBagTime.text = string.Format("{0}分钟前", -vo.dateline.Minutes);
            }
        }
        else if (-vo.dateline.TotalDays < 1)
        {
            luckyBagTime.text = string.Format("{0}小时前", -vo.dateline.Hours);
        }
        else
        {
            luckyBagTime.text = string.Format("{0}天前", -vo.dateline.Days);
        }
 
        luckyBagNameGet.text = string.Format("[{0}]正在请求上交", vo.name);
        // This repeats the same time formatting for the armyGoodGet layout.
        if (-vo.dateline.TotalHours <= 1)
        {
            if (-vo.dateline.TotalMinutes <= 1)
            {
                luckyBagTimeGet.text = string.Format("{0}秒前", -vo.dateline.Seconds + 1);
            }
            else
            {
                luckyBagTimeGet.text = string.Format("{0}分钟前", -vo.dateline.Minutes);
            }
        }
        else if (-vo.dateline.TotalDays < 1)
        {
            luckyBagTimeGet.text = string.Format("{0}小时前", -vo.dateline.Hours);
        }
        else
        {
            luckyBagTimeGet.text = string.Format("{0}天前", -vo.dateline.Days);
        }
        // The bag is moved to a fixed x of 150 each time the item is shown.
        luckyBag.transform.localPosition = new Vector3(150, 0, 0);

        // The closed state shows the Get layout and reward and hides the open icon, using the
        // goodGet background; the open state is the reverse, using goodBg. This must match the
        // gate in onClickEmpty so that what is shown agrees with what a click does.
        if (vo.commonList.Count >= BaseData.VariableBaseMap[19].intValue || vo.commonList.Exists(x => x.uid == Model.userVo.uid) || vo.uid == Model.userVo.uid || Proxy.armyNewProxy.armyGoodRequestHelpNum >= 10)
        {
            GoodItem.gameObject.SetActive(false);
            GoodItemGet.gameObject.SetActive(true);
            luckyBagOpen.SetActive(false);
            luckyBagBg.spriteName = "goodGet";

            armyGood.SetActive(false);
            armyGoodGet.SetActive(true);
        }
        else
        {
            GoodItem.gameObject.SetActive(true);
            GoodItemGet.gameObject.SetActive(false);
            luckyBagOpen.SetActive(true);
            luckyBagBg.spriteName = "goodBg";


            armyGood.SetActive(true);
            armyGoodGet.SetActive(false);
        }
		

	}
	
	public void hide()
	{
		gameObject.SetActive(false);
	}
}
