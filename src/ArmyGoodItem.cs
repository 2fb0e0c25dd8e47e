/*
 * Draws one army supply row and handles its action button. ArmyGoodItemVo pairs a good id with a
 * count, and ArmyGoodItem looks the id up in ArmyGoodBaseMap to choose an item, lucky-bag or other
 * icon, the button text and the progress against LimitNum. Hovering the item icon shows a
 * description tip. The button opens the lucky-bag send prompt, hands the good in, or asks others
 * for it.
 */
using UnityEngine;
using protocol;
using System;
public class ArmyGoodItemVo
{
	public int id;
	public int num;
	
    public ArmyGoodItemVo(CommonDevoteNum commonDevoteNum)
	{ 
		id = commonDevoteNum.id;
		num = commonDevoteNum.num;
	}
	 public ArmyGoodItemVo(int id, int num)
	{ 
		this.id = id; 
		this.num = num;
	}
}

public class ArmyGoodItem : BaseItemRender
{
    private bool isInit = false;
	
	private ArmyGoodItemVo vo;
	
	public UISprite icon;             // 军团货物的图标
	public UISprite smallProgress;    // 军团的物资的进度条
	public UISprite armyIcon;         // 军团的图标
	public UISprite JunLingIcon;     
	public UILabel bgLabel;           // 军团货物的数量
	public UILabel itemLabel;         // 军团物资的个数
	public UILabel revenuesLabel;      // 军团物资的动态的提示文字

	public UILabel numLabel;        // 军团货物的个数

	public GameObject itemIcon;     // 军团物资的图标
	public GameObject revenuesBtn;  // 军团物资展示的按钮

	protected void init()
	{
		if (isInit)
			return;
		
		isInit = true;
		
		initItem();
		
		UIEventListener.Get(revenuesBtn).onClick = onClick;
        UIEventListener.Get(itemIcon).onHover   = onHoverItem;
	}

    private void onHoverItem(GameObject go, bool state)
    {
        if (state)
        {
            Proxy.descTipProxy.show(13, BaseData.ArmyGoodBaseMap[vo.id].ActionToolId, transform.position, new Vector3(-40f, -20f, 0), true);
        }
        else
        {
            Proxy.descTipProxy.hide();
        }
    }

    private void onClick(GameObject go)
    {
        Proxy.armyNewProxy.goodId = vo.id;
        // Ids 5 to 7 open the lucky-bag send prompt, and id 8 is handed in without checking stock.
        // Other goods are handed in when the player holds at least one of their ActionToolId item;
        // otherwise they are requested from the army and a confirmation text is shown.
        // armyNewProxy.goodId is set first in every case.
        if (vo.id > 4 && vo.id < 8)         // 军团的红包类
        {
            Proxy.luckyBagSendTipProxy.show();
        }
        else if (vo.id == 8)
        { 
            new ArmyDevoteSendRqst(vo.id).send();
        }
        else if (Model.userVo.getItemValue(ITEM_TYPE.ITEM, BaseData.ArmyGoodBaseMap[vo.id].ActionToolId) > 0)  // 当物品大于0的时候
        {
            new ArmyDevoteSendRqst(vo.id).send();
        }
        else
        {
            new ArmyRequestRqst(vo.id).send();
            Proxy.textTipProxy.addText("物资请求捐赠成功"); 
        }
         
		
    }
    /// <summary>
    /// 组件初始化
    /// </summary>
    protected virtual void initItem()
    {
        Utils.setUiItemWithSameName(this, new string[] {
			"armyIcon",
            "JunLingIcon",
			"bgLabel",
            "itemIcon",
            "revenuesBtn",
		});
		
        Utils.setUiItemWithSameName(this, new string[] {
			"icon",
			"numLabel",
		}, "itemIcon");


        Utils.setUiItemWithSameName(this, new string[] {
			"revenuesLabel",
		}, "revenuesBtn");


        Utils.setUiItemWithSameName(this, new string[] {
			"smallProgress",
			"itemLabel",
		}, "progress");


    }

    void Awake()
    {
        init();
    }
	
	public override void updateData(System.Object data)
	{
		base.updateData(data);			
		init();			
		vo = data as ArmyGoodItemVo;			
		if (vo == null)
		{
			gameObject.SetActive(false);
			return;
		}
		
		gameObject.SetActive(true);

		// All three icons are hidden before one is shown, since the render may be reused.
		itemIcon.SetActive(false);
		armyIcon.gameObject.SetActive(false);
		JunLingIcon.gameObject.SetActive(false);

		// Type 1 is an inventory item: the button reads hand in when the player has any and
		// request otherwise, except id 8, which always reads hand in to match onClick. Type 2 uses
		// a luckyBag sprite named after ActionToolId and reads go. Any other type shows
		// JunLingIcon.
		if (BaseData.ArmyGoodBaseMap[vo.id].Type == 1)
		{
			itemIcon.SetActive(true);
			icon.spriteName = Proxy.userProxy.getItemIcon(ITEM_TYPE.ITEM,BaseData.ArmyGoodBaseMap[vo.id].ActionToolId, false);
			revenuesLabel.text = Model.userVo.getItemValue(ITEM_TYPE.ITEM, BaseData.ArmyGoodBaseMap[vo.id].ActionToolId) > 0 ? "上交" : "请求";
		    if (vo.id == 8)
            {
                revenuesLabel.text = "上交";
            }
			numLabel.text = Model.userVo.getItemValue(ITEM_TYPE.ITEM, BaseData.ArmyGoodBaseMap[vo.id].ActionToolId).ToString();		
		}
		else if (BaseData.ArmyGoodBaseMap[vo.id].Type == 2)
		{
			armyIcon.gameObject.SetActive(true);
            armyIcon.spriteName = string.Format("luckyBag{0}", BaseData.ArmyGoodBaseMap[vo.id].ActionToolId);
			revenuesLabel.text = "前往";
		}
        else
        {
            JunLingIcon.gameObject.SetActive(true);
            revenuesLabel.text = "上交";
        }
		
		bgLabel.text = string.Format("每次+{0}", BaseData.ArmyGoodBaseMap[vo.id].Devote);
		// A LimitNum of -1 means no limit here, so the label is empty and the bar is full.
		// Otherwise 3 handed in against a limit of 10 reads 3/10, with the bar at 0.3.
		itemLabel.text = BaseData.ArmyGoodBaseMap[vo.id].LimitNum == -1 ? string.Format("{0}", "") : string.Format("{0}/{1}", vo.num,BaseData.ArmyGoodBaseMap[vo.id].LimitNum);
		smallProgress.fillAmount = BaseData.ArmyGoodBaseMap[vo.id].LimitNum == -1 ? 1 : (float)vo.num/ (float)BaseData.ArmyGoodBaseMap[vo.id].LimitNum;
		
	}
}
