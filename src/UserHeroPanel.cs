/*
 * Per-hero statistics page: show calls Proxy.userProxy.selectFirstHero, then redraw fills the hero
 * grid and the detail area from Proxy.userProxy.userInfoHeroResponse. The selected hero is
 * identified by its equipped skin id in Proxy.userProxy.selectedSkinId. Clicking a row calls
 * selectSkin, which stores that id and redraws both parts. If the response is missing, nothing is
 * redrawn and the grids keep their old rows.
 */
using System.Collections.Generic;
using UnityEngine;
using protocol;

public class UserHeroPanel : MonoBehaviour {
    public UISprite proficiency;
    public UILabel labWinrate;
    public UILabel labUseTime;
    public UILabel labBestRank;
    public UILabel labGodRank;
    public UILabel labSkillExp;
    public UILabel labHeroName;

    public HeroModelItem heroModelItem;
    public DataGroup heroGrid;
    public DataGroup attrGrid;
    public UIScrollView heroItems;

    public List<UserHeroItemVo> heroList = new List<UserHeroItemVo>();
    public List<BaseAttrItemVo> attrList = new List<BaseAttrItemVo>();

    private bool isInit = false;

    private void init() {
        if (isInit) {
            return;
        }
        isInit = true;

        Utils.addUIItemComponent(this, new string[] { "heroModelItem" });
        Utils.setUiItemWithSameName(this, new string[] { "labSkillExp" }, "skillExp");
        Utils.setUiItemWithSameName(this, new string[] { "heroGrid" }, "heroItems");
        Utils.setUiItemWithSameName(this, new string[] { "proficiency", "labHeroName", "attrGrid", "heroItems" });
        heroGrid.init(heroList, typeof(UserHeroItem));
        attrGrid.init(attrList, typeof(BaseAttrItem));

        // Both grids are flushed once with empty lists at init, before any hero data is drawn.
        heroGrid.flushData();
        attrGrid.flushData();
    }

    void Awake() {
        init();
    }

    public void show() {
        init();
        gameObject.SetActive(true);

        Proxy.userProxy.selectFirstHero();
        redraw();
    }

    /// <summary>
    /// Also hides the hero model, with a null check in case it is not assigned.
    /// </summary>
    public void hide() {
        gameObject.SetActive(false);
        if (heroModelItem != null) {
            heroModelItem.hide();
        }
    }

    public void selectSkin(int skinId) {
        // Clicking the hero that is already selected does nothing.
        if (Proxy.userProxy.selectedSkinId == skinId) {
            return;
        }
        Proxy.userProxy.selectedSkinId = skinId;
        redraw();
    }

    public void redraw() {
        redrawHeroGrid();
        redrawHeroInfo();
    }

    private void redrawHeroGrid() {
        UserInfoHeroResponse userInfoHeroResponse = Proxy.userProxy.userInfoHeroResponse;
        if (userInfoHeroResponse == null) {
            return;
        }
        
        heroList.Clear();
        for (int i = 0; i < userInfoHeroResponse.list.Count; i++) {
            heroList.Add(new UserHeroItemVo(userInfoHeroResponse.list[i]));
        }
        heroGrid.flushData();
        heroItems.ResetPosition();
    }

    private void redrawHeroInfo() {
        UserInfoHeroResponse userInfoHeroResponse = Proxy.userProxy.userInfoHeroResponse;
        if (userInfoHeroResponse == null) {
            return;
        }

        int selectedSkinId = Proxy.userProxy.selectedSkinId;
        // Heroes are matched on their equipped skin id. The first match is used, and no match
        // leaves the detail area unchanged.
        CommonInfoHero commonInfoHero = userInfoHeroResponse.list.Find((a) => {
            return a.equipSkinId == selectedSkinId;
        });

        if (commonInfoHero == null) {
            return;
        }

        SkillExpBaseVo skillExpBaseVo = Proxy.heroProxy.getSkillExp(commonInfoHero.heroId, commonInfoHero.proficiency);
        // A hero with no fights gets 0 instead of a division by zero.
        float winrate = commonInfoHero.fightNum == 0 ? 0 : (float)commonInfoHero.winNum / commonInfoHero.fightNum;

        proficiency.spriteName = Proxy.heroProxy.getProficiencyIcon(skillExpBaseVo.Id);
        heroModelItem.show(new HeroModelItemVo(selectedSkinId, 25), null);
        labHeroName.text = BaseData.HeroBaseMap[commonInfoHero.heroId].Name;
        labSkillExp.text = skillExpBaseVo.Name;

        // Four rows are rebuilt each time: uses, win rate, index rank and best rank.
        attrList.Clear();
        attrList.Add(new BaseAttrItemVo("使用次数：", commonInfoHero.fightNum, "ffffff", "ffffff"));
        // The win rate shows only from 50 fights on and is truncated, so 20 wins of 60 gives 33%,
        // and at 35 fights the row asks for 15 more. The best rank shows maxIndex only once
        // proficiency reaches 20000.
        attrList.Add(new BaseAttrItemVo("英雄胜率：", commonInfoHero.fightNum < 50 ? string.Format("再打{0}场显示", 50 - commonInfoHero.fightNum) : string.Format("{0}%", (int)(winrate * 100)), "ffffff", "fcff00"));
        attrList.Add(new BaseAttrItemVo("大神排行：", string.Format("{0}名", commonInfoHero.index), "ffffff", "ffffff"));
        attrList.Add(new BaseAttrItemVo("最高排行：", commonInfoHero.proficiency < 20000 ? "熟练度达到20000" : string.Format("{0}名", commonInfoHero.maxIndex), "ffffff", "fcff00"));
        attrGrid.flushData();
    }
}
