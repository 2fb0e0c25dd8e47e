/*
 * Shows one name-and-value row of a hero's attribute list. HeroAttriItemVo carries the two
 * strings, and HeroAttriItem writes them into its labels when a data group hands it an item,
 * hiding itself for anything else.
 */
using UnityEngine;

public class HeroAttriItemVo
{
    public string attriName;
    public string attriValue;
    public string attriBox;

    public HeroAttriItemVo(string attriName, string attriValue)
    {
        this.attriName = attriName;
        this.attriValue = attriValue;
    }
}

public class HeroAttriItem : BaseItemRender {
    public HeroAttriItemVo vo;

    private bool isInit;

    public UISprite attriBox;
    public UILabel attriName;
    public UILabel attriValue;

    /// <summary>
    /// Guarded by isInit so the field binding runs once, on the first updateData.
    /// </summary>
    protected virtual void init() {
        if (isInit) {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "attriBox", "attriName", "attriValue" });
    }

    public override void updateData(object data) {
        base.updateData(data);
        init();
        vo = data as HeroAttriItemVo;
        if (vo == null) {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        attriName.text = vo.attriName;
        attriValue.text = vo.attriValue;
    }

}
