/*
 * Drives the pass reward page. It binds child widgets once, fills a grid with one entry per pass
 * level from 1 to the maximum, and shows the current level, experience bar and upgrade buttons
 * from Proxy.newPassportProxy.passportInfoResponse. A side box shows up to three rewards for a
 * chosen special level, and it is refreshed whenever the list stops scrolling. Callers use show()
 * first, because it runs init() and the other public methods depend on the fields that init()
 * binds.
 */
using System.Collections.Generic;
using UnityEngine;
using protocol;

/// <summary>
/// 通行证奖励界面
/// </summary>
public class NewPassportRewardPanel : MonoBehaviour
{
    //是否初始化
    private bool isInit = false;

    //等级
    public UILabel labLevel;

    //经验
    public UILabel labExp;

    //进度条
    public TweenLoopFill exp;

    //图片锁
    private GameObject Img_greadPassportLock;

    //响应器
    public ScrollViewReset rewardItems;

    //我的响应器
    public UIScrollView myRewardItems;

    //列表
    public DataGroup rewardGrid;

    //升级按钮
    public GameObject btnUp;

    //领取按钮
    public GameObject btnGet;

    //购买按钮
    public GameObject btnBuy;


    //获取经验按钮
    public GameObject Btn_getExp;

    //购买等级窗口
    public NewPassportBuyLevelPanel passportBuyLevelPanel;

    //升级窗口
    public NewPassportUpPanel passportUpPanel;

    //奖励列表
    public List<NewPassportRewardItemVo> rewardPanelRewardList = new List<NewPassportRewardItemVo>();

    //初始化
    private void init()
    {
        // Guards so that widget binding, component adding and click handlers happen only once per
        // instance, even though show() calls init() on every open.
        if (isInit)
        {
            return;
        }
        isInit = true;

        Img_greadPassportLock = Utils.FindChild(transform, "Img_greadPassportLock").gameObject;

        Utils.setUiItemWithSameName(this, new string[] {"labLevel"}, "level");
        Utils.setUiItemWithSameName(this, new string[] {"labExp", "exp"}, "level/exp");
        Utils.setUiItemWithSameName(this, new string[] {"rewardGrid"}, "rewardItems");
        Utils.setUiItemWithSameName(this, new string[] {"rewardItems"}, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] {"btnGet", "btnBuy", "btnUp", "Btn_getExp"}, string.Empty);


        //passportBuyLevelPanel
        passportBuyLevelPanel = Utils.FindChild(transform, "passportBuyLevelPanel").gameObject
            .AddComponent<NewPassportBuyLevelPanel>();
        //passportUpPanel
        passportUpPanel = Utils.FindChild(transform, "passportUpPanel").gameObject.AddComponent<NewPassportUpPanel>();

        //myRewardItems
        myRewardItems = Utils.FindChild(transform, "rewardItems").gameObject.GetComponent<UIScrollView>();
        // After a drag ends, the side box is pointed at the next special level after the proxy's
        // dragIndex.
        myRewardItems.onStoppedMoving = () =>
        {
            updateSpecialReward(Proxy.newPassportProxy.getNextSpecialLevel(Proxy.newPassportProxy.dragIndex));
        };

        // The grid is given rewardPanelRewardList itself, which is why resetRewardList refills
        // that same list in place rather than replacing it.
        rewardGrid.init(rewardPanelRewardList, typeof(NewPassportRewardItem));

