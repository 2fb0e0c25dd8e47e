/*
 * Renders one friend entry whose only data is a skill light sprite name. init binds the
 * bloodSlider and skillLight children once. updateData sets the sprite, or hides the item when the
 * data is not a BattleFriendItemVo.
 */
using UnityEngine;

public class BattleFriendItemVo
{
    public string skillLight;
    public BattleFriendItemVo(string skillLight)
    {
        this.skillLight = skillLight;
    }
}

public class BattleFriendItem : BaseItemRender
{
    public UISprite skillLight;
    public UISlider bloodSlider;
    private bool isInit;

    private void init()
    {
        if (this.isInit)
        {
            return;
        }
        this.isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "bloodSlider", "skillLight" }, "");

    }

    private void Awake()
    {
        this.init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        BattleFriendItemVo vo = data as BattleFriendItemVo;
        if (vo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);

        this.skillLight.spriteName = vo.skillLight;

    }

}
