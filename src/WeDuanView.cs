/*
 * Panel that lists award tabs and the reward conditions of the selected tab. Awake binds child
 * widgets by name and ties each DataGroup to its backing list and item type. Each redraw clears a
 * list, refills it from Model.luckyActivityVo and calls flushData. show sets the title and
 * background, then rebuilds both lists with scroll resets. redrawActivityRewardInfo rebuilds them
 * after a tab change or claim but keeps the tab list's scroll position.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class WeDuanView : UIBaseView
{
    public DataGroup activityGrid;
    public DataGroup infoGrid;
    public UIScrollView infoItems;
    public UIScrollView activityItems;

    public GameObject btnClose;
    public GameObject info;
    public GameObject activity;
    public GameObject webglUser;
    public GameObject btnDownload;
    public UILabel BlueLabel;
    public UISprite bg;

    public List<WDActivityRewardItemVo> activityList = new List<WDActivityRewardItemVo>();
    public List<WDActivityInfoItemVo> infoList = new List<WDActivityInfoItemVo>();

    private void Awake()
    {
        // These lookups must come before the init calls below, which use infoGrid and
        // activityGrid.
        Utils.setUiItemWithSameName(this, new string[1] {"activityGrid"}, "activity/activityItems");
        Utils.setUiItemWithSameName(this, new string[1] {"infoItems"}, "info");
        Utils.setUiItemWithSameName(this, new string[1] {"btnDownload"}, "webglUser");
        Utils.setUiItemWithSameName(this, new string[1] {"bg"}, "activityTime");
        Utils.setUiItemWithSameName(this, new string[1] {"activityItems"}, "activity");
        Utils.setUiItemWithSameName(this, new string[1] {"infoGrid"}, "info/infoItems");
        Utils.setUiItemWithSameName(this, new[] {"btnClose", "BlueLabel", "webglUser", "activity", "info"}, string.Empty);
        // Redraws clear and refill these same list objects instead of assigning new ones, then
        // call flushData.
        this.infoGrid.init(this.infoList, typeof (WDActivityInfoItem));
        this.activityGrid.init(this.activityList, typeof (WDActivityRewardItem));
        UIEventListener.Get(this.btnClose).onClick = this.onClickBack;
        UIEventListener.Get(this.btnDownload).onClick = this.onClickDownload;
    }

    private void onClickDownload(GameObject go)
    {
        // Calls the page's JavaScript function wdDownload through the browser host.
        Application.ExternalCall("wdDownload");
    }

    public override void hide()
    {
        base.hide();
    }

    private void onClickBack(GameObject go)
    {
        this.hide();
    }

    public override void show()
    {
        base.show();
        this.showWhatNeedToShow();
        this.redraw();
    }

    /// <summary>
    /// Switches to the webglUser panel by hiding the info and activity panels.
    /// </summary>
    private void showWebGL()
    {
        this.info.SetActive(false);
        this.activity.SetActive(false);
        this.webglUser.SetActive(true);
    }


    public void showWhatNeedToShow()
    {
        this.BlueLabel.text = "微端特权";
        this.bg.spriteName = "dating1";
    }

    public void redraw()
    {
        this.redrawActivityInfo();
        this.redrawActivityReward();
    }

    /// <summary>
    /// Used after a tab click or a claim, so the tab list keeps its scroll position while the
    /// rewards reset.
    /// </summary>
    public void redrawActivityRewardInfo()
    {
        this.redrawActivityInfo2();
        this.redrawActivityReward();
    }

    /// <summary>
    /// Builds one tab item per award tab in model order and then resets the scroll, so show starts
    /// at the top.
    /// </summary>
    public void redrawActivityInfo()
    {
        this.infoList.Clear();
        for (var index = 0; index < Model.luckyActivityVo.commonQQAwardTabs.Count; ++index)
            this.infoList.Add(new WDActivityInfoItemVo(Model.luckyActivityVo.commonQQAwardTabs[index]));
        this.infoGrid.flushData();
        this.infoItems.ResetPosition();
    }

    /// <summary>
    /// Same rebuild as redrawActivityInfo but without ResetPosition.
    /// </summary>
    public void redrawActivityInfo2()
    {
        this.infoList.Clear();
        for (var index = 0; index < Model.luckyActivityVo.commonQQAwardTabs.Count; ++index)
            this.infoList.Add(new WDActivityInfoItemVo(Model.luckyActivityVo.commonQQAwardTabs[index]));
        this.infoGrid.flushData();
    }


    public void redrawActivityReward()
    {
        this.activityList.Clear();
        for (var index = 0; index < Model.luckyActivityVo.commonWeAwardConditions.Count; ++index)
        {
            // For example, with selectedId 1 only conditions whose Type casts to 1 are listed, and
            // an unmatched id yields an empty list.
            if ((int) Model.luckyActivityVo.commonWeAwardConditions[index].Type != Proxy.weDuanProxy.selectedId)
                continue;
            this.activityList.Add(new WDActivityRewardItemVo(Model.luckyActivityVo.commonWeAwardConditions[index]));
        }

        this.activityGrid.flushData();
        this.activityItems.ResetPosition();
    }
}
