/*
 * Receives server responses about army red bags and supply requests and turns them into state for
 * the tip view. Each handler sets chatType and stores the list the view reads: useList for red
 * bags, useArmyHelpList for requests. It then shows the view, which branches on chatType. The help
 * and claim handlers also write back into lists held by other army proxies.
 */
using System.Collections.Generic;
using protocol;

public class LuckyBagTipProxy : UIProxy<LuckyBagTipView>
{
    public List<CommonArmyRedLog> useList;
    public List<CommonArmyRequestHelpInfo> useArmyHelpList;
    public ARMY_RED_GET_STATE getSuccess;
    public CHAT_INFO_TYPE chatType;
    public string LuckyBagname;
    public long headImage;
    public int headBox;
    public int vipLevel;
    public int goodId;
    public int selectedId;
    protected override void init()
    {
        base.init();
        MsgManager.Instance.addEventListener(MSG.ArmyRedGet, new VelvitroEvent(onArmyRedGet), 0);
        MsgManager.Instance.addEventListener(MSG.ArmyRedInfo, new VelvitroEvent(onArmyInfo), 0);
        MsgManager.Instance.addEventListener(MSG.ArmyRequestHelp, new VelvitroEvent(onArmyRequestHelp), 0);
        MsgManager.Instance.addEventListener(MSG.ArmyRequestInfo, new VelvitroEvent(onArmyRequestInfo), 0);
    }
    void onArmyRequestInfo(GameEventArgs e)
    {
        chatType = CHAT_INFO_TYPE.ARMY_REQUEST;
        useArmyHelpList = new List<CommonArmyRequestHelpInfo>();
        ArmyRequestInfoResponse info = (e.data as Message).response.armyRequestInfoResponse;
        useArmyHelpList = info.helpInfoList;
        Proxy.luckyBagTipProxy.show();
    }
    void onArmyRequestHelp(GameEventArgs e)
    {
        chatType = CHAT_INFO_TYPE.ARMY_REQUEST;
        useArmyHelpList = new List<CommonArmyRequestHelpInfo>();
        ArmyRequestHelpResponse info = (e.data as Message).response.armyRequestHelpResponse;
        Model.userVo.update(info.commonUpdate);
        Model.userVo.update(info.userLevelUpdate);

        useArmyHelpList = info.helpInfoList;
        // goodId must be set before show, because the helper-row Vos look up the goods table with
        // it.
        goodId = info.armyRequest.goodId;
        Proxy.textTipProxy.addText("物资上交成功");

        // The chat entry whose id matches luckyBagId gets its help list rebuilt from the response,
        // keeping only the uid and time of each helper.
        Proxy.armyNewProxy.armyChatInfos.Find(x => x.id == Proxy.armyNewProxy.luckyBagId).armyRequest.helpList.Clear();
        for(int i = 0; i < useArmyHelpList.Count; i++)
        {
            CommonArmyRequestHelp help = new CommonArmyRequestHelp();
            help.uid = useArmyHelpList[i].uid;
            help.unix = useArmyHelpList[i].unix;
            Proxy.armyNewProxy.armyChatInfos.Find(x => x.id == Proxy.armyNewProxy.luckyBagId).armyRequest.helpList.Add(help);
        }
        // Sets the army proxy's isResetPosition flag and redraws the goods devote tip view before
        // this tip appears.
        Proxy.armyNewProxy.isResetPosition = true;
        View.armyNewGoodDevoteTipView.redraw();
        Proxy.luckyBagTipProxy.show();
    }
    void onArmyInfo(GameEventArgs e)
    {
        chatType = CHAT_INFO_TYPE.RED_BAG;
        useList = new List<CommonArmyRedLog>();
        ArmyRedInfoResponse info = (e.data as Message).response.armyRedInfoResponse;
        useList = info.list;
        // Info responses always mark the bag finished, so the view shows the finished message and
        // not the claim list.
        getSuccess = ARMY_RED_GET_STATE.ALEADY_FINISH;
        Proxy.luckyBagTipProxy.show();
    }
    void onArmyRedGet(GameEventArgs e)
    {
        chatType = CHAT_INFO_TYPE.RED_BAG;
        useList = new List<CommonArmyRedLog>();
        ArmyRedGetResponse info = (e.data as Message).response.armyRedGetResponse;
        // Rewards are applied only when the update and its item list exist. The reward tip opens
        // only if at least one item was added.
        if (info.commonUpdate != null && info.commonUpdate.addItemList != null)
        {
            Model.userVo.update(info.commonUpdate);
            if (info.commonUpdate.addItemList.Count > 0)
            {
                Proxy.rewardTipProxy.updateReward(info.commonUpdate);
                Proxy.rewardTipProxy.show();
            }
        }
        useList = info.list;
        // The matching bag in the luck-bag proxy gets its uid list replaced by the uids in the
        // response log, and that view then refreshes.
        Proxy.armyNewLuckBagTipProxy.luckBagList.Find(x => x.id == Proxy.armyNewProxy.luckyBagId).red.uidList.Clear();
        for (int i = 0; i < useList.Count; i ++)
        {
            Proxy.armyNewLuckBagTipProxy.luckBagList.Find(x => x.id == Proxy.armyNewProxy.luckyBagId).red.uidList.Add(useList[i].uid);
        }
        Proxy.armyNewLuckBagTipProxy.view.refreshTheTipItem();
        getSuccess = info.getState;
        // At the claim limit only a text notice appears; any other state opens the tip.
        if (getSuccess == ARMY_RED_GET_STATE.GET_NUM_LIMIT)
        {
            Proxy.textTipProxy.addText("红包领取已达到上限");
        }
        else
        {
            Proxy.luckyBagTipProxy.show();
        }
    }
}
