/*
 * Shows the hero currently used for adorning, with buttons to switch hero and to request a
 * recommended layout for it.
 */
using UnityEngine;

public class MedalAdornHeroItem : BaseHeroItem
{
    public UILabel labName;
    public GameObject btnRecommend;
    public GameObject btnChangeHero;

    protected override void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new string[] { "btnChangeHero", "btnRecommend", "labName" }, string.Empty);
        // The buttons are wired after base initItem, once the by-name lookup has filled the
        // fields.
        UIEventListener.Get(btnChangeHero).onClick = onClickChangeHero;
        UIEventListener.Get(btnRecommend).onClick = onClickRecommend;
    }


    private void onClickChangeHero(GameObject go)
    {
        Proxy.medalProxy.medalHeroEnum = MedalHeroEnum.adorn;
        View.medalView.medalHeroPanel.show();
    }


    private void onClickRecommend(GameObject go)
    {
        MedalPageVo selectedAdornMedalPage = Model.medalVo.selectedPage;
        if (selectedAdornMedalPage == null)
        {
            Proxy.textTipProxy.addText("该英雄未开启勋章页");
            return;
        }
        // A recommendation needs a selected page whose total adorn level is at least 100. Either
        // failure only shows a tip.
        if (selectedAdornMedalPage.getAllAdornLevel() < 100)
        {
            Proxy.textTipProxy.addText(BaseData.ErrorBaseMap[349].Text);
            return;
        }
        new MedalRecommendRqst(Proxy.medalProxy.getAdornHeroId()).send();

        // The success tip is shown right after sending, without waiting for a reply.
        Proxy.textTipProxy.addText("推荐完成!");
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        MedalAdornHeroItemVo vo = data as MedalAdornHeroItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        labName.text = vo.labName;
    }
}
