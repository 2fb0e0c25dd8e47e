/*
 * Carousel of the selected hero's skins. redraw fills the grid with one card per skin from the
 * hero proxy, or empties it when no hero is selected. Both UICenterOnChild and ScrollCenter report
 * the centered card to onCenterChange, which scales that card to full size and the rest to 0.8. On
 * the first center event after isFirstShowSkin is set, it instead recenters on the equipped skin
 * and clears the flag.
 */
using UnityEngine;
using protocol;
using System.Collections.Generic;

public class BattleBanSkinPanel : MonoBehaviour
{
    public UIScrollView skinItems;
    public DataGroup skinGrid;

    public List<BattleBanSkinItemVo> skinList = new List<BattleBanSkinItemVo>();

    private ScrollCenter scrollCenter;
    private UICenterOnChild uiCenterOnChild;

    private bool isInit = false;

    private void init()
    {
        if (isInit) return;
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "skinGrid" }, "skinItems");
        Utils.setUiItemWithSameName(this, new string[] { "skinItems" });

        skinGrid.init(skinList, typeof(BattleBanSkinItem));

        uiCenterOnChild = skinGrid.GetComponent<UICenterOnChild>();
        // Both centering components send their events to the same handler.
        uiCenterOnChild.onCenter = onCenterChange;

        scrollCenter = skinGrid.GetComponent<ScrollCenter>();
        scrollCenter.onCenterChange = onCenterChange;
    }

    private void onCenterChange(GameObject go)
    {
        // A null object means nothing is centered, so scales are left unchanged.
        if(go == null)
        {
            return;
        }

        if(Proxy.battleBanProxy.isFirstShowSkin)
        {
            // The flag is cleared before recentering, so any center event that follows takes the
            // scaling path below instead of recentering again.
            Proxy.battleBanProxy.isFirstShowSkin = false;

            recenterSkinItems();
            return;
        }

        BattleBanSkinItem item = go.GetComponent<BattleBanSkinItem>();
        // Every view in the grid is rescaled, so exactly the centered card ends up at scale 1.
        foreach (BaseItemRender baseItemRender in skinGrid.views)
        {
            BattleBanSkinItem battleHeroItem = baseItemRender as BattleBanSkinItem;
            if (battleHeroItem == item)
            {
                battleHeroItem.transform.localScale = Vector3.one;
            }
            else
            {
                battleHeroItem.transform.localScale = new Vector3(0.8f, 0.8f);
            }
        }
    }

    void Awake()
    {
        init();
    }

    public void show()
    {
        init();
        gameObject.SetActive(true);
        redraw();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void redraw()
    {
        redrawSkinGrid();
    }

    private void redrawSkinGrid()
    {
        skinList.Clear();
        int heroId = Proxy.battleBanProxy.selectedHeroId;
        // With no hero selected, the list stays empty and flushData leaves the grid with no cards.
        if (heroId != 0)
        {
            List<int> skinIdList = Proxy.heroProxy.getSkinList(0, heroId, true);
            for (int i = 0; i < skinIdList.Count; i++)
            {
                skinList.Add(new BattleBanSkinItemVo(skinIdList[i]));
            }
        }

        skinGrid.flushData();
    }

    /// <summary>
    /// Skips null, inactive and empty views, scales the equipped card to 1 and centers on it, and
    /// scales the others to 0.8. If no card is equipped, nothing is centered.
    /// </summary>
    public void recenterSkinItems()
    {
        foreach (var skinItem in skinGrid.views)
        {
            if (skinItem == null)
            {
                continue;
            }

            BattleBanSkinItem battleSkinItem = skinItem as BattleBanSkinItem;
            if(!battleSkinItem.gameObject.activeSelf)
            {
                continue;
            }

            if (battleSkinItem.battleBanSkinItemVo == null)
            {
                continue;
            }
            
            if (battleSkinItem.battleBanSkinItemVo.isEquip)
            {
                battleSkinItem.transform.localScale = Vector3.one;
                uiCenterOnChild.CenterOn(battleSkinItem.transform);
            }
            else
            {
                battleSkinItem.transform.localScale = new Vector3(0.8f, 0.8f);
            }
        }
    }
}
