/*
 * Renders one day cell of the sign-in grid and handles clicks on it. updateData picks overlays,
 * background sprite and text colours by comparing the cell's day id with
 * Proxy.signInProxy.DayCount and the entry's state, where state 1 marks a claimed day. A click is
 * accepted only on today's cell while today's entry in commonDayRewardList still has state 0. It
 * then marks the entry claimed, bumps allDays and sends SignReward, whose response handler in
 * SignInProxy redraws the view.
 */
using UnityEngine;

public class SignInItem : BaseItemRender
{
    // 为领取的mask
    public GameObject Mask;

    // 可领取的遮罩图 可点击
    public GameObject Get;

    // 已领取的icon
    public GameObject rewardGet;

    public UISprite bg;
    public UISprite heroBoxSprite;
    public UISprite moneySprite;
    public UISprite experience;

    public UILabel dayLabel;
    public UILabel rewardLabel;
    public UILabel moneyLabel;

    private SignInItemVo vo;

    private bool isInit;

    private void init()
    {
        // Awake and updateData both call init. The flag makes later calls return at once, so the
        // click handler is assigned only once.
        if (isInit)
            return;
        isInit = true;
        Utils.setUiItemWithSameName(this, new[] { "bg", "rewardGet", "Mask", "Get", "dayLabel", "rewardLabel" });
        Utils.setUiItemWithSameName(this, new[] { "experience", "heroBoxSprite", "moneyLabel", "moneySprite" }, "rewardItem");
        UIEventListener.Get(gameObject).onClick = onClickItem;
    }

    private void onClickItem(GameObject go)
    {
        // DayCount == 0 is tested first so the short-circuit never reads index -1. Either way
        // nothing can be claimed now; the tip only differs by whether this cell's day is at or
        // before today.
        if (Proxy.signInProxy.DayCount == 0
            || Proxy.signInProxy.commonDayRewardList[Proxy.signInProxy.DayCount - 1].state != 0)
        {
            if (vo.id <= Proxy.signInProxy.DayCount)
                Proxy.textTipProxy.addText("奖励已经领取");
            else
                Proxy.textTipProxy.addText("奖励不可领取");
            return;
        }
        // Past this point today's entry is unclaimed, and only the cell whose id equals DayCount
        // may claim it. Example: DayCount 3 with entry 2 at state 0 accepts day 3 and rejects day
        // 4.
        if (vo.id != Proxy.signInProxy.DayCount)
        {
            Proxy.textTipProxy.addText("奖励不可领取");
            return;
        }
        if (Proxy.signInProxy.commonDayRewardList[Proxy.signInProxy.DayCount - 1] != null)
            Proxy.signInProxy.commonDayRewardList[Proxy.signInProxy.DayCount - 1].state = 1;
        Proxy.signInProxy.allDays++;
        new BaseRqst(protocol.MSG.SignReward).send();
    }

    private void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        vo = data as SignInItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        dayLabel.text = string.Format("第{0}天", vo.id);
        // 领了已经
        Mask.SetActive(vo.state == 1 && vo.id != Proxy.signInProxy.DayCount);
        Get.SetActive(vo.state == 1 && vo.id != Proxy.signInProxy.DayCount);
        // 领了显示已领取
        rewardGet.SetActive(vo.id == Proxy.signInProxy.DayCount && vo.state == 1);
        // 如果是第7天显示的背景就大一点
        bg.spriteName = vo.id == 7 ? vo.id == Proxy.signInProxy.DayCount ? "boxBgBig" : "boxBg" : vo.id == Proxy.signInProxy.DayCount ? "BoxBgGold" : "BoxBgBlue";
        // 如果有经验tag 就显示
        experience.gameObject.SetActive(vo.exp);
        moneySprite.spriteName = vo.icon;
        // 写死大小
        moneySprite.width = 66;
        moneySprite.height = 66;
        rewardLabel.text = vo.itemName;
        // 只有英雄和皮肤才tag showVFX
        heroBoxSprite.gameObject.SetActive(vo.commonItem.ItemType == protocol.ITEM_TYPE.HERO ||
                                            vo.commonItem.ItemType == protocol.ITEM_TYPE.HERO_TEST ||
                                            vo.commonItem.ItemType == protocol.ITEM_TYPE.SKIN ||
                                            vo.commonItem.ItemType == protocol.ITEM_TYPE.HERO_TEST_DAY);
        // 根据背景颜色动态改变颜色
        dayLabel.color = vo.id == 7 ? vo.id == Proxy.signInProxy.DayCount ? Utils.hexToColor("915e13") : Utils.hexToColor("6207b7") : vo.id == Proxy.signInProxy.DayCount ? Utils.hexToColor("915e13") : Utils.hexToColor("055491");
        rewardLabel.color = vo.id == 7 ? vo.id == Proxy.signInProxy.DayCount ? Utils.hexToColor("915e13") : Utils.hexToColor("6207b7") : vo.id == Proxy.signInProxy.DayCount ? Utils.hexToColor("915e13") : Utils.hexToColor("055491");
        // 如果是英雄自动隐藏数量
        if (vo.commonItem.ItemType == protocol.ITEM_TYPE.HERO ||
            vo.commonItem.ItemType == protocol.ITEM_TYPE.HERO_TEST ||
            vo.commonItem.ItemType == protocol.ITEM_TYPE.SKIN ||
            vo.commonItem.ItemType == protocol.ITEM_TYPE.HERO_TEST_DAY)
        {
            moneyLabel.gameObject.SetActive(false);
        }
        else
            moneyLabel.text = vo.Num.ToString();
    }
}
