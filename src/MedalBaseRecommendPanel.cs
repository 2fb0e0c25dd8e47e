/*
 * Base panel for the recommendation page. On show it asks the medal proxy to build the recommend
 * page data for the current adorn skin, then rebuilds the two lists the grids were bound to at
 * init. redraw refills medalList from the page's medal entries and skillBtnList with skill slots 1
 * and 2, then calls flushData so the grids re-read the same list instances.
 */
using UnityEngine;
using System.Collections.Generic;
///勋章页推荐面板基类
public class MedalBaseRecommendPanel : MonoBehaviour
{
    public UIScrollView medalItems;
    public DataGroup skillBtnGrid;
    public DataGroup medalGrid;
    private bool isInit = false;

    public List<MedalRecommendItemVo> medalList = new List<MedalRecommendItemVo>();
    public List<MedalSkillBtnItemVo> skillBtnList = new List<MedalSkillBtnItemVo>();

    protected void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        initItem();
    }

    /// <summary>
    /// Virtual so subclasses can replace the bindings; the grids receive the list instances once
    /// here, so later redraws must change these lists rather than reassign them.
    /// </summary>
    protected virtual void initItem()
    {
        Utils.setUiItemWithSameName(this, new string[] { "medalGrid" }, "medal/medalItems");
        Utils.setUiItemWithSameName(this, new string[] { "medalItems" }, "medal");
        Utils.setUiItemWithSameName(this, new string[] { "skillBtnGrid" }, "skill");
        medalGrid.init(medalList, typeof(MedalRecommendItem));
        skillBtnGrid.init(skillBtnList, typeof(MedalSkillBtnItem));
    }

    void Awake()
    {
        init();
    }

    public void show()
    {
        init();
        this.gameObject.SetActive(true);
        // Page data is rebuilt before redraw, since both redraw helpers read medalRecommendPageVo.
        Proxy.medalProxy.initRecommendPageVo(Proxy.medalProxy.adornSkinId);
        redraw();
    }

    public void hide()
    {
        this.gameObject.SetActive(false);
    }

    public void redraw()
    {
        redrawMedalGrid();
        redrawSkillBtnGrid();
    }

    private void redrawMedalGrid()
    {
        medalList.Clear();
        MedalRecommendPageVo recommendPageVo = Proxy.medalProxy.medalRecommendPageVo;
        // A null page or a null medal list leaves the grid empty instead of failing.
        if (recommendPageVo != null)
        {
            if (recommendPageVo.medal != null)
            {
                for (int i = 0; i < recommendPageVo.medal.Count; i++)
                {
                    MedalRecommendMedalVo medalVo = recommendPageVo.medal[i];
                    medalList.Add(new MedalRecommendItemVo(medalVo.id, medalVo.num));
                }
            }
        }
        medalGrid.flushData();
        // The scroll view is reset after the refill so the list starts from its initial position.
        medalItems.ResetPosition();
    }

    private void redrawSkillBtnGrid()
    {
        skillBtnList.Clear();
        MedalRecommendPageVo recommendPageVo = Proxy.medalProxy.medalRecommendPageVo;
        if (recommendPageVo != null)
        {
            skillBtnList.Add(new MedalSkillBtnItemVo(recommendPageVo, 1));
            skillBtnList.Add(new MedalSkillBtnItemVo(recommendPageVo, 2));
        }
        skillBtnGrid.flushData();
    }
}
