/*
 * Grid row that shows one star-upgrade attribute name and its formatted bonus from a
 * HeroStarAttributeItemVo, and hides itself when given no entry.
 */
using UnityEngine;
using protocol;

public class HeroStarAttributeItem : BaseItemRender {
    public HeroStarAttributeItemVo vo;
    public UILabel attributeName;
    public UILabel attributeNum;

    private bool isInit = false;
    private void init()
    {
        if (isInit)
            return;
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "attributeName", "attributeNum"}, "");

    }

    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        // init is guarded, so calling it here as well as in Awake binds labels only once whichever
        // runs first.
        init();
        this.vo = data as HeroStarAttributeItemVo;
        if (vo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        attributeName.text = vo.name;
        attributeNum.text = vo.attributeNum;
        
    }


}
