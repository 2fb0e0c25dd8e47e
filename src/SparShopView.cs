/*
 * Shows the crystal shop: a grid of shop items, a refresh countdown, the player's score and the
 * refresh cost. show calls redraw, which rebuilds the item list from Proxy.sparShopProxy, restarts
 * the countdown and fills the cost and score labels. The close button hides the view through the
 * proxy, and the refresh button sends a CrystalShopFresh request. When the countdown reaches zero,
 * a CrystalShopInfo request goes out.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;

/// <summary>
/// 水晶商店
/// </summary>
public class SparShopView : UIBaseView
{
    public GameObject btnClose;

    public GameObject flushBtn;

    bool isInit;

    public DataGroup sparGrid;

    public UILabel timeLabel;

    public UILabel flushLabel;

    public UILabel scoreLabel;

    public UISprite flushIcon;

    public List<SparShopItemVo> crystalShopItemList = new List<SparShopItemVo>();


    

    void init()
    {
        if (isInit == true)
            return;

        isInit = true;


        Utils.setUiItemWithSameName(this, new string[]
        { 
            "btnClose",
            "sparGrid",
            "flushBtn",
        }, string.Empty);

        Utils.setUiItemWithSameName(this, new string[]
        { 
            "flushLabel",
            "flushIcon",
            "timeLabel",
            "scoreLabel",
        }, "flushTitle");

        // sparGrid keeps using this list object, so redrawInfoGrid refills it in place instead of
        // assigning a new list.
        sparGrid.init(crystalShopItemList, typeof(SparShopItem));


        UIEventListener.Get(btnClose).onClick = onClickBack;
        UIEventListener.Get(flushBtn).onClick = onClick;
        
    }

    void onClickBack(GameObject go)
    {
        Proxy.sparShopProxy.hide();
    }

    void onClick(GameObject go)
    {
        new BaseRqst(MSG.CrystalShopFresh).send();
    }


    void Awake()
    {
        init();
    }

    long countdown;

    System.TimeSpan nowTime;

    Coroutine countdownRoutine;

    /// <summary>
    /// Stops any running countdown first so that at most one coroutine updates timeLabel. countdown
    /// is reloaded from the proxy on every redraw.
    /// </summary>
    void startCountdown()
    {
        if (countdownRoutine != null)
            StopCoroutine(countdownRoutine);

        countdown = Proxy.sparShopProxy.time;

        redrawCountdown();

        countdownRoutine = StartCoroutine(delayCountdown());
    }

    /// <summary>
    /// Ticks once per second, turning countdown into the time left through Proxy.timeProxy. At zero
    /// or below it asks the server once for fresh shop info and then ends.
    /// </summary>
    IEnumerator delayCountdown()
    {
        var wait = new WaitForSeconds(1);
        while (true)
        {
            yield return wait;
            nowTime = Proxy.timeProxy.getTimeSpan(countdown);
            redrawCountdown();
            if (nowTime <= System.TimeSpan.Zero)
            {
                new BaseRqst(MSG.CrystalShopInfo).send();
                break;
            }
        }
    }

    void redrawCountdown()
    {
        timeLabel.text = string.Format("刷新时间{0}:{1}:{2}", nowTime.Hours,nowTime.Minutes,nowTime.Seconds);
    }

    public override void show()
    {
        base.show();
        redraw();

    }

    public void redraw()
    {
        redrawInfoGrid();
        startCountdown();
        redrawFlushlabel();
    }


    void redrawFlushlabel()
    {
        // The config string is split on ':' into item type, item id and cost. For example "a:b:c"
        // takes the icon from type a and id b and shows the label "花费c". Fewer than three parts,
        // or non-numeric type or id, would throw.
        string flushItem = BaseData.VariableBaseMap[43].stringValue;
        string[] str1 = flushItem.Split(':');
        var c = new CommonItem();
        c.ItemType = (ITEM_TYPE)int.Parse(str1[0]);
        c.ItemId = int.Parse(str1[1]);
        scoreLabel.text = string.Format("当前玉石积分：{0}（玉石抽奖一次增加1积分）", Proxy.sparShopProxy.playerScore);
        flushLabel.text = string.Format("花费{0}", str1[2]);
        flushIcon.spriteName = Proxy.userProxy.getItemIcon(c);

    }

    public void redrawInfoGrid()
    {
        crystalShopItemList.Clear();
        if(Proxy.sparShopProxy.crystalShopList != null)
        {
            for (int i = 0; i < Proxy.sparShopProxy.crystalShopList.Count; i++)
            {
                // IsBuy == 1 marks an item as already bought; any other value is treated as not
                // bought.
                crystalShopItemList.Add(new SparShopItemVo(Proxy.sparShopProxy.crystalShopList[i].Id, Proxy.sparShopProxy.crystalShopList[i].IsBuy == 1));
            }
        }
        sparGrid.flushData();
    }

    public override void hide()
    {
        base.hide();
    }

    


}
