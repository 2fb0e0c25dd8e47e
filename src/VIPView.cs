using UnityEngine;

/// <summary>
/// The VIP screen: the tier tabs and recharge progress on top, the selected tier's gift below, and
/// the normal gift of a tier reached.
/// </summary>
public class VIPView : ModuleBaseView
{
    public VipTopPanel vipTopPanel;
    public vipBottomPanel vipBottomPanel;
    public GameObject btnBack;
    public GameObject btnNormalGet;

    void Awake()
    {
        Utils.addUIItemComponent(this, new string[] { "vipTopPanel", "vipBottomPanel" });
        Utils.setUiItemWithSameName(this, new string[] { "btnBack", "btnNormalGet" });
        UIEventListener.Get(btnBack).onClick = onClickBack;
        UIEventListener.Get(btnNormalGet).onClick = onClickNormalGet;
    }

    private void onClickBack(GameObject go)
    {
        Proxy.VIPProxy.hide();
    }

    private void onClickNormalGet(GameObject go)
    {
        Proxy.VIPProxy.which = true;
        new VipRewardRqst(Proxy.VIPProxy.selectedId, true).send();
    }

    public override void show()
    {
        base.show();
        vipTopPanel.show();
        vipBottomPanel.show();
        redrawNormalGet();
    }

    public void redraw()
    {
        vipTopPanel.redraw();
        vipBottomPanel.redraw();
        redrawNormalGet();
    }

    /// <summary>
    /// The normal gift can be claimed once the tier is reached.
    /// </summary>
    private void redrawNormalGet()
    {
        int id = Proxy.VIPProxy.selectedId;
        bool canGet = id <= Model.userVo.commonUser.vipLevel && id < Proxy.VIPProxy.vipList.Count
            && !Proxy.VIPProxy.vipList[id].normalGiftRewardState;
        btnNormalGet.SetActive(canGet);
    }
}
