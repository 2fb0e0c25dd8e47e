/*
 * Dialog for sending an army lucky bag of one of three types. Each button records the type on
 * armyNewProxy and sends ArmyRedSendRqst with that type; the dialog then closes after a 0.1 second
 * delay. The third type is limited to roles 1 and 2, and the first type spends a free send
 * locally. Each show switches between the free label and the money grid based on
 * Model.armyVo.freeCount.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;
using System.Collections;

public class LuckyBagSendTipView : UIBaseView
{
    public GameObject btnClose;
    public GameObject luckBagSendItem;
    public GameObject luckBagSendItem1;
    public GameObject luckBagSendItem2;
    public GameObject freeLabel;
    public GameObject moneyGridBig;
    bool isInit;

    void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "btnClose" }, "");
        Utils.setUiItemWithSameName(this, new string[] { "luckBagSendItem", "luckBagSendItem1", "luckBagSendItem2" }, "userGrid");
        // freeLabel and moneyGridBig are found under the first item, so the free/paid toggle
        // applies only to that item.
        Utils.setUiItemWithSameName(this, new string[] { "freeLabel", "moneyGridBig" }, "userGrid/luckBagSendItem");
        UIEventListener.Get(btnClose).onClick = onClickClose;
        UIEventListener.Get(luckBagSendItem).onClick = onClickLucky1;
        UIEventListener.Get(luckBagSendItem1).onClick = onClickLucky2;
        UIEventListener.Get(luckBagSendItem2).onClick = onClickLucky3;
    }
    void onClickLucky1(GameObject go)
    {
        Proxy.armyNewProxy.luckyBagType = 1;
        new ArmyRedSendRqst(1).send();
        // The free count drops locally at once, without waiting for a reply, and is never lowered
        // below zero here.
        if (Model.armyVo.freeCount > 0)
        {
            Model.armyVo.freeCount = Model.armyVo.freeCount - 1;
        }
        // Hiding is delayed by 0.1 seconds through a coroutine instead of happening at once.
        StartCoroutine(onSumbitSearch1111());
    }

    void onClickLucky2(GameObject go)
    {
        Proxy.armyNewProxy.luckyBagType = 2;
        new ArmyRedSendRqst(2).send();
        StartCoroutine("onSumbitSearch1111");
    }

    void onClickLucky3(GameObject go)
    {
        // Only roles 1 and 2 may send this type; anyone else gets a tip and nothing is sent.
        if (Model.armyVo.myCommander != 1 && Model.armyVo.myCommander != 2)
        {
            Proxy.textTipProxy.addText("只有司令和副司令才可以发放");
            return;
        }
        Proxy.armyNewProxy.luckyBagType = 3;
        new ArmyRedSendRqst(3).send();
        StartCoroutine(onSumbitSearch1111());
    }

    IEnumerator onSumbitSearch1111()
    {
        yield return new WaitForSeconds(0.1f);
        hide();
    }

    void onClickClose(GameObject go)
    {
        hide();
    }

    void Awake()
    {
        init();
    }

    public override void show()
    {
        init();
        gameObject.SetActive(true);
        redraw();
    }

    void redraw()
    {
        redrawArmyUserList();
    }

    void redrawArmyUserList()
    {
        // With no free sends left the money grid shows; any other count, including a negative one,
        // shows the free label.
        if (Model.armyVo.freeCount == 0)
        {
            freeLabel.SetActive(false);
            moneyGridBig.SetActive(true);
        }
        else
        {
            freeLabel.SetActive(true);
            moneyGridBig.SetActive(false);
        }

        
    }

}
