/*
 * Keeps the sorted list of army red envelopes and reacts to three server messages. A full bag list
 * replaces the list and opens the tip view. A live army chat red bag is added to the list and
 * refreshes the view if it is showing. A send confirmation updates the user and bumps the local
 * donation count on the supplies panel. Both sort calls use the same key: bags still open to the
 * user come first, then newest first.
 */
using System.Collections.Generic;
using System.Linq;

public class ArmyNewLuckBagTipProxy : UIProxy<ArmyNewLuckBagTipView>
{
    protected override void init()
    {
        base.init();
        MsgManager.Instance.addEventListener(protocol.MSG.ArmyRedBagList, onArmyRebBagList, (int) DispatchOrder.PROXY);
        MsgManager.Instance.addEventListener(protocol.MSG.ArmyRedSend, onRebSend, (int)DispatchOrder.PROXY);
        MsgManager.Instance.addEventListener(protocol.MSG.ChatAsyn, onChatAsyn, (int)DispatchOrder.PROXY);
    }

    /// <summary>
    /// Acts only while the army module is the open module, the chat is army chat and the message is
    /// a red bag.
    /// </summary>
    public void onChatAsyn(GameEventArgs e)
    {
        var response = (e.data as protocol.Message).response.chatAsynResponse;
        if (BaseUIProxy.currentOpeningModule != Proxy.armyNewProxy)
        {
            return;
        }
        if (response.chatType != protocol.CHAT_Type.ARMY_)
        {
            return;
        }
        if (response.chatInfo.infoType != protocol.CHAT_INFO_TYPE.RED_BAG)
        {
            return;
        }
        luckBagList.Add(response.chatInfo);
        // The claimed/unclaimed difference is weighted by 4, so it outweighs the date term, whose
        // value is -1, 0 or 1. For example, with x unclaimed and newer and y claimed and older,
        // the result is -1 + (-1×4) = -5, so x goes first.
        luckBagList.Sort((x, y) => -(x.dateline.CompareTo(y.dateline)) + isLuckBagGet(x.red.uidList).CompareTo(isLuckBagGet(y.red.uidList)) * 4);
        if (!View.armyNewLuckBagTipView.isActiveAndEnabled)
        {
            return;
        }
        // Refreshes without resetting the scroll position, so a newly arrived bag does not jump
        // the list.
        View.armyNewLuckBagTipView.refreshTheTipItem();
    }

    /// <summary>
    /// Only touches the model when the supplies panel is active. The donation id is the sent bag's
    /// type plus 4. A missing entry is created with a count of 1. An existing entry is incremented
    /// and also triggers a fresh `ArmyDevoteInfo` request.
    /// </summary>
    private void onRebSend(GameEventArgs e)
    {
        var response = (e.data as protocol.Message).response.armyRedSendResponse;
        Model.userVo.update(response.commonUpdate);
        if (View.armyNewView.armyNewPanel.armyGoodPanel.isActiveAndEnabled)
        {
            if (Model.armyVo.devoteNumList.Find(x => x.id == Proxy.armyNewProxy.luckyBagType + 4) == null)
            {
                Model.armyVo.devoteNumList.Add(new protocol.CommonDevoteNum
                                                   {
                                                       num = 1,
                                                       id = Proxy.armyNewProxy.luckyBagType + 4
                                                   });
            }
            else
            {
                   Model.armyVo.devoteNumList.Find(
                    x => x.id == Proxy.armyNewProxy.luckyBagType + 4).num += 1;
               new  BaseRqst(protocol.MSG.ArmyDevoteInfo).send();
            }
            
           
            View.armyNewView.armyNewPanel.armyGoodPanel.redraw();
        }
      
    }

    private void onArmyRebBagList(GameEventArgs e)
    {
        var response = (e.data as protocol.Message).response.armyRedBagListResponse;
        // Copies the response list so later inserts and sorts do not touch the response.
        luckBagList = new List<protocol.ChatInfo>(response.redBagList);
        luckBagList.Sort((x, y) => -(x.dateline.CompareTo(y.dateline))+ isLuckBagGet(x.red.uidList).CompareTo(isLuckBagGet(y.red.uidList)) *4);
        Proxy.armyNewLuckBagTipProxy.show();
    }

    /// <summary>
    /// True when more than 5 users have taken the bag, or when the current user is one of them.
    /// </summary>
    private bool isLuckBagGet(List<string> uidList)
    {
        return (uidList.Count > 5 || uidList.Contains(Model.userVo.uid));
    }

    public List<protocol.ChatInfo> luckBagList = new List<protocol.ChatInfo>();
}
