/*
 * Builds and renders the cumulative sign-in boxes. Each SignInTreasureItemVo merges a SignBaseVo
 * with the server state in commonTotalDayRewardList and the running total allDays into
 * rewardState: -1 not reachable, 0 claimable, 1 claimed. The item shows that state, lists the gift
 * contents on hover, and on click marks the entry claimed and sends SignTotalRewardRqst.
 */
using UnityEngine;
using protocol;

public class SignInTreasureItemVo
{
    public int BoxId;
    public int rewardState;
    public int NeedActi;

    public SignInTreasureItemVo(SignBaseVo signInBaseVo)
    {
        this.BoxId = signInBaseVo.Id;
        this.NeedActi = signInBaseVo.SignDay;
        // A box with no server entry starts at -1, and the two checks below then let allDays
        // override the state. Example: NeedActi 5, allDays 3 and server state 0 becomes -1.
        // NeedActi 3, allDays 5 and no entry becomes 0.
        rewardState = Proxy.signInProxy.commonTotalDayRewardList.Find(x =>
                x.id == BoxId) == null
                ? -1
                : Proxy.signInProxy.commonTotalDayRewardList.Find(x => x.id == BoxId).state;
        if (rewardState == 0 && NeedActi > Proxy.signInProxy.allDays)
            rewardState = -1;
        if (rewardState == -1 && NeedActi <= Proxy.signInProxy.allDays)
            rewardState = 0;
    }
}

public class SignInTreasureItem : BaseItemRender
{
    public UISprite getted;
    public UISprite rewardBg;
    public UISprite bg;
    public UILabel rewardLabel;
    public SignInTreasureItemVo vo;
    private bool isInit;
    public GameObject showVFX;

    protected virtual void init()
    {
        if (isInit)
            return;
        isInit = true;
        Utils.setUiItemWithSameName(this,
            new[] { "showVFX", "getted", "rewardBg", "bg", "rewardLabel" });
        UIEventListener.Get(gameObject).onClick = onClick;
        UIEventListener.Get(gameObject).onHover = onHoverItem;
    }

    private void onHoverItem(GameObject go, bool isHover)
    {
        if (isHover)
        {
            var desStr = "礼包内容: " + Proxy.userProxy.getGiftContent(BaseData.SignBaseMap[vo.BoxId].GiftId);
            Proxy.descTipProxy.show(desStr, gameObject.transform.position, new Vector3(15,-20,0), true);
        }
        else
            Proxy.descTipProxy.hide();
    }

    // 领取累计活动奖励
    private void onClick(GameObject go)
    {
        // Without a server entry the click does nothing, even when rewardState was derived as 0.
        if (Proxy.signInProxy.commonTotalDayRewardList.Find(x =>
                x.id == vo.BoxId) == null)
            return;
        if (vo.rewardState != 0)
        {
            if (vo.rewardState == 1)
                Proxy.textTipProxy.addText("奖励已经领取");
            else
                Proxy.textTipProxy.addText("奖励未能领取");
            return;
        }
        // Only the list entry is set to 1 here. The vo keeps rewardState 0 until a redraw rebuilds
        // the treasure list from that entry.
        Proxy.signInProxy.commonTotalDayRewardList.Find(x =>
                x.id == vo.BoxId)
            .state = 1;
        new SignTotalRewardRqst(vo.BoxId).send();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        vo = data as SignInTreasureItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        // Example: BoxId 203 uses the sprite reward3.
        rewardBg.spriteName = string.Format("reward{0}", (vo.BoxId - 200));
        getted.gameObject.SetActive(vo.rewardState == 1);
        bg.gameObject.SetActive(!(vo.BoxId == 217));
        // {1} is allDays and {0} is NeedActi, so the label reads the total so far over the days
        // needed.
        rewardLabel.text = string.Format("累计签到{1}/{0}天", vo.NeedActi, Proxy.signInProxy.allDays);
        rewardLabel.fontSize = 12;
        if (vo.rewardState == 0)
            showVFX.gameObject.SetActive(true);
        else
            showVFX.gameObject.SetActive(false);
    }
}
