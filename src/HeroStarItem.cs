/*
 * Renders one star slot in a star row. The slot is hidden when no HeroStarItemVo is supplied.
 */
using UnityEngine;

public class HeroStarItemVo
{
    public int id;
    public HeroStarItemVo(int id)
    {
        this.id = id;
    }
}

public class HeroStarItem:BaseItemRender
{
    public UISprite star;
    public HeroStarItemVo vo;
    private bool isInit;

    protected void init()
    {
        if(isInit)
        {
            return;
        }
        isInit = true;

		Utils.setUiItemWithSameName (this, new string[] { "star" }, "");
    }

    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        this.init();
        this.vo = data as HeroStarItemVo;
        if (this.vo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        // An id of 1 shows a lit star, and any other id shows a grey one.
        this.star.spriteName = vo.id == 1 ? "star" : "starGrey";
    }
}
