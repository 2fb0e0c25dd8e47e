using UnityEngine;

/// <summary>
/// The VIP screen: the tier tabs and recharge progress on top, the selected tier's gift below.
/// </summary>
public class VIPView : ModuleBaseView
{
    public VipTopPanel vipTopPanel;
    public vipBottomPanel vipBottomPanel;
    public GameObject btnBack;

    void Awake()
    {
        Utils.addUIItemComponent(this, new string[] { "vipTopPanel", "vipBottomPanel" });
        Utils.setUiItemWithSameName(this, new string[] { "btnBack" });
        UIEventListener.Get(btnBack).onClick = onClickBack;
    }

    private void onClickBack(GameObject go)
    {
        Proxy.VIPProxy.hide();
    }

    public override void show()
    {
        base.show();
        vipTopPanel.show();
        vipBottomPanel.show();
    }

    public void redraw()
    {
        vipTopPanel.redraw();
        vipBottomPanel.redraw();
    }
}
