/*
 * Renders one hero-type tab. A click tells the ban proxy to select this tab's index, and
 * updateData shows either the normal or the selected sprite and label pair, depending on the view
 * object's selected flag. The init guard makes setup run once, whether Awake or updateData comes
 * first.
 */
using UnityEngine;
using protocol;


public class BattleBanHeroTypeItem : BaseItemRender
{
    public UISprite selectedHeroType;
    public UISprite heroType;
    public UILabel labSelectedHeroType;
    public UILabel labHeroType;
    public GameObject fenge;

    private bool isInit = false;
    private BattleBanHeroTypeItemVo battleBanHeroTypeItemVo;

    private void init()
    {
        if (isInit) return;
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "labSelectedHeroType", "labHeroType", "heroType", "selectedHeroType", "fenge" });
        UIEventListener.Get(gameObject).onClick = onClickItem;
    }

    private void onClickItem(GameObject go)
    {
        Proxy.battleBanProxy.selectHeroType(battleBanHeroTypeItemVo.index);
    }

    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);

        init();

        battleBanHeroTypeItemVo = data as BattleBanHeroTypeItemVo;
        // A null or wrong-typed data object hides the item, so the grid can keep it as an empty
        // slot.
        if (battleBanHeroTypeItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        labHeroType.text = battleBanHeroTypeItemVo.labHeroType;
        // Only one of the two pairs is visible at a time: the normal pair when not selected, the
        // selected pair otherwise.
        labHeroType.gameObject.SetActive(!battleBanHeroTypeItemVo.selected);
        this.heroType.spriteName = battleBanHeroTypeItemVo.heroType;
        this.heroType.gameObject.SetActive(!battleBanHeroTypeItemVo.selected);

        labSelectedHeroType.text = battleBanHeroTypeItemVo.labSelectedHeroType;
        labSelectedHeroType.gameObject.SetActive(battleBanHeroTypeItemVo.selected);
        selectedHeroType.spriteName = battleBanHeroTypeItemVo.selectedHeroType;
        selectedHeroType.gameObject.SetActive(battleBanHeroTypeItemVo.selected);

        // The fenge object follows the view object's own fenge flag, independent of selection.
        fenge.SetActive(battleBanHeroTypeItemVo.fenge);
    }
}
