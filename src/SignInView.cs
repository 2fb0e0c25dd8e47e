/*
 * Runs the sign-in panel: a grid of daily cells, a claim button, a scrolling row of cumulative
 * boxes and a background sprite that blinks while shown. redraw is called from SignInProxy's
 * message handlers. It first derives DayCount from the daily states, then rebuilds the daily grid,
 * sets the button and rebuilds the box row, scrolled to the first claimable box. Awake binds both
 * grids to signInItemList and treasureList, so each rebuild refills those same lists before
 * flushData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class SignInView : UIBaseView
{
    public GameObject closeBtn;

    public GameObject btnGet;
    public DataGroup signInGrid;
    public UISprite getSprite;
    public UISprite bgShow;
    public UILabel getLabel;

    public UIScrollView rewardScroll;

    public DataGroup rewardGrid;

    public List<SignInItemVo> signInItemList = new List<SignInItemVo>();

    public List<SignInTreasureItemVo> treasureList = new List<SignInTreasureItemVo>();

    private int index;

    //设置界面的背景Sprite闪烁变化 
    public int maxWhile = 1;

    private void Awake()
    {
        Utils.setUiItemWithSameName(this,
            new[] { "closeBtn", "btnGet", "signInGrid", "rewardScroll", "bgShow" });
        Utils.setUiItemWithSameName(this,
            new[] { "rewardGrid" }, "rewardScroll");
        Utils.setUiItemWithSameName(this, new[] { "getSprite", "getLabel" }, "btnGet");
        UIEventListener.Get(closeBtn).onClick = onClickClose;
        UIEventListener.Get(btnGet).onClick = onClickGet;
        signInGrid.init(signInItemList, typeof(SignInItem));
        rewardGrid.init(treasureList, typeof(SignInTreasureItem));
    }

    // 点击领取签到
    private void onClickGet(GameObject go)
    {
        // 更新
        if (Proxy.signInProxy.commonDayRewardList[Proxy.signInProxy.DayCount - 1] != null)
            Proxy.signInProxy.commonDayRewardList[Proxy.signInProxy.DayCount - 1].state = 1;
        new BaseRqst(protocol.MSG.SignReward).send();
    }

    // 点击关闭
    private void onClickClose(GameObject go)
    {
        proxy.hide();
    }

    // 显示
    public override void show()
    {
        base.show();
        // Resetting maxWhile to 1 restarts the blink count each time the panel opens.
        maxWhile = 1;
        StopCoroutine(bgShowSpriteShow());
        StartCoroutine(bgShowSpriteShow());
    }

    // 隐藏
    public override void hide()
    {
        StopCoroutine(bgShowSpriteShow());
        base.hide();
    }

    // 需要重绘 
    public void redraw()
    {
        // VerificationTheDay runs first because the grid and the button both read the DayCount it
        // sets.
        VerificationTheDay();
        redrawSignInGrid();
        redrawBtnGet();
        redrawTreasureGrid();
    }

    // 设置Sprite闪烁变化
    private IEnumerator bgShowSpriteShow()
    {
        var time = new WaitForSeconds(3f);
        // bgShow is hidden every 3 seconds on odd counts and shown on even ones, so the first tick
        // hides it. The loop ends when maxWhile reaches 100, after 99 ticks or about 297 seconds.
        while (maxWhile < 100)
        {
            yield return time;
            if (maxWhile % 2 == 0)
            {
                bgShow.gameObject.SetActive(true);
            }
            else
            {
                bgShow.gameObject.SetActive(false);
            }
            maxWhile++;
        }
    }

    // 重绘七日礼包
    private void redrawTreasureGrid()
    {
        treasureList.Clear();
        foreach (var signInBaseVo in BaseData.SignBaseMap.Values)
        {
            // Only SignBaseMap entries with Id above 200 become boxes, in the order the dictionary
            // yields them.
            if (signInBaseVo.Id <= 200)
                continue;
            treasureList.Add(new SignInTreasureItemVo(signInBaseVo));
        }
        rewardGrid.flushData();
        findTheIndex();
    }

    // 寻找到对应第几个盒子到达标准
    private void findTheIndex()
    {
        // index is the position of the first entry with state 0. If none is found it keeps its
        // previous value, which is 0 on first use.
        for (int i = 0; i < Proxy.signInProxy.commonTotalDayRewardList.Count; i++)
        {
            if (Proxy.signInProxy.commonTotalDayRewardList[i].state == 0)
            {
                this.index = i;
                break;
            }
        }

        Debug.Log(index+ " 这个时候索引值是");
        SpringPanel.Stop(rewardScroll.gameObject);
        // Each box step is 115 units. Example: index 2 gives x = -148.45 - 230 = -378.45.
        changePositionToSelected(rewardScroll.gameObject.transform, rewardScroll.gameObject.GetComponent<UIPanel>(),
            new Vector3(-148.45f - index * 115, -220));
    }

    public void changePositionToSelected(Transform mTrans, UIPanel mPanel, Vector3 pos)
    {
        // Moves the panel to pos and shifts clipOffset by the opposite amount, so the clip area
        // stays put while the content slides. Example: x moving from -148.45 to -378.45 gives
        // moveOffset.x -230, so clipOffset.x grows by 230.
        Vector3 oldLocalPos = mTrans.localPosition;
        Vector3 centerLocalPos = pos;
        mTrans.localPosition = centerLocalPos;
        Vector3 moveOffset = centerLocalPos - oldLocalPos;
        Vector2 co = mPanel.clipOffset;
        co.x -= moveOffset.x;
        co.y -= moveOffset.y;
        mPanel.clipOffset = co;
    }

    // 每天第一次加入界面检测是否有跨天操作 
    private void VerificationTheDay()
    {
        // DayCount changes only when no entry is claimable. With no entry at -1 either, it becomes
        // 7. Otherwise it becomes the day before the first -1 entry. Example: that entry's day 4
        // gives DayCount 3.
        if (Proxy.signInProxy.commonDayRewardList.Count == 0)
            return;
        if (Proxy.signInProxy.commonDayRewardList.Find(x => x.state == 0) == null)
        {
            if (Proxy.signInProxy.commonDayRewardList.Find(x => x.state == -1) == null)
            {
                Proxy.signInProxy.setDayCount(7);
                return;
            }
            Proxy.signInProxy.setDayCount(Proxy.signInProxy.commonDayRewardList.Find(x => x.state == -1).day - 1);
        }
    }

    // 重绘领取按钮
    private void redrawBtnGet()
    {
        if (Proxy.signInProxy.commonDayRewardList == null ||
            Proxy.signInProxy.commonDayRewardList.Count < Proxy.signInProxy.DayCount)
        {
            btnGet.SetActive(false);
            return;
        }
        btnGet.SetActive(false);
        // The DayCount != 0 test keeps the index from being -1. State 0 enables the collider with
        // the claim look; any other state disables it with the claimed look.
        if (Proxy.signInProxy.DayCount != 0 &&Proxy.signInProxy.commonDayRewardList[Proxy.signInProxy.DayCount - 1].state == 0)
        {
            btnGet.GetComponent<BoxCollider>().enabled = true;
            getSprite.spriteName = "btn23";
            getLabel.text = "领取奖励";
            getLabel.color = Utils.hexToColor("974e00");
        }
        else
        {
            btnGet.GetComponent<BoxCollider>().enabled = false;
            getSprite.spriteName = "btn33";
            getLabel.text = "已领取";
            getLabel.color = Utils.hexToColor("4e4e4e");
        }
    }

    // 重绘签到列表
    private void redrawSignInGrid()
    {
        if (Proxy.signInProxy.commonDayRewardList == null)
            return;
        signInItemList.Clear();
        for (int i = 0; i < Proxy.signInProxy.commonDayRewardList.Count; i++)
        {
            signInItemList.Add(new SignInItemVo(Proxy.signInProxy.commonDayRewardList[i]));
        }
        signInGrid.flushData();
    }
}
