/*
 * Shows the honors the player earned this battle, one page at a time, each with a sprite, an
 * optional title sprite and the number of times it was earned. Callers clear the list, add items
 * and then call init, which opens the panel on the first item only when there is one. The left and
 * right buttons step m_curHonorIndex and hide themselves at either end, which keeps the index
 * inside the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleDataHonorItem:System.Object
{
	public BattleDataHonorEnum honorType;
	public int hadGetTimes=0;
}

public class BattleDataHonorPanel : MonoBehaviour 
{
	public UISprite honorTitleSpr;  //称号文字
	public UISprite honorSpr;       //称号 
	public UILabel honorTitleDesLabel;  //称号荣誉描述  你获得了mvp
	public UILabel honorTimesLabel;     //称号获得次数
	public GameObject comfirmBtn;       //确定按钮

	public GameObject leftBtn;
	public GameObject rightBtn;
	
	/// <summary>
	/// Index into m_honorList of the page shown now. It stays in range because the arrow buttons
	/// hide at the ends.
	/// </summary>
	public int m_curHonorIndex=0;

	public List<BattleDataHonorItem> m_honorList=new List<BattleDataHonorItem>();

	#region init Item
	private void Awake()
	{
		Utils.setUiItemWithSameName(this, new string[]{"honorTitleSpr","honorSpr","comfirmBtn","leftBtn","rightBtn"});
		Utils.setUiItemWithSameName(this, new string[]{"honorTitleDesLabel","honorTimesLabel"},"Sprite");
		
		UIEventListener.Get(comfirmBtn).onClick=onClickComfirm;

		//左翻页	
		UIEventListener.Get(leftBtn).onClick=onClickLeftBtn;
		
		//右翻页
		UIEventListener.Get(rightBtn).onClick=onClickRightBtn;
	}
	#endregion
	
	#region onClick
	private void onClickComfirm(GameObject go)
	{
		hide();		
	}

	private void onClickSharedBtn(GameObject go)
	{
	}

	private void onClickLeftBtn(GameObject go)
	{
		m_curHonorIndex--;

		if(m_curHonorIndex==0)
		{
			leftBtn.gameObject.SetActive(false);
		}

		rightBtn.gameObject.SetActive(true);
		updateHonorPanelByHonorData(m_honorList[m_curHonorIndex]);
	}

	private void onClickRightBtn(GameObject go)
	{
		m_curHonorIndex++;
		// With 3 items, the right button hides on reaching index 2, the last valid index.
		if(m_curHonorIndex==m_honorList.Count-1)
		{
			rightBtn.gameObject.SetActive(false);
		}

		leftBtn.gameObject.SetActive(true);

		updateHonorPanelByHonorData(m_honorList[m_curHonorIndex]);
	}
	#endregion
	
	#region hide/show
	public void hide()
	{
		this.gameObject.SetActive(false);
	}
	
	public void show()
	{
		this.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// With an empty list nothing is changed, so the panel keeps whatever active state it already
	/// had.
	/// </summary>
	public void init()
	{
		m_curHonorIndex=0;

		//只有获得了称号才显示称号列表
		if(m_honorList.Count>0)
		{
			this.gameObject.SetActive(true);		
			updateHonorPanelByHonorData(m_honorList[m_curHonorIndex]);

			leftBtn.gameObject.SetActive(false);
			rightBtn.gameObject.SetActive(false);

			if(m_honorList.Count>1)
			{
				rightBtn.gameObject.SetActive(true);
			}
		}
	}

	//为了每次显示的数据都更新  需要清空之前的数据
	public void clearHonorArr()
	{
		m_honorList.Clear();
	}

	public void addHonorItem(BattleDataHonorEnum honorType,int getTimes)
	{
		BattleDataHonorItem item=new BattleDataHonorItem();
		item.honorType=honorType;
		item.hadGetTimes=getTimes;
		m_honorList.Add(item);
	}

	private void updateHonorPanelByHonorData(BattleDataHonorItem item)
	{
		//如果是第一次MVP或者第一次超神 则需要修改称号
		if(item.honorType==0 || item.honorType==BattleDataHonorEnum.LEGENDARY)
		{
			honorTitleSpr.gameObject.SetActive(true);
			if(item.honorType==0)
				honorTitleSpr.spriteName="Txt_mvp_ScoreBoard";
			else
				honorTitleSpr.spriteName="Txt_legendary_ScoreBoard";
		}
		else
		{
			honorTitleSpr.gameObject.SetActive(false);
		}
		
		// A type that matches none of the branches leaves the text empty and keeps honorSpr on its
		// previous sprite.
		string reCord=string.Empty;		
		if(item.honorType==0)
		{
			reCord="我的第      次MVP";

			honorSpr.spriteName="Img_mvp_ScoreBoard";
		}
		else if(item.honorType==BattleDataHonorEnum.LEGENDARY)
		{
			reCord="我的第      次超神";		
			honorSpr.spriteName="Img_legendary_ScoreBoard";
		}
		else if(item.honorType==BattleDataHonorEnum.TRIPLEKILL)
		{
			reCord="我的第      次三杀";
			
			honorSpr.spriteName="Img_3Kill_ScoreBoard";
		}
		else if(item.honorType==BattleDataHonorEnum.QUADRAKILL)
		{
			reCord="我的第      次四杀";
			
			honorSpr.spriteName="Img_4Kill_ScoreBoard";
		}
		else if(item.honorType==BattleDataHonorEnum.PENTAKILL)
		{
			reCord="我的第      次五杀";
			
			honorSpr.spriteName="Img_5Kill_ScoreBoard";
		}
		
		honorTitleDesLabel.text=reCord;
			
		honorTimesLabel.text=item.hadGetTimes.ToString();

		// Resizes the widget to the chosen sprite's own pixel size.
		honorSpr.MakePixelPerfect ();
	}
	#endregion
	
}
