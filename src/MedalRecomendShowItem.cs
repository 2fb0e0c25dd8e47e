/*
 * Displays one recommended hero entry as a name label and an icon sprite; updateData hides the row
 * when the data is not a MedalRecomendShowItemVo.
 */
using UnityEngine;
using protocol;

public class MedalRecomendShowItem : BaseItemRender
{
    public UISprite icon;

    public UILabel labHeroName;

    private bool isInit;

    private void init()
    {
        if (isInit) return;
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[]{ "labHeroName", "icon" }, string.Empty);
    }

    private void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        // init is guarded by isInit, so calling it from both Awake and updateData binds
        // labHeroName and icon only once, whichever runs first.
        init();

        MedalRecomendShowItemVo medalRecomendShowItemVo = data as MedalRecomendShowItemVo;
        if (medalRecomendShowItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);

        labHeroName.text = medalRecomendShowItemVo.labHeroName;
        icon.spriteName = medalRecomendShowItemVo.icon;
    }
}
