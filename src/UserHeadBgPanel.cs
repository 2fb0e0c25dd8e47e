/*
 * Head frame picker: tabs come from the frame types present in BaseData.PictureFrameBaseMap, the
 * grid lists the frames of the selected tab, and the confirm button asks the server to wear the
 * chosen frame. The pending choice and current tab live on Proxy.userProxy as selectedHeadBg and
 * selectedHeadBgTab. selectTab and selectHeadBg change them and call redraw, which rebuilds both
 * grids. Item and tab data read those fields while being built, so each change is written before
 * redraw.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using protocol;

public class UserHeadBgPanel : MonoBehaviour {
	public UserHeadBgConfirmPanel userHeadBgConfirmPanel;
	public GameObject btnClose;
	public GameObject btnSure;
	
	public DataGroup headBgGrid;
	public DataGroup tabGrid;
	
	public List<UserHeadBgTabItemVo> tabList = new List<UserHeadBgTabItemVo>();
	public List<UserHeadBgItemVo> headBgList = new List<UserHeadBgItemVo>();
	
	public UIScrollView headBgItems;
	
	private bool isInit;
	private bool hasRqstItem;
	/// <summary>
	/// Tab labels keyed by frame type. Every HeadFrame type in the table needs an entry here,
	/// because redrawTabGrid reads it with the indexer, which throws KeyNotFoundException on a
	/// missing key.
	/// </summary>
	private Dictionary<int, string> tabNames = new Dictionary<int, string>() {
		{(int)PictureFrameBaseType.VIP, "VIP"},
		{(int)PictureFrameBaseType.RankGame, "排位"},
		{(int)PictureFrameBaseType.Activity, "活动"},
		{(int)PictureFrameBaseType.ESGRank, "ESG"},
		{(int)PictureFrameBaseType.Personality, "个性"},
	};
	
	public UserHeadBgPanel()
	{
	}
	
	private void init()
	{
		if (isInit) {
			return;
		}
		isInit = true;
		
		Utils.addUIItemComponent(this, new string[] { "userHeadBgConfirmPanel" }, string.Empty);
		
		Utils.setUiItemWithSameName(this, new string[] { "headBgGrid" }, "headBgItems");
		Utils.setUiItemWithSameName(this, new string[] { "tabGrid", "btnClose", "btnSure", "headBgItems" }, string.Empty);
		
		tabGrid.init(tabList, typeof(UserHeadBgTabItem));
        headBgGrid.init(headBgList, typeof(UserHeadBgItem));
		
		UIEventListener.Get(btnClose).onClick = onClickClose;
		UIEventListener.Get(btnSure).onClick = onClickSure;
	}
	
	private void onClickClose(GameObject go)
	{
		this.hide();
	}
	
	private void onClickSure(GameObject go)
	{
		int newHeadBgId = Proxy.userProxy.selectedHeadBg;
		// -1 is the no-selection value set by show() and selectTab.
		if (newHeadBgId == -1) {
			Proxy.textTipProxy.addText("请选择头像框");
			return;
		}
		
		if (newHeadBgId == Model.userVo.commonUser.headBoxId) {
			Proxy.textTipProxy.addText("该头像框已穿戴");
			return;
		}
		
		// Sent only when a frame is chosen and it differs from the one currently worn.
		new HeadBoxChangeRqst(newHeadBgId).send();
	}
	
	
	private void Awake()
	{
		this.init();
	}
	
	public void show()
	{
		this.init();
		
		gameObject.SetActive(true);
		
		userHeadBgConfirmPanel.hide();
		
		
		// The head box item count request goes out once for the panel's lifetime.
		if (!hasRqstItem) {
			new ItemNumListRqst(ITEM_TYPE.HEAD_BOX_ID).send();
			hasRqstItem = true;
		}
		
		// Each opening starts on the VIP tab with nothing chosen.
		Proxy.userProxy.selectedHeadBg = -1;
		Proxy.userProxy.selectedHeadBgTab = (int)PictureFrameBaseType.VIP;
		this.redraw();
	}
	
	public void hide()
	{
		gameObject.SetActive (false);
		View.userView.userDataPanel.userHeadDescPanel.hide();
	}
	
	public void selectTab(int type)
	{
		if (Proxy.userProxy.selectedHeadBgTab == type) {
			return;
		}
		
		// Switching tabs drops the pending choice, since it belonged to the old tab's list.
		Proxy.userProxy.selectedHeadBg = -1;
		Proxy.userProxy.selectedHeadBgTab = type;
		this.redraw();
	}
	
	
	public void selectHeadBg(int headBg)
	{
		if (Proxy.userProxy.selectedHeadBg == headBg) {
			return;
		}
		
		Proxy.userProxy.selectedHeadBg = headBg;
		this.redraw();
	}
	
	public void redraw()
	{
		this.redrawTabGrid();
		this.redrawHeadBgGrid();
	}
	
	private void redrawTabGrid()
	{
		tabList.Clear();
		
		List<int> typeList = new List<int>();
		foreach (PictureFrameBaseVo pictureFrameBaseVo in BaseData.PictureFrameBaseMap.Values) {
			// Types are collected without duplicates in the order the map's values enumerate, so
			// that order sets the tab order.
			if (pictureFrameBaseVo.BaseType == (int)PictureFrameTypeEnum.HeadFrame && !typeList.Contains(pictureFrameBaseVo.Type)) {
				typeList.Add(pictureFrameBaseVo.Type);
			}
		}
		
		foreach (int type in typeList) {
			string labName = tabNames[type];
			tabList.Add(new UserHeadBgTabItemVo(labName, type));
		}
		
		tabGrid.flushData();
	}
	
	private void redrawHeadBgGrid()
	{
		headBgList.Clear();

        List<int> pictureFrameIdList = Proxy.userProxy.getPictureFrameIdList((int)PictureFrameTypeEnum.HeadFrame, Proxy.userProxy.selectedHeadBgTab);
		// The id list is reversed before display, so the last id returned comes first.
		pictureFrameIdList.Reverse();
        for (int i = 0; i < pictureFrameIdList.Count; i++)
        {
            headBgList.Add(new UserHeadBgItemVo(pictureFrameIdList[i]));
        }
		
		headBgGrid.flushData();
        // The scroll view jumps back to the top after every rebuild.
        headBgItems.ResetPosition();
	}
}
