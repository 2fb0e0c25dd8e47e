/*
 * Drives the hero list grid. A tab selection sets a hero type filter, and redrawHeroGrid collects
 * open base-quality skins of that type, sorts them, turns each into a HeroItemVo and packs them
 * five per HeroItemListVo row for a wrapping scroll grid. init must run first, as it binds the
 * grid and creates the wrap helper the redraw uses, and HeroProxy.BJumpToHeroInfoView decides
 * whether tab and scroll position are reset.
 */
using System.Collections.Generic;
using UnityEngine;
using protocol;
using System;

public class HeroPanel : MonoBehaviour
{
    public DataGroup heroGrid;
    public UIScrollView heroItems;

    /// <summary>
    /// One entry per row of five cells; the grid was given this list in init and it is refilled in
    /// place.
    /// </summary>
    private List<HeroItemListVo> _heroItemListVoArr = new List<HeroItemListVo>();
    public List<HeroItemVo> heroList = new List<HeroItemVo>();

    private bool isInit;
    private int selectedHeroType;

    private UIWrapContentHelper _uiWrapContentHelper;
    private  UISelector uiSelector;

    private void init()
    {
        if (isInit)
        {
            return;
        }

        isInit = true;
        uiSelector = GetComponent<UISelector>();

        Utils.setUiItemWithSameName(this, new string[] { "heroGrid" }, "heroItems");
        Utils.setUiItemWithSameName(this, new string[] { "heroItems" });


        heroGrid.init(_heroItemListVoArr, typeof(HeroItemList));
        _uiWrapContentHelper = UIWrapContentHelper.Create(heroGrid.GetComponent<UIWrapContent>());
    }

    private void OnSelected(GameObject go)
    {
        // The tab object's name picks the type; an unknown name keeps the previous filter but
        // still redraws.
        switch (go.name)
        {
            case "all":
                selectedHeroType = HeroType.ALL;
                break;
            case "onrush":
                selectedHeroType = HeroType.ONRUSH;
                break;
            case "restore":
                selectedHeroType = HeroType.RESTORE;
                break;
            case "defense":
                selectedHeroType = HeroType.DEFENSE;
                break;
            case "control":
                selectedHeroType = HeroType.CONTROL;
                break;

            default:
                break;
        }

        redraw();
    }

    public void show()
    {
        init();
        gameObject.SetActive(true);
        // Coming back from the hero info view redraws with the current tab kept; otherwise the
        // selector is reset to its first item. Clearing the flag afterwards makes the next show a
        // normal one.
        if(!Proxy.heroProxy.BJumpToHeroInfoView)
        {
            uiSelector.selectItem(0);
        }
        else
        {
            redraw();
        }

        Proxy.heroProxy.BJumpToHeroInfoView = false;
    }

    public void redraw()
    {
        redrawHeroGrid();
    }

    // 刷新英雄Grid数据
    private void redrawHeroGrid()
    {
        heroList.Clear();

        List<int> list = new List<int>();
        foreach (SkinIdBaseVo i in BaseData.SkinIdBaseMap.Values)
        {
            if (i.Quality != (int)HeroQuality.BASE)          //非普通皮肤，意味着不是普通英雄
            {
                continue;
            }
            else
            {
                if (i.IsOpen != 1)       //1表示开放
                {
                    continue;
                }

                if (!BaseData.HeroBaseMap.ContainsKey(i.HeroId))
                {
                    Debug.LogError(string.Format("英雄不存在{0}", i.Id));

                    continue;
                }

                HeroBaseVo heroBaseVo = BaseData.HeroBaseMap[i.HeroId];

                // A filter of 0 accepts every hero type.
                if (selectedHeroType != 0 && selectedHeroType != heroBaseVo.HeroType)
                {
                    continue;
                }

                //即英雄拥有该皮肤，并有该英雄信息
                if ((Model.userVo.isSkinExist(i.Id))&&(Model.userVo.getCommonHero(i.HeroId) != null))
                {
                    // The player's current skin for this hero replaces the base skin in the list.
                    list.Add(Model.userVo.getCommonHero(i.HeroId).SkinId);
                }
                else
                {
                    list.Add(i.Id);
                }
            }
        }

        // Owned skins come first, then higher proficiency, then lower hero id; with each CompareTo
        // giving -1, 0 or 1 the weights 4, 2 and 1 keep that precedence, e.g. x owned, y not, x
        // lower proficiency and higher id gives -4 + 2 + 1 = -1, so x sorts first.
        list.Sort((x, y) =>
        {
            return -Model.userVo.isSkinExist(x).CompareTo(Model.userVo.isSkinExist(y)) * 4 -
                    Model.userVo.getCommonHeroProficiency(BaseData.SkinIdBaseMap[x].HeroId).CompareTo(Model.userVo.getCommonHeroProficiency(BaseData.SkinIdBaseMap[y].HeroId)) * 2 +
                    BaseData.SkinIdBaseMap[x].HeroId.CompareTo(BaseData.SkinIdBaseMap[y].HeroId);
        });

        for (int i = 0; i < list.Count; i++)
        {
            int starLvl = getTheStarLevel(list[i]);
            heroList.Add(new HeroItemVo(list[i],starLvl));
        }

        _heroItemListVoArr.Clear();
        List<HeroItemVo> curHeroList = null;
        for (int i = 0; i < heroList.Count; i++)
        {
            // A new row starts at every fifth item, e.g. 12 heroes give rows of 5, 5 and 2.
            if (i % 5 == 0)
            {
                curHeroList = new List<HeroItemVo>();
                _heroItemListVoArr.Add(new HeroItemListVo(curHeroList));
            }
            if (curHeroList != null)
                curHeroList.Add(heroList[i]);
        }

        _uiWrapContentHelper.OnRenderEvent = (o, index) =>
        {
            // Wrap slots beyond the last row are hidden instead of rendered.
            if (index >= _heroItemListVoArr.Count)
            {
                o.SetActive(false);
                return;
            }

            heroGrid.flushItem(o, index);

        };

        // The scroll is reset only on a normal open, so returning from hero info keeps the list
        // where it was.
        if (!Proxy.heroProxy.BJumpToHeroInfoView)
        {
            heroItems.ResetPosition();
            _uiWrapContentHelper.ResetScroll();
        }


        _uiWrapContentHelper.Refresh(_heroItemListVoArr.Count, false);
    }

    /// <summary>
    /// Star level comes from the player's hero record, or 0 when there is no record.
    /// </summary>
    private int getTheStarLevel(int skinId)
    {
        int id = BaseData.SkinIdBaseMap[skinId].HeroId;
        CommonHero commonHero = Model.userVo.getCommonHero(id);
        if (commonHero != null)
        {
            return commonHero.StarLevel;
        }
        else
        {
            return 0;
        }
    }
    
    //判断是否是自由周英雄
    private bool isFreeWeekHero(int i)
    {
        if (Model.userVo.getCommonHero(i) != null)
        {
            if (Proxy.timeProxy.getTimeSpan(Model.userVo.getCommonHero(i).FreeTimeUnix).TotalSeconds > 0)
                return true;
            return false;
        }
        else
        {
            return false;
        }
    }
}
