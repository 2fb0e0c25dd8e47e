/*
 * Shows a limited-time hero offer with a countdown and a buy button. show starts a coroutine that
 * redraws the time left until limitDisEndTime once per second while the object stays active.
 * Buying checks the discounted diamond price of the hero linked to skin row 17, sends HeroBuyRqst,
 * broadcasts LimitTime and closes the panel.
 */
using UnityEngine;

public class IndexSceneLimitTimePanel : MonoBehaviour
{
    public GameObject btnClose;
    public GameObject btnBuy;

    public UILabel timeLabel;

    private bool isInit = false;
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[]
        {
            "btnBuy",
            "btnClose",
            "timeLabel",
        });

        UIEventListener.Get(btnBuy).onClick = onClickBuy;
        UIEventListener.Get(btnClose).onClick = onClickClose;
    }

    private void onClickBuy(GameObject go)
    {
        // The hero is not stored directly; it is read from the skin row's HeroId.
        int skinId = 17;
        SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap[skinId];
        HeroBaseVo heroBaseVo = BaseData.HeroBaseMap[skinIdBaseVo.HeroId];

        // The price is the shop discount value for that hero; the purchase is aborted if the
        // player lacks that many diamonds.
        int disCount = Proxy.shopProxy.getDisCount(protocol.ITEM_TYPE.HERO, heroBaseVo.Id);
        if (!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.DIAM, disCount, true))
        {
            return;
        }

        (new HeroBuyRqst(skinIdBaseVo.HeroId, protocol.ITEM_TYPE.DIAM, protocol.SHOP_TYPE.SHOP_NORMAL)).send();

        // LimitTime is dispatched right after sending, without waiting for the purchase reply.
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.LimitTime));
        hide();
    }

    private void onClickClose(GameObject go)
    {
        hide();
    }

    private void Awake()
    {
        init();
    }

    public void show()
    {
        init();

        gameObject.SetActive(true);

        redraw();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void redraw()
    {
        redrawRewardGrid();
    }

    private System.Collections.IEnumerator limitTimeCountdown()
    {
        // Draws once immediately so the label is correct before the first one-second wait.
        redrawLimitTime();
        while (true)
        {
            yield return new WaitForSeconds(1);
            redrawLimitTime();
        }
    }

    private void redrawLimitTime()
    {
        var limitTime = Proxy.indexSceneProxy.commonFirstRecharge.limitDisEndTime;
        var ts = Proxy.timeProxy.getTimeSpan(limitTime);
        // Uses only the span's Hours, Minutes and Seconds, so whole days are not shown; a span of
        // 1 day 2 hours reads 02:00:00.
        this.timeLabel.text = string.Format("{0:00}:{1:00}:{2:00}", ts.Hours, ts.Minutes, ts.Seconds);
    }

    private void redrawRewardGrid()
    {
        // Every show starts another countdown coroutine.
        StartCoroutine(limitTimeCountdown());
    }
}
