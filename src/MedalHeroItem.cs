/*
 * Hero choice on the medal screens. An entry is locked only when the proxy's mode is adorn and the
 * player lacks the skin. Clicking an unlocked entry closes the hero panel and passes its skin id
 * to the adorn or recommend panel, according to the proxy's current mode; other modes only close
 * the panel.
 */
using UnityEngine;
using protocol;

///勋章英雄item
public class MedalHeroItemVo : BaseHeroItemVo
{
    public bool locked;

    public MedalHeroItemVo(int skinId)
        : base(skinId)
    {
        // In recommend mode every hero can be chosen, owned or not.
        this.locked = Proxy.medalProxy.medalHeroEnum == MedalHeroEnum.adorn && !Model.userVo.isSkinExist(skinId);
    }
}
public class MedalHeroItem : BaseHeroItem
{
    public GameObject locked;
    private MedalHeroItemVo medalHeroItemVo;

    protected override void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new string[] { "locked" },string.Empty);
        UIEventListener.Get(gameObject).onClick = onClickItem;
    }

    protected virtual void onClickItem(GameObject go)
    {
        // Locked entries show a tip and leave the panel open.
        if (medalHeroItemVo.locked)
        {
            Proxy.textTipProxy.addText("还未拥有该英雄！");
            return;
        }
        View.medalView.medalHeroPanel.hide();
        switch (Proxy.medalProxy.medalHeroEnum)
        {
            case MedalHeroEnum.adorn:
                View.medalView.medalAdornPanel.selectSkin(medalHeroItemVo.skinId);
                break;
            case MedalHeroEnum.recommend:
                View.medalView.medalRecommendPanel.selectSkin(medalHeroItemVo.skinId);
                break;
            default:
                break;
        }
    }
	
    public override void updateData (object data)
    {
        base.updateData(data);
        init();
        medalHeroItemVo = data as MedalHeroItemVo;
        if (medalHeroItemVo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        locked.SetActive(medalHeroItemVo.locked);
    }
}
