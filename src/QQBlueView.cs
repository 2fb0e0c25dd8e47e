/*
 * The award panel shows a left grid of tabs from Model.luckyActivityVo.commonQQAwardTabs. A right
 * grid shows rewards, limited to the conditions whose Type matches Proxy.qqBlueProxy.selectedId.
 * Awake binds child widgets by name, binds each grid to its list and item type, and wires the
 * buttons. show(QQBlue) stores the layout mode and switches the label, background and purchase
 * buttons; then the base show runs and redraw rebuilds both grids. After a claim,
 * redrawActivityRewardInfo rebuilds the tab list without resetting its scroll position.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using protocol;
using System.Diagnostics;

public class QQBlueView : UIBaseView
{
	public DataGroup activityGrid;
	public DataGroup infoGrid;
	public UIScrollView infoItems;
	public UIScrollView activityItems;
	public GameObject btnClose;
	
	public GameObject btnBlue;
	public GameObject btnBlueDexlue;
	public GameObject btnBlueWeb;
	
	public QQBlue qqBlue;
	
	public UILabel BlueLabel;
	public UISprite bg;
	
	public List<QQActivityRewardItemVo> activityList = new List<QQActivityRewardItemVo>();
	
	public List<QQActivityInfoItemVo> infoList = new List<QQActivityInfoItemVo>();
	
	private void Awake()
	{
		Utils.setUiItemWithSameName( this,new string[]{"activityGrid",},"activity/activityItems");
		Utils.setUiItemWithSameName( this,new string[]{"infoItems",},"info");
		Utils.setUiItemWithSameName( this,new string[]{"bg",},"activityTime");
		Utils.setUiItemWithSameName( this,new string[]{"activityItems",},"activity");
		Utils.setUiItemWithSameName( this,new string[]{"infoGrid",},"info/infoItems");
		Utils.setUiItemWithSameName( this,new string[]{ "btnClose","BlueLabel","btnBlue","btnBlueDexlue","btnBlueWeb"}, string.Empty);
		

		// The grids are bound to infoList and activityList here. The redraw methods clear and
		// refill these same lists and call flushData instead of creating new lists.
		infoGrid.init (infoList, typeof(QQActivityInfoItem));
		activityGrid.init (activityList, typeof(QQActivityRewardItem));
		
		UIEventListener.Get (btnClose).onClick = onClickBack;
		UIEventListener.Get (btnBlue).onClick = onClickBtnBlue;
		UIEventListener.Get (btnBlueDexlue).onClick = onClickBtnBlueDexlue;
		UIEventListener.Get (btnBlueWeb).onClick = onClickBlueWeb;
		
	}

		

    private void onClickBlueWeb(GameObject go)
    {
        Application.OpenURL("http://gamevip.qq.com/?ADTAG=VIP.WEB.XXTJD");
        // Opening the page also sends a bare LookBlueVip request to the server.
        new BaseRqst(protocol.MSG.LookBlueVip).send();
    }
	
	private void onClickBtnBlueDexlue(GameObject go)
	{
		System.Diagnostics.Process.Start(Application.dataPath + "/../webPay.exe", "http://minigame.qq.com/plat/social_hall/app_frame/index_v2.html?appid=YOUR_APP_ID&param=openvip");
	}
	
	private void onClickBtnBlue(GameObject go)
	{
		//跳网页
        System.Diagnostics.Process.Start(Application.dataPath + "/../webPay.exe", "http://minigame.qq.com/plat/social_hall/app_frame/index_v2.html?appid=YOUR_APP_ID&param=openvip");
	}
	
	public override void hide ()
	{
		base.hide ();

		
	}
	
	
	
	private void onClickBack(GameObject go)
	{
		hide ();
	}
	
	public override void show ()
	{
		base.show();
		
		redraw ();
	}
	
	
	/// <summary>
	/// qqBlue and the layout are set before show, which then redraws both grids from the model.
	/// </summary>
	public void show(QQBlue qqBlue)
	{
		this.qqBlue = qqBlue;
		showWhatNeedToShow ();
		show ();

	}
	
	public  void showWhatNeedToShow()
	{
		// Only QQBlueVip shows the three purchase buttons; every other value gets the hall
		// layout.
		if(qqBlue == QQBlue.QQBlueVip)
		{
			 BlueLabel.text =  "蓝钻特权";
			 
			//切换图片
			 bg.spriteName = "lanzuantequan";
			 
			btnBlue.SetActive (true);
			btnBlueDexlue.SetActive (true);
			btnBlueWeb.SetActive (true);
		}else
		{
			BlueLabel.text =  "大厅特权";
			bg.spriteName = "dating";
		
			btnBlue.SetActive (false);
			btnBlueDexlue.SetActive (false);
			btnBlueWeb.SetActive (false);
		}
	}
	
	
	public void redraw()
	{
		redrawActivityInfo ();
		redrawActivityReward ();
		
	}
	
	
	public void redrawActivityRewardInfo()
	{
		redrawActivityInfo2 ();
		
		redrawActivityReward ();
	}
	
	/// <summary>
	/// Rebuilds one QQActivityInfoItemVo per tab, in model order, and scrolls the tab list back to
	/// its start.
	/// </summary>
	public void redrawActivityInfo()
	{
		infoList.Clear ();
		for (int i = 0; i < Model.luckyActivityVo.commonQQAwardTabs.Count; i++) {
			
			infoList.Add (new QQActivityInfoItemVo (Model.luckyActivityVo.commonQQAwardTabs [i]));
		}
		
		infoGrid.flushData ();
		infoItems.ResetPosition();
		
	}
	
	/// <summary>
	/// Does the same rebuild as redrawActivityInfo but keeps the tab list's scroll position, so red
	/// points update in place after a claim.
	/// </summary>
	public void redrawActivityInfo2()
	{
		infoList.Clear ();
		for (int i = 0; i < Model.luckyActivityVo.commonQQAwardTabs.Count; i++) {
			
			infoList.Add (new QQActivityInfoItemVo (Model.luckyActivityVo.commonQQAwardTabs [i]));
		}
		
		infoGrid.flushData ();
		
	}
	
	//=======================右边更新信息===========
	public void redrawActivityReward()
	{
		activityList.Clear();
		for (int i = 0; i < Model.luckyActivityVo.commonQQAwardConditions.Count; i++) {
			// Keeps only conditions whose Type, cast to int, equals selectedId. For example, with
			// selectedId 1 only Type 1 conditions appear, in model order.
			if( (int)Model.luckyActivityVo.commonQQAwardConditions[i].Type != Proxy.qqBlueProxy.selectedId)
			{
				continue;
			}
			
			activityList.Add(new QQActivityRewardItemVo(Model.luckyActivityVo.commonQQAwardConditions[i]));
			
		}
		
		activityGrid.flushData ();
		activityItems.ResetPosition();
	}
}
