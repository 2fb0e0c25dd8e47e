/*
 * Runs the medal adorn screen: a hero header, a grid of adorn slots built from every entry of
 * MedalAdornBaseMap, and child panels for recommendations, page choice, medal details, the medal
 * list and skills. Model.medalVo.selectedAdornID is the shared selection. Selecting a slot,
 * clicking the background or changing skin updates it and then rebuilds the grid so that
 * highlights and states follow. Installing a medal plays a one-second fly animation. After it, the
 * selection moves to another empty slot of the same type and the list panel is told the effect
 * finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.Collections;
using protocol;

public class MedalAdornPanel:MonoBehaviour
{
    public List<MedalAdornItemVo> adornList = new List<MedalAdornItemVo>();
    private bool isInit;

    public MedalAdornHeroItem medalAdornHeroItem;
    public GameObject bg;
    public GameObject effectAdornPanel;
    public GameObject btnOpen;
    public GameObject open;
    public MedalBaseRecommendPanel medalBaseRecommendPanel;
    public MedalPageSelectPanel medalPageSelectPanel;
    public MedalDetailPanel medalDetailPanel;
    public MedalListPanel medalListPanel;
    public MedalSkillTipPanel medalSkillTipPanel;
    public MedalSkillPanel medalSkillPanel;
    public TweenPosition effectAdorn;
    public DataGroup adornGrid;

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.addUIItemComponent(this, new string[] { "medalBaseRecommendPanel", "medalPageSelectPanel", "medalSkillPanel", "medalDetailPanel", "medalListPanel", "medalSkillTipPanel" }, string.Empty);
        Utils.addUIItemComponent(this, new string[] { "medalAdornHeroItem" }, "adorn");
        Utils.setUiItemWithSameName(this, new string[] { "effectAdornPanel" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "effectAdorn" }, "effectAdornPanel");
        Utils.setUiItemWithSameName(this, new string[] { "adornGrid", "bg", "open" }, "adorn");
        Utils.setUiItemWithSameName(this, new string[] { "btnOpen" }, "adorn/open");
        
        adornGrid.init(adornList, typeof(MedalAdornItem));
        UIEventListener.Get(bg).onClick = onClickBg;
        UIEventListener.Get(btnOpen).onClick = onClickOpen;
    }

    /// <summary>
    /// Clearing the selection to 0 returns the detail panel to its all view and rebuilds the grid
    /// so that no slot stays highlighted.
    /// </summary>
    private void onClickBg(GameObject go)
    {
        Model.medalVo.selectedAdornID = 0;
        medalDetailPanel.show(MedalDetailPanelState.all);
        medalListPanel.hide();
        redrawMedalAdornGrid();
    }

    private void onClickOpen(GameObject go)
    {
        //如果有其他页面可以选择的话，弹出选择窗口，
        //如果没有的话，弹出提示窗口
        List<int> list = Model.medalVo.getUnadornMedalPages();
        // Offers the pages that getUnadornMedalPages returns; when there are none, the page tip is
        // shown instead.
        if(list.Count > 0)
        {
            medalPageSelectPanel.show(list);
        }
        else
        {
            //弹窗
            Proxy.medalAdornTipProxy.show(MedalAdornTipEnum.page);
        }
        
    }

    void Awake()
    {
        init();
    }

    public void show()
    {
        init();
        this.gameObject.SetActive(true);
        effectAdornPanel.gameObject.SetActive(false);
        // show resets the slot and skill selection before redraw, so the grid is built with
        // nothing highlighted.
        Model.medalVo.selectedAdornID = 0;
        Proxy.medalProxy.selectedSkillIndex = 0;
        Proxy.medalProxy.initAdornSkinId(Proxy.medalProxy.adornSkinId);
        redraw();
        medalBaseRecommendPanel.show();
        medalDetailPanel.show(MedalDetailPanelState.all);
        medalListPanel.hide();
        medalSkillPanel.hide();
        medalSkillTipPanel.hide();
        medalPageSelectPanel.hide();
    }

    public void hide()
    {
        this.gameObject.SetActive(false);
    }

    public void selectSkin(int skinId)
    {
        // Picking the current skin does nothing. A new skin re-inits the adorn skin and resets
        // both selections before redraw.
        if (Proxy.medalProxy.adornSkinId == skinId)
        {
            return;
        }
        Proxy.medalProxy.initAdornSkinId(skinId);
        Model.medalVo.selectedAdornID = 0;
        Proxy.medalProxy.selectedSkillIndex = 0;
        //bg不需要刷新
        medalBaseRecommendPanel.show();
        medalDetailPanel.show(MedalDetailPanelState.all);
        medalListPanel.hide();
        redraw();
    }

    /// <summary>
    /// 显示勋章出发动画
    /// </summary>
    /// <param name="fromPosition"></param>
    public void showEffectAdorn(Vector3 fromPosition )
    {
        // The tween runs in the effect's parent space, so both world positions are converted
        // there; the target is the selected slot's view.
        this.effectAdorn.from = this.effectAdorn.transform.parent.InverseTransformPoint(fromPosition);
        this.effectAdorn.to = this.effectAdorn.transform.parent.InverseTransformPoint(getToPosition());
        this.effectAdornPanel.gameObject.SetActive(true);
        medalListPanel.showEffectAdorn();

        StartCoroutine(delayCloseEffectAdorn());

    }

    /// <summary>
    /// Returns the world position of the grid view whose adornID equals the selection, or
    /// Vector3.zero if no view matches.
    /// </summary>
    private Vector3 getToPosition()
    {
        int adornID = Model.medalVo.selectedAdornID;
        for (int i = 0; i < adornGrid.views.Length; i++)
        {
            MedalAdornItem medalAdornItem = adornGrid.views[i] as MedalAdornItem;
            if (medalAdornItem.medalAdornItemVo.adornID == adornID)
            {
                return medalAdornItem.transform.position;
            }
        }
        return Vector3.zero;
    }

    /// <summary>
    /// Order matters here: selectUnlockAdorn reads the states left in adornList from the last
    /// rebuild, before redrawMedalAdornGrid builds new ones.
    /// </summary>
    private IEnumerator delayCloseEffectAdorn()
    {
        yield return new WaitForSeconds(1f);
        this.effectAdornPanel.gameObject.SetActive(false);

        selectUnlockAdorn();

        redrawMedalAdornGrid();
        medalListPanel.afterEffectAdorn();
    }

    /// <summary>
    /// Moves the selection to the first other slot of the same Type that is in unlock state, in
    /// adornList order. If there is none, the selection stays. The selected id must be a key of
    /// MedalAdornBaseMap.
    /// </summary>
    private void selectUnlockAdorn()
    {
        int adornID = Model.medalVo.selectedAdornID;//点击安装的位置
        MedalAdornBaseVo selectedMedalAdornBaseVo = BaseData.MedalAdornBaseMap[adornID];
        for (int i =0 ; i<adornList.Count; i++)
        {
            MedalAdornItemVo adornItemVo = adornList[i];
            MedalAdornBaseVo medalAdornBaseVo = BaseData.MedalAdornBaseMap[adornItemVo.adornID];
            if (medalAdornBaseVo.Type == selectedMedalAdornBaseVo.Type)//八选一
            {
                if (adornItemVo.adornID != adornID)//弹出动画的位置
                {
                    if (adornItemVo.currentState == MedalAdornItemState.unlock)//符合已经解锁的位置
                    {
                        Model.medalVo.selectedAdornID = adornItemVo.adornID;
                        break;
                    }
                }
            }
        }
    }

    public void selectAdorn(int adornID)
    {
        if (Model.medalVo.selectedAdornID == adornID)
        {
            return;
        }

        Model.medalVo.selectedAdornID = adornID;

        // Relies on a selected page. A slot with a medal shows its details, and an empty one opens
        // the medal list.
        MedalBaseVo medalBaseVo = Model.medalVo.selectedPage.getAdornMedal(adornID);
        if (medalBaseVo != null)
        {
            medalDetailPanel.show(MedalDetailPanelState.single);
            medalListPanel.hide();
        }
        else
        {
            medalDetailPanel.hide();
            medalListPanel.show();
        }

        redrawMedalAdornGrid();
    }

    public void selectSkill(int skillIndex)
    {
        Proxy.medalProxy.selectedSkillIndex = skillIndex;
        medalDetailPanel.show(MedalDetailPanelState.showSkill);
        medalSkillPanel.show();
    }

    public void redraw()
    {
        redrawHeroItem();
        redrawOpen();
        redrawMedalAdornGrid();
    }

    void redrawHeroItem()
    {
        medalAdornHeroItem.updateData(new MedalAdornHeroItemVo(Proxy.medalProxy.adornSkinId));
    }

    void redrawOpen()
    {
        CommonHero commonHero = Model.userVo.getCommonHero(Proxy.medalProxy.getAdornHeroId());
        // The open control is shown only while the hero's MedalPage is 0.
        this.open.SetActive(commonHero.MedalPage == 0);
    }

    void redrawMedalAdornGrid()
    {
        // A new Vo for each key re-reads the selection and page state; placement comes from each
        // id, not from list order.
        this.adornList.Clear();
        foreach (var t in BaseData.MedalAdornBaseMap.Keys)
        {
            
            this.adornList.Add(new MedalAdornItemVo( t));
        }
        adornGrid.flushData();
    }
}
