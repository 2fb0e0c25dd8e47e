/*
 * Renders one return-quest row. ComeBackQuestItemVo wraps a protocol.CommonInviteTask, and
 * updateData picks the status display from boxTaked, num and limitNum. It then fills the title for
 * the proxy's current task type and draws the reward from BaseData.InviteTaskBaseMap and
 * GiftBaseMap. init binds child widgets by name and wires the claim click and the reward hover;
 * updateData calls it first, so the widgets are bound before they are used.
 */
using UnityEngine;

public class ComeBackQuestItemVo
{
    public protocol.CommonInviteTask userInfo;

    public ComeBackQuestItemVo(protocol.CommonInviteTask item)
    {
        // Stores what Utils.DeepCopyWithBinarySerialize returns for the given task, not the
        // argument itself.
        userInfo = Utils.DeepCopyWithBinarySerialize<protocol.CommonInviteTask >(item);
    }
}
    public class ComeBackQuestItem : BaseItemRender  {

    public UISprite getSprite;
    public UISprite rewardBigSprite;
    public UILabel titleLabel;
    public UILabel numText;
    public GameObject btnGet;
    public ComeBackQuestItemVo vo;
    private bool isInit;

    /// <summary>
    /// Guarded by isInit, so name binding and handler wiring happen once however often updateData
    /// calls it.
    /// </summary>
    protected virtual void init()
    {
        if (isInit) return;
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { 
            "getSprite", "rewardBigSprite","titleLabel", "btnGet" ,"numText" }, string.Empty);
        UIEventListener.Get(btnGet).onClick = onAchievementReward;
        UIEventListener.Get(rewardBigSprite.gameObject).onHover = onHoverItem;
    }

    /// <summary>
    /// Only entries whose InviteTaskBaseMap IsBox is nonzero get a tip. It lists the gift's
    /// contents, one of which is granted at random, and hides again when the pointer leaves.
    /// </summary>
    private void onHoverItem(GameObject go, bool isHover)
    {
        if (BaseData.InviteTaskBaseMap[vo.userInfo.id].IsBox == 0)
        {
            return;
        }
        if (isHover)
        {
            string desc = "以下奖励随机获得一个: " + Proxy.userProxy.getGiftContent(BaseData.InviteTaskBaseMap[vo.userInfo.id].GiftId);
            Proxy.descTipProxy.show(desc, gameObject.transform.position, new Vector3(15, -20, 0), true);
        }
        else
        {
            Proxy.descTipProxy.hide();
        }
    }

    /// <summary>
    /// Sends the claim request for the current task type and this task id. It then sets boxTaked on
    /// the matching entry in the proxy's inviteeQuestList, found by task type and then id. The
    /// row's own display changes only when updateData runs again.
    /// </summary>
    void onAchievementReward(GameObject go)
    {
        new InviteInviteeRewardTakeRqst(Proxy.olderRecallProxy.inviteTaskType, vo.userInfo.id).send();
        Proxy.olderRecallProxy.inviteeQuestList.Find(x => x.taskType == Proxy.olderRecallProxy.inviteTaskType).list.Find(x => x.id == vo.userInfo.id).boxTaked = true;
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        vo = data as ComeBackQuestItemVo;
        // A null value, or data that is not a ComeBackQuestItemVo, hides the row instead of
        // drawing it.
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        // Both status widgets are hidden first, then exactly one is shown. A taken box shows the
        // "get" sprite; num at or above limitNum shows the claim button (num 3, limitNum 3 gives
        // the button); otherwise the "unget" sprite shows.
        getSprite.gameObject.SetActive(false);
        btnGet.SetActive(false);
        if(vo.userInfo.boxTaked)
        {
            getSprite.gameObject.SetActive(true);
            getSprite.spriteName = "get";
        }
        else if(vo.userInfo.num >= vo.userInfo.limitNum)
        {
            btnGet.SetActive(true);
        }
        else
        {
            getSprite.gameObject.SetActive(true);
            getSprite.spriteName = "unget";
        }
        titleLabel.text = titleContent();
        // Box rewards show a generic gift sprite with no count. Otherwise each gift entry
        // overwrites the icon and count in turn, so the last entry in GiftBaseMap's list is what
        // stays displayed.
        if (BaseData.InviteTaskBaseMap[vo.userInfo.id].IsBox == 1)
        {
            rewardBigSprite.spriteName = "gift";
            numText.text = string.Empty;
        }
        else
        {
            foreach (GiftBaseVo info in BaseData.GiftBaseMap[BaseData.InviteTaskBaseMap[vo.userInfo.id].GiftId])
            {
                protocol.CommonItem item = new protocol.CommonItem();
                item.ItemId = info.ItemId;
                item.ItemType = (protocol.ITEM_TYPE)info.ItemType;
                item.ItemNum = info.ItemNum;

                rewardBigSprite.spriteName = Proxy.userProxy.getItemIcon(item);
                numText.text = info.ItemNum.ToString();
            }
        }
    }

    /// <summary>
    /// The format places num before limitNum, so num 2 and limitNum 7 reads 2/7 in green. A task
    /// type other than 1, 2 or 3 yields an empty title.
    /// </summary>
    private string titleContent()
    {
        string content = string.Empty;
        switch ((int)Proxy.olderRecallProxy.inviteTaskType)
        {
            case 1:
                content = string.Format("连续登陆[30ff00]{1}/{0}[-]天", vo.userInfo.limitNum, vo.userInfo.num);
                break;
            case 2:
                content = string.Format("每日首胜次数[30ff00]{1}/{0}[-]次", vo.userInfo.limitNum, vo.userInfo.num);
                break;
            case 3:
                content = string.Format("与好友组队次数[30ff00]{1}/{0}[-]次", vo.userInfo.limitNum, vo.userInfo.num);
                break;
        }

        return content;
    }
}
