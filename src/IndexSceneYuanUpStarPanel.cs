/*
 * Offers a timed hero star bundle. Prices and reward items come from the comma-separated
 * VariableBaseMap[72] string: its first field is a GiftBaseMap key, and its second and third
 * fields are the old and current diamond prices. show starts the countdown and picks the buy or
 * recharge button art. The countdown only ticks while the panel is enabled, and the purchase
 * response clears the countdown held by the index scene and redraws it.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class IndexSceneYuanUpStarPanel : MonoBehaviour
{
    private bool isInit = false;

    public UILabel dayLabel;
    public UILabel timeLabel;
    public UILabel beforePriceLabel;
    public UILabel afterPriceLabel;
    public UILabel num1Label;
    public UILabel num2Label;

    public GameObject btnClose;
    public GameObject btnBuy;
    public UISprite btnBuyBgImg;

    /// <summary>
    /// Remaining time, formatted as seconds. It drops by one on each Timing event while the panel
    /// is enabled.
    /// </summary>
    long heroYUANStarBagCountdown;

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "btnBuy", "btnClose", "timeLabel", "dayLabel", "num1Label", "num2Label" });
        Utils.setUiItemWithSameName(this, new string[] { "beforePriceLabel" }, "beforePriceBg");
        Utils.setUiItemWithSameName(this, new string[] { "afterPriceLabel" }, "afterPriceBg");
        Utils.setUiItemWithSameName(this, new string[] { "btnBuyBgImg" }, "btnBuy");

        UIEventListener.Get(btnBuy).onClick = onClickBuy;
        UIEventListener.Get(btnClose).onClick = onClickClose;

        // Prices and reward items are filled only here, once per panel, so each rewardItem child
        // gets a RewardItem component a single time.
        updateYuanUpStarPriceLabel();

        // Added once in init and removed in OnDestroy, which only does so when init has run.
        MsgManager.Instance.addEventListener(protocol.MSG.HeroYUANStarBagBuy, onHeroYuanStarBagBuy);
    }

    private void onClickBuy(GameObject go)
    {
        int diam = Model.userVo.getItemValue(protocol.ITEM_TYPE.DIAM);
        string str = BaseData.VariableBaseMap[72].stringValue;
        string[] array = str.Split(',');
        // The third field is the current price. With 300 diamonds and a price of 280 the request
        // is sent; with 200 the player goes to recharge. The panel hides in both cases.
        int nowPrice = int.Parse(array[2]);

        if (diam >= nowPrice)
        {
            BaseRqst rqst = new BaseRqst(protocol.MSG.HeroYUANStarBagBuy);
            rqst.send();
        }
        else
        {
            //跳转到充值界面
            Proxy.rechargeTipProxy.goToRecharge();
        }
        hide();

        
    }

    private void onClickClose(GameObject go)
    {
        hide();
    }

    public void show(long Countdown)
    {
        init();
        gameObject.SetActive(true);

        this.heroYUANStarBagCountdown = Countdown;

        updateBuyBtnState();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    void OnEnable()
    {
        // Subscribing in OnEnable and unsubscribing in OnDisable stops the countdown from ticking
        // while the panel is hidden, including after it hides itself at zero.
        Model.eventManager.addEventListener(BaseEvent.Timing, onTiming);
    }

    void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.Timing, onTiming);
    }

    void OnDestroy()
    {
        if (isInit)
        {
            MsgManager.Instance.removeEventListener(protocol.MSG.HeroYUANStarBagBuy, onHeroYuanStarBagBuy);
        }
    }

    private void onTiming(GameEventArgs e)
    {
        if (heroYUANStarBagCountdown > 0) yuanUpStarTimeCountdown();
    }

    /**
     * 元升星时间倒计时
     *
     * */
    private void yuanUpStarTimeCountdown()
    {
        heroYUANStarBagCountdown = heroYUANStarBagCountdown - 1;
        updateYuanUpStarTimeLabel();
    }

    private void updateYuanUpStarTimeLabel()
    {
        if (heroYUANStarBagCountdown > 0)
        {
            // For example, 90061 seconds gives a day label of 1 and a time of 01:01:01.
            TimeSpan ts = TimeSpan.FromSeconds(this.heroYUANStarBagCountdown);
            dayLabel.text = ts.Days.ToString();
            timeLabel.text = string.Format("{0:00}:{1:00}:{2:00}", ts.Hours, ts.Minutes, ts.Seconds);
        }
        else
        {
            // Reaching zero hides the panel, and OnDisable then stops further Timing updates.
            gameObject.SetActive(false);
        }
    }

    private void updateYuanUpStarPriceLabel()
    {
        string str = BaseData.VariableBaseMap[72].stringValue;
        string[] array = str.Split(',');

        beforePriceLabel.text = array[1];
        afterPriceLabel.text = array[2];

        IList<GiftBaseVo> giftList = BaseData.GiftBaseMap[int.Parse(array[0])];

        for (int i = 0; i < giftList.Count; i++)
        {
            // Rewards map by position to children named rewardItem1, rewardItem2 and so on, and a
            // gift entry with no matching child is skipped.
            Transform t = Utils.FindChild(transform, string.Format("rewardItem{0}", i + 1));
            if (t != null)
            {
                t.gameObject.AddComponent<RewardItem>().updateData(new RewardItemVo(giftList[i].ItemType, giftList[i].ItemId, giftList[i].ItemNum));
            }
        }
    }

    private void updateBuyBtnState()
    {
        int diam = Model.userVo.getItemValue(protocol.ITEM_TYPE.DIAM);
        string str = BaseData.VariableBaseMap[72].stringValue;
        string[] array = str.Split(',');
        int nowPrice = int.Parse(array[2]);

        if (diam >= nowPrice)
        {
            btnBuyBgImg.spriteName = "Btn_buy_IndexScene";
        }
        else
        {
            btnBuyBgImg.spriteName = "Btn_recharge_IndexScene";
        }
    }

    private void onHeroYuanStarBagBuy(GameEventArgs e)
    {
        protocol.HeroYUANStarBagBuyResponse response = (e.data as protocol.Message).response.heroYUANStarBagBuyResponse;
        Model.userVo.update(response.commonUpdate);
        if (response.commonUpdate != null && response.commonUpdate.addItemList != null && response.commonUpdate.addItemList.Count > 0)
        {
            Proxy.rewardTipProxy.updateReward(response.commonUpdate);
            Proxy.rewardTipProxy.show();
        }

        // Sets the countdown on the index scene's user item to 0 and redraws it, so that view
        // shows the bundle as bought.
        View.indexSceneView.indexSceneMyUserItem.heroYUANStarBagCountdown = 0;
        View.indexSceneView.redrawYuanUpStarTime();
    }
}
