/*
 * Shows the prize popup for a hero or skin won on the turntable, reading the type and id from
 * Proxy.turnTableTipProxy; a tap on the background closes it.
 */
using UnityEngine;

public class TurnTableTipView : UIBaseView
{
    private bool isInit = false;

    public TurnTableCardItem turnTableCard;
    public UILabel Label;
    public GameObject bgDi;

    void init()
    {
        if (isInit)
            return;
        isInit = true;

        Utils.addUIItemComponent(this, new[] { "turnTableCard", "Label" });
        Utils.setUiItemWithSameName(this, new[] { "bgDi" });

        UIEventListener.Get(bgDi).onClick = onClick;
    }

    void onClick(GameObject go)
    {
        hide();
        // Clearing isStart releases the wait loop in TurnTableView.showEffectAdorn, so the draw
        // animation goes on.
        Proxy.turnTableTipProxy.isStart = false;
    }

    void Awake()
    {
        init();
    }

    public override void show()
    {
        init();

        gameObject.SetActive(true);

        redraw();
    }

    void redraw()
    {
        // Only HERO gets the hero text; every other type gets the hero trial-card text.
        if (Proxy.turnTableTipProxy.ItemType == protocol.ITEM_TYPE.HERO)
        {
            Label.text = "恭喜获得英雄";
        }
        else 
        {
            Label.text = "恭喜获得英雄体验卡";
        }
       
        turnTableCard.show(new TurnTableCardItemVo(Proxy.turnTableTipProxy.id));
    }
}
