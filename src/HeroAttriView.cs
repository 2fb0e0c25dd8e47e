/*
 * Fills the hero attribute window for the hero whose id is held in Proxy.heroInfoProxy. Awake
 * binds the widgets and hands heroAttriList to the grid with HeroAttriItem as the row type. Each
 * show calls redraw, which writes the fixed labels and rebuilds the list of optional rows before
 * flushing the grid.
 */
using System.Collections.Generic;
using UnityEngine;

public class HeroAttriView : UIBaseView {
    public GameObject closeBtn;
    public UILabel live;
    public UILabel reLive;
    public UILabel adDef;
    public UILabel res;
    public UILabel speed;
    public UILabel magDef;
    public DataGroup heroAttriGrid;

    /// <summary>
    /// Passed to heroAttriGrid.init once; redraw clears and refills this same list object rather
    /// than assigning a new one.
    /// </summary>
    public List<HeroAttriItemVo> heroAttriList = new List<HeroAttriItemVo>();
   
    private void Awake() {
        Utils.setUiItemWithSameName(this, new string[] { "closeBtn", "heroAttriGrid"});
        Utils.setUiItemWithSameName(this, new string[] { "live", "reLive", "adDef", "res", "speed", "magDef" } ,"labelGroup/Attri1");

        UIEventListener.Get(closeBtn).onClick = onClickClose;

        heroAttriGrid.init(heroAttriList, typeof(HeroAttriItem));
    }

    private void onClickClose(GameObject go) {

        proxy.hide();
    }

    public override void show() {
        base.show();

        redraw();
    }

    public void redraw()
    {
        heroAttriList.Clear();

        // Throws KeyNotFoundException if the selected hero id has no entry in HeroBaseMap.
        HeroBaseVo heroBaseVo = BaseData.HeroBaseMap[Proxy.heroInfoProxy.heroId];
        live.text = heroBaseVo.Live.ToString() + "点";
        reLive.text = heroBaseVo.ReLive.ToString() + "点/秒";
        adDef.text = heroBaseVo.AdDef.ToString();
        res.text = heroBaseVo.Res.ToString();
        speed.text = heroBaseVo.Speed.ToString();
        magDef.text = heroBaseVo.MagDef.ToString();
        // Optional attributes get a row only when nonzero, appended in this fixed order; for
        // example Att 50 and Reach 0 yield a damage row reading 50点 and no range row.
        if (heroBaseVo.Att != 0)
        {
            heroAttriList.Add(new HeroAttriItemVo("普通伤害", heroBaseVo.Att.ToString() + "点"));
        }
        if (heroBaseVo.Reach != 0)
        {
            heroAttriList.Add(new HeroAttriItemVo("射程", heroBaseVo.Reach.ToString() + "码"));
        }
        if (heroBaseVo.ShootSpeed != 0)
        {
            heroAttriList.Add(new HeroAttriItemVo("射击速度", heroBaseVo.ShootSpeed.ToString() + "发/秒"));
        }
        if (heroBaseVo.KreloadTime != 0)
        {
            heroAttriList.Add(new HeroAttriItemVo("装弹时间", heroBaseVo.KreloadTime.ToString() + "秒"));
        }
        if (heroBaseVo.Crit != 0)
        {
            heroAttriList.Add(new HeroAttriItemVo("暴击几率", heroBaseVo.Crit.ToString() + "%"));
        }
        if (heroBaseVo.Acc != 0)
        {
            heroAttriList.Add(new HeroAttriItemVo("精确度", heroBaseVo.Acc.ToString()));
        }
        if (heroBaseVo.AdAtt != 0)
        {
            heroAttriList.Add(new HeroAttriItemVo("物理伤害", heroBaseVo.AdAtt.ToString() + "点"));
        }
        if (heroBaseVo.AdPen != 0)
        {
            heroAttriList.Add(new HeroAttriItemVo("护甲穿透", heroBaseVo.AdPen.ToString()));
        }
        if (heroBaseVo.MagAtt != 0)
        {
            heroAttriList.Add(new HeroAttriItemVo("法术伤害", heroBaseVo.MagAtt.ToString() + "点"));
        }
        if (heroBaseVo.MagPen != 0)
        {
            heroAttriList.Add(new HeroAttriItemVo("法术穿透", heroBaseVo.MagPen.ToString()));
        }

        // Called after the list is fully rebuilt so the grid renders the new rows.
        heroAttriGrid.flushData();
    }
}
