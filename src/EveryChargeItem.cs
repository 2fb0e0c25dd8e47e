/*
 * One row of the cumulative recharge event. Button and label states are copied straight from its
 * EveryChargeItemVo. Clicking get sends EveryChargeAwardRqst with the row id; clicking charge
 * opens recharge.
 */
using protocol;
using UnityEngine;

public class EveryChargeItem : BaseItemRender
{
    public GameObject geted;
    public UILabel labCharge;
    public UILabel labTitle;
    public GameObject btnCharge;
    public GameObject btnGet;
    public DataGroup rewardGrid;
    bool isInit;
    EveryChargeItemVo everyChargeItemVo;
    public EveryChargeItem()
    {
    }
    void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[]{
            "btnCharge",
            "btnGet",
            "rewardGrid",
			"geted",
			"labCharge",
            "labTitle"}, string.Empty);
        // Bound with no list; each updateData supplies the row's own reward list through
        // flushData.
        rewardGrid.init(null, typeof(RewardItem));
        UIEventListener.Get(btnCharge).onClick = onClickCharge;
        UIEventListener.Get(btnGet).onClick = onClickGet;
    }

    void onClickCharge(GameObject go)
    {
        Proxy.rechargeTipProxy.goToRecharge();
    }

    void onClickGet(GameObject go)
    {
        (new EveryChargeAwardRqst(everyChargeItemVo.id)).send();
    }

    void Awake()
    {
        init();
    }

    override public void updateData(object data)
    {
        base.updateData(data);
        init();
        everyChargeItemVo = data as EveryChargeItemVo;
        if (everyChargeItemVo == null)
        {
            // Null or foreign data hides the row.
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        btnCharge.SetActive(everyChargeItemVo.btnCharge);
        btnGet.SetActive(everyChargeItemVo.btnGet);
        geted.SetActive(everyChargeItemVo.geted);
        labCharge.text = everyChargeItemVo.labCharge;
        labTitle.text= everyChargeItemVo.labTitle;
        rewardGrid.flushData(everyChargeItemVo.rewardList);
        
    }
}
