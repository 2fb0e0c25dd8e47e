/*
 * Shows the reward tip window: on first wake it adds the item component and hides the Img_titile
 * child, and each show builds a fresh item from the proxy's rewardId.
 */
using UnityEngine;

public class AchievementRewardTipView : UIBaseView
{
    public AchievementRewardItem achievementTipItem = null;
    private bool isInit = false;

    private void init()
    {
        if (this.isInit)
        {
            return;
        }
        this.isInit = true;
        Utils.addUIItemComponent(this, new string[] { "achievementTipItem" }, string.Empty);
        Utils.FindChild(this.transform, "Img_titile").gameObject.SetActive(false);
    }

    private void Awake()
    {
        this.init();
    }

    public override void show()
    {
        base.show();
        this.achievementTipItem.updateData(new AchievementRewardItemVo(Proxy.achievementReawrdTipProxy.rewardId));
    }
}
