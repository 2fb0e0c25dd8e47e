/*
 * Connects the mail screen to server messages; init registers handlers for the list, delete,
 * reward and read responses. The reward and delete handlers apply the user updates and show the
 * reward tip when items were added. They then clear the selection, request a fresh mail list and
 * close the content panel. The list handler replaces the stored mails and shows either the panel
 * or the empty notice.
 */
using protocol;
using System.Collections.Generic;

public class MailProxy : UIProxy<MailView>
{
    /// <summary>
    /// Id of the mail that is open in the content panel.
    /// </summary>
    public int mailID;
    /// <summary>
    /// Id sent in the last read request; onMailRead marks this mail as read.
    /// </summary>
    public int readMailID;
    /// <summary>
    /// Ids checked in the list, sent by the claim and delete buttons.
    /// </summary>
    public List<int> mailIdList = new List<int>();
    public List<int> allMailList = new List<int>();

    protected override void init()
    {
        base.init();
        MsgManager.Instance.addEventListener(MSG.MailList, onMailListGet);
        MsgManager.Instance.addEventListener(MSG.MailDel, onMailDelGetReward);
        MsgManager.Instance.addEventListener(MSG.MailReward, onMailRewardGet);
        MsgManager.Instance.addEventListener(MSG.MailRead, onMailRead);
    }

    void onMailRead(GameEventArgs e)
    {
        //邮件阅读完成后调用
        Model.mailVo.commonMailList.Find(x => x.id == readMailID).isRead = true;
        Proxy.mailProxy.view.mailPanel.redrawAgain();
    }

    void onMailRewardGet(GameEventArgs e)
    {
        //邮件领取邮件附件
        MailRewardResponse response = (e.data as Message).response.mailRewardResponse;

        Model.userVo.update(response.commonUpdate);
        Model.userVo.update(response.arenaUser);
        Model.userVo.update(response.userLevelUpdate);

        if (response.commonUpdate != null && response.commonUpdate.addItemList != null && response.commonUpdate.addItemList.Count > 0)
        {
            Proxy.rewardTipProxy.updateReward(response.commonUpdate);
            Proxy.rewardTipProxy.show();
        }
        Proxy.mailProxy.mailIdList.Clear();
        // Asks for the list again; onMailListGet redraws the screen when it arrives.
        new BaseRqst(MSG.MailList).send();
        Proxy.mailProxy.view.mailPanel.mailContentPanel.hide();
    }

    void onMailDelGetReward(GameEventArgs e)
    {
        MailDelResponse response = (e.data as Message).response.mailDelResponse;

        Model.userVo.update(response.commonUpdate);
        Model.userVo.update(response.arenaUser);
        Model.userVo.update(response.userLevelUpdate);

        if (response.commonUpdate != null && response.commonUpdate.addItemList != null && response.commonUpdate.addItemList.Count > 0)
        {
            Proxy.rewardTipProxy.updateReward(response.commonUpdate);
            Proxy.rewardTipProxy.show();
        }
        // The selection is cleared, since the deleted mails no longer exist, and the list is
        // refreshed after a delete.
        Proxy.mailProxy.mailIdList.Clear();
        new BaseRqst(MSG.MailList).send();
        Proxy.mailProxy.view.mailPanel.mailContentPanel.hide();
    }

    void onMailListGet(GameEventArgs e)
    {
        MailListResponse response = (e.data as Message).response.mailListResponse;
        // Empties the old list before the response list is stored in its place.
        Model.mailVo.clear();
        Model.mailVo.updateMailVos(response.list);

        if(response.list.Count == 0)
        {
            Proxy.mailProxy.view.mailPanel.hide();
            Proxy.mailProxy.view.mailNull.SetActive(true);
        }
        else
        {
            Proxy.mailProxy.view.mailPanel.show();
            Proxy.mailProxy.view.mailNull.SetActive(false);
        }
    }
}
