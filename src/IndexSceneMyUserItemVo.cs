/*
 * Extends the user header data with first-recharge, month-card and limited-time display flags. All
 * of them are computed once in the constructor from proxy state, so a new instance is needed to
 * reflect changes.
 */
using UnityEngine;
using protocol;

public class IndexSceneMyUserItemVo : MyUserItemVo
{
    public bool showFirstCharge;
    public bool hasMonthcard;
    public bool isGeted;
    public bool showFirstChargeRed;
    public bool showMonthcardRed;

    public bool showLimitTime;

    public string labMonthcard;

    public long limitTime;
    public IndexSceneMyUserItemVo()
    {
        var cff = Proxy.indexSceneProxy.commonFirstRecharge;
        this.hasMonthcard = Proxy.monthCardTipProxy.GetTheMonthCardTime();
        this.isGeted = Proxy.monthCardTipProxy.ifMonthCardGeted();
        this.showVip = true;
        // The first-charge entry shows until the first recharge is made, and also afterwards while
        // giftIndex is 0; in that second case the red dot is on.
        this.showFirstCharge = (!cff.isFirstRecharge || cff.giftIndex == 0);
        this.showFirstChargeRed = (cff.isFirstRecharge && cff.giftIndex == 0);
        // The claimable text and red dot both require an active month card whose reward has not
        // been collected.
        this.labMonthcard = this.hasMonthcard && !isGeted ? "可领取" : string.Empty;
        this.showMonthcardRed = this.hasMonthcard && !isGeted;
        // The limited-time entry shows only while time remains before limitDisEndTime.
        this.showLimitTime = Proxy.timeProxy.getTimeSpan(Proxy.indexSceneProxy.commonFirstRecharge.limitDisEndTime).TotalSeconds > 0;
        this.limitTime = Proxy.indexSceneProxy.commonFirstRecharge.limitDisEndTime;
        // The name x offset depends on the blue VIP badges: 84 for the yearly badge, 63 for the
        // plain badge, 46 for none.
        var offsetX = this.showBlueVip ? (this.showBlueVipYear ? 84 : 63) : 46;
        this.namePosition = new Vector3(offsetX, 19, 0);
    }

}
