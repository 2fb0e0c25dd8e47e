/*
 * Tile for one official rank. The data object records, when it is built, whether its id is the
 * selected rank and whether it lies above the player's current rank, and the tile shows or hides
 * the matching overlays. A click writes the id back to officialProxy.selectedOfficialId and
 * redraws the official view.
 */
using UnityEngine;

public class OfficialItemVo
{
    public int id;
    public bool selected;
    public bool bgLock;

    public OfficialItemVo(int id)
    {
        this.id = id;
        // Both flags are computed once here from the proxy and do not follow later changes to it.
        selected = Proxy.officialProxy.selectedOfficialId == this.id;
        bgLock = Proxy.officialProxy.currentOfficialId < this.id;
    }
}

public class OfficialItem : BaseItemRender
{
    public UISprite bgSelect;
    public UISprite bgLock;
    public UISprite bgTitle;
    public UISprite content;
    public OfficialItemVo vo;

    protected void initItem()
    {
        Utils.setUiItemWithSameName(this, new string[] { "bgSelect", "bgLock", "bgTitle", "content" }, string.Empty);
        UIEventListener.Get(gameObject).onClick = onClickItem;
    }

    public void init()
    {
        initItem();
    }

    void Awake()
    {
        init();
    }

    private void onClickItem(GameObject go)
    {
        Proxy.officialProxy.selectedOfficialId = vo.id;
        View.officialView.redraw();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        vo = data as OfficialItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        bgSelect.gameObject.SetActive(vo.selected);
        bgLock.gameObject.SetActive(vo.bgLock);
        bgTitle.gameObject.SetActive(false);
        // The rank id also serves as the content sprite's name.
        content.spriteName = vo.id.ToString();
    }
}