        UIEventListener.Get(btnGet).onClick = (go) =>
        {
            // Asks the server to claim level rewards in one go; updateBtnGetState decides whether
            // this button is visible.
            new PassportLvAwardQuickGetRqst(0, -1).send();
        };
        UIEventListener.Get(btnBuy).onClick = (go) =>
        {
            passportBuyLevelPanel.show();
        };
        UIEventListener.Get(btnUp).onClick = (go) =>
        {
            passportUpPanel.show();
        };
        //经验获取
        UIEventListener.Get(Btn_getExp).onClick = (go) =>
        {
            Proxy.newPassportProxy.view.selectTab(PassportTabEnum.task);
        };
    }

    //显示界面
    public void show()
    {
        init();
        gameObject.SetActive(true);

        // Both sub-windows are closed on each open, so the page never reopens with a purchase or
        // upgrade window still up.
        passportUpPanel.hide();
        passportBuyLevelPanel.hide();
        redraw();
        // The first special level is searched from level 1 here, rather than from dragIndex as
        // after a drag.
        updateSpecialReward(Proxy.newPassportProxy.getNextSpecialLevel(1));
        updateBtnGetState();
    }

    //刷新
    public void redraw()
    {
        redrawRewardGrid();
        redrawReward();
    }

    //只刷新奖励数据
    public void onlyFlushRewardData()
    {
        // Rebuilds the level entries and calls onlyFlushData, skipping the setRange and scroll
        // reset done by redrawRewardGrid.
        resetRewardList();
        rewardGrid.onlyFlushData();
    }

    //重置奖励列表
    private void resetRewardList()
    {
        rewardPanelRewardList.Clear();
        PassportInfoResponse passportInfoResponse = Proxy.newPassportProxy.passportInfoResponse;
        int max = 0;
        // With no pass info yet the list stays empty; otherwise it holds one entry per level, e.g.
        // a maximum level of 30 gives levels 1 to 30.
        if (passportInfoResponse != null)
        {
            max = Proxy.newPassportProxy.getMaxLevel();
            for (int i = 1; i <= max; i++)
            {
                rewardPanelRewardList.Add(new NewPassportRewardItemVo(i));
            }
        }
    }

    //刷新奖励表
    private void redrawRewardGrid()
    {
        resetRewardList();
        // The range is zero-based over the list, so levels 1..max map to indices 0..max-1.
        rewardGrid.setRange(0, Proxy.newPassportProxy.getMaxLevel() - 1);
        rewardGrid.flushData();
        rewardItems.reset();
    }

    //刷新奖励
    public void redrawReward()
    {
        // These defaults describe a player without pass info: grade 0, no experience, level 1.
        int grade = 0;
        int curExp = 0;
        int lv = 1;
        PassportInfoResponse passportInfoResponse = Proxy.newPassportProxy.passportInfoResponse;
        if (passportInfoResponse != null)
        {
            grade = passportInfoResponse.grade;
            curExp = passportInfoResponse.exp;
            lv = passportInfoResponse.lv;
        }

        Img_greadPassportLock.SetActive(grade==0);

        PassportLvBaseVo passportLvBaseVo = Proxy.newPassportProxy.getPassportLvBaseVo(grade, lv);
        PassportLvBaseVo nextPassportLvBaseVo = Proxy.newPassportProxy.getPassportLvBaseVo(grade, lv + 1);

        labLevel.text = lv.ToString();
        // A missing next-level entry means max level, so the bar is full; otherwise fill is
        // current experience over the current level's Exp, e.g. 30 of 120 gives 0.25.
        exp.setEndValue(nextPassportLvBaseVo == null ? 1f : (float)curExp / passportLvBaseVo.Exp);
        labExp.text = nextPassportLvBaseVo == null ? "已满级" : string.Format("经验值:{0}/{1}", curExp, passportLvBaseVo.Exp);

        // Buying levels is offered only while a next level exists.
        btnBuy.SetActive(nextPassportLvBaseVo != null);

        UILabel labName = Utils.FindChild(btnUp.transform, "lab").gameObject.GetComponent<UILabel>();

        // On the same btnUp that opens passportUpPanel, grade 0 shows the promotion text and any
        // other grade shows the gifting text.
        labName.text = grade == 0 ? "晋升" : " 赠送通行证";
    }

    /// <summary>
    /// Fills the side box for one level: the first slot takes the grade 0 track's item, and the
    /// second and third slots take the grade 1 track's two items. A slot whose ItemType is 0 stays
    /// hidden.
    /// </summary>
    public void updateSpecialReward(int level)
    {
        UILabel txtLvReward = Utils.FindChild(transform, "Txt_moreLv").GetComponent<UILabel>();

        GameObject item1 = Utils.FindChild(transform, "passportMoreRewardDetailItem1").gameObject;
        // All slots are hidden first, so a slot used for a previous level does not stay visible
        // when the new level has no item for it.
        item1.SetActive(false);
        GameObject item2 = Utils.FindChild(transform, "passportMoreRewardDetailItem2").gameObject;
        item2.SetActive(false);
        GameObject item3 = Utils.FindChild(transform, "passportMoreRewardDetailItem3").gameObject;
        item3.SetActive(false);

        RewardItem r_item1 = Utils.FindChild(item1.transform, "rewardItem").gameObject.AddComponent<RewardItem>();
        RewardItem r_item2 = Utils.FindChild(item2.transform, "rewardItem").gameObject.AddComponent<RewardItem>();
        RewardItem r_item3 = Utils.FindChild(item3.transform, "rewardItem").gameObject.AddComponent<RewardItem>();

        txtLvReward.text = level + "级领取";

        PassportLvBaseVo nomalbvo = Proxy.newPassportProxy.getPassportLvBaseVo(0, level);
        PassportLvBaseVo goodbvo= Proxy.newPassportProxy.getPassportLvBaseVo(1, level);

        RewardItemVo item1Vo = nomalbvo.ItemType == 0 ? null : new RewardItemVo((ITEM_TYPE)nomalbvo.ItemType, nomalbvo.ItemId, nomalbvo.ItemNum);
        RewardItemVo item2Vo = goodbvo.ItemType == 0 ? null : new RewardItemVo((ITEM_TYPE)goodbvo.ItemType, goodbvo.ItemId, goodbvo.ItemNum);
        RewardItemVo item3Vo = goodbvo.ItemType1 == 0 ? null : new RewardItemVo((ITEM_TYPE)goodbvo.ItemType1, goodbvo.ItemId1, goodbvo.ItemNum1);

        if (item1Vo != null)
        {
            item1.SetActive(true);
            r_item1.updateData(item1Vo);
        }
        if (item2Vo != null)
        {
            item2.SetActive(true);
            r_item2.updateData(item2Vo);
        }
        if (item3Vo != null)
        {
            item3.SetActive(true);
            r_item3.updateData(item3Vo);
        }
       
    }

    /// <summary>
    /// Shows the claim button when the level is above awardNormal, or when grade is 1 and the level
    /// is above awardGood; e.g. lv 5, awardNormal 5, grade 1, awardGood 3 shows it.
    /// </summary>
    public void updateBtnGetState()
    {
        btnGet.SetActive(false);
        if (Proxy.newPassportProxy.passportInfoResponse.lv > Proxy.newPassportProxy.passportInfoResponse.awardNormal ||
            ((Proxy.newPassportProxy.passportInfoResponse.grade == 1) && (Proxy.newPassportProxy.passportInfoResponse.lv > Proxy.newPassportProxy.passportInfoResponse.awardGood)))
            btnGet.SetActive(true);
    }

    //隐藏
    public void hide()
    {
        gameObject.SetActive(false);
    }
}
