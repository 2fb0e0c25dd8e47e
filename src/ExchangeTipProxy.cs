/*
 * Quick-exchange tip. show(int) finds the exchange config for an item id; the server's EasyConvert
 * response updates the user, shows the rewards and dispatches ExchangeFinish for other listeners.
 */
using protocol;

public class ExchangeTipProxy : UIProxy<ExchangeTipView>
{
    public EasyConvertBaseVo easyConvertBaseVo;
    public ExchangeTipProxy()
    {
    }
    protected override void init()
    {
        base.init();
        MsgManager.Instance.addEventListener(MSG.EasyConvert, onEasyConvert);
    }

    void onEasyConvert(GameEventArgs e)
    {
        var res = (e.data as Message).response.easyConvertResponse;
        Model.userVo.update(res.commonUpdate);
        Proxy.rewardTipProxy.updateReward(res.commonUpdate);
        Proxy.rewardTipProxy.show();
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.ExchangeFinish));
    }
    public void show(int itemId)
    {
        easyConvertBaseVo = null;
        // The loop has no break, so if several rows match, the last one is used.
        foreach (var v in BaseData.EasyConvertBaseMap.Values)
        {
            if (v.ItemType == (int)ITEM_TYPE.ITEM && v.ItemId == itemId)
            {
                easyConvertBaseVo = v;
            }
        }
        // With no matching row, a text tip is shown and the exchange view stays closed.
        if (easyConvertBaseVo == null)
        {
            Proxy.textTipProxy.addText("无法快捷兑换!");
            return;
        }
        show();
    }

    public void show(EasyConvertBaseVo easyConvertBaseVo)
    {
        this.easyConvertBaseVo = easyConvertBaseVo;
        show();
    }
}
