using System.Collections.Generic;
using protocol;

/// <summary>
/// The VIP screen: the state of each VIP tier from the server (vipList, indexed by tier) and the
/// tier selected. Proxy.init builds it with the constructor only and it opens on MSG.VipInfo, so
/// its listeners are registered here.
/// </summary>
public class VIPProxy : UIProxy<VIPView>
{
    public List<CommonVip> vipList = new List<CommonVip>();

    public int selectedId = 1;

    /// <summary>
    /// Which gift the last VipRewardRqst claimed: false the tier's gift pack, true its normal gift.
    /// </summary>
    public bool which;

    public VIPProxy()
    {
        MsgManager.Instance.addEventListener(MSG.VipInfo, onVipInfo);
        MsgManager.Instance.addEventListener(MSG.VipReward, onVipReward);
    }

    /// <summary>
    /// Opens on the player's own tier, or tier 1 below it.
    /// </summary>
    private void onVipInfo(GameEventArgs e)
    {
        VipInfoResponse response = (e.data as Message).response.vipInfoResponse;
        vipList = new List<CommonVip>(response.vipInfoList);
        Model.userVo.commonUser.rmb = response.rmb;
        Model.userVo.commonUser.vipLevel = response.vipLevel;
        selectedId = response.vipLevel > 0 ? response.vipLevel : 1;
        show();
    }

    private void onVipReward(GameEventArgs e)
    {
        VipRewardResponse response = (e.data as Message).response.vipRewardResponse;
        Model.userVo.update(response.commonUpdate);
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        Proxy.rewardTipProxy.show();
        if (selectedId < vipList.Count)
        {
            if (which)
            {
                vipList[selectedId].normalGiftRewardState = true;
            }
            else
            {
                vipList[selectedId].giftRewardState = true;
            }
        }
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.redraw();
        }
    }
}
