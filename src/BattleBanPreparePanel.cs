/*
 * Preparation-stage panel where the player browses heroes of the selected type and signals intent.
 * "Want" and "want ban" send a BattleBanPickSwitchRqst with the hero's equipped skin, falling back
 * to its base skin. "Ban" sends a BattleBanRqst and then clears the proxy's selection. redrawBtn
 * enables at most one button by hiding its gray overlay, based on the step status and whose turn
 * it is. redrawHeroGrid rebuilds the hero list for the proxy's selected type.
 */
using UnityEngine;
using protocol;
using System.Collections.Generic;

public class BattleBanPreparePanel : MonoBehaviour
{
    public GameObject wantGray;
    public GameObject forbiddenGray;
    public GameObject wantForbiddenGray;
    public GameObject btnWant;
    public GameObject btnWantForbidden;
    public GameObject btnForbidden;
    public UIScrollView heroItems;
    public DataGroup heroGrid;

    public List<BattleBanHeroItemVo> heroList = new List<BattleBanHeroItemVo>();

    private bool isInit = false;

    private void init()
    {
        if (isInit) return;
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "heroGrid" }, "heroItems");
        Utils.setUiItemWithSameName(this, new string[] { "wantGray" }, "btnWant");
        Utils.setUiItemWithSameName(this, new string[] { "wantForbiddenGray" }, "btnWantForbidden");
        Utils.setUiItemWithSameName(this, new string[] { "forbiddenGray" }, "btnForbidden");
        Utils.setUiItemWithSameName(this, new string[] { "btnForbidden", "heroItems", "btnWant", "btnWantForbidden" });

        // The grid holds heroList itself; redrawHeroGrid refills it in place and then calls
        // flushData.
        heroGrid.init(heroList, typeof(BattleBanHeroItem));

        UIEventListener.Get(btnForbidden).onClick = onClickForbidden;
        UIEventListener.Get(btnWant).onClick = onClickWant;
        UIEventListener.Get(btnWantForbidden).onClick = onClickWantForbidden;
    }

    private void onClickWant(GameObject go)
    {
        // A hero id of 0 means nothing is selected, so the handler shows a tip and sends nothing.
        int heroId = Proxy.battleBanProxy.selectedHeroId;
        if (heroId == 0)
        {
            Proxy.textTipProxy.addText("请先选择英雄!");
            return;
        }

        int skinId = Proxy.battleBanProxy.selectedSkinId;
        // Wanting a pick also requires that the player owns the selected skin; the want-ban path
        // skips this check.
        if (!Model.userVo.isSkinExist(skinId))
        {
            Proxy.textTipProxy.addText("还未拥有该英雄!");
            return;
        }

        // getEquipSkin returns 0 when no skin is equipped, and then the hero's base skin is sent
        // instead.
        int switchSkinId = Model.userVo.getEquipSkin(heroId);
        if (switchSkinId == 0)
        {
            switchSkinId = Model.userVo.getBaseSkinId(heroId);
        }

        new BattleBanPickSwitchRqst(Model.battleVo.battleId, BAN_PICK_SWITCH_TYPE.WANT_PICK, heroId, switchSkinId).send();
    }

    private void onClickForbidden(GameObject go)
    {
        int skinId = Proxy.battleBanProxy.selectedSkinId;
        // This guard tests the selected skin id, while the request below sends the selected hero
        // id.
        if (skinId == 0)
        {
            Proxy.textTipProxy.addText("请先选择英雄!");
            return;
        }

        new BattleBanRqst(Model.battleVo.battleId, Proxy.battleBanProxy.selectedHeroId).send();
        // The selection is cleared right after sending, so later redraws start with no hero
        // chosen.
        Proxy.battleBanProxy.reset();
    }

    private void onClickWantForbidden(GameObject go)
    {
        int heroId = Proxy.battleBanProxy.selectedHeroId;
        if (heroId == 0)
        {
            Proxy.textTipProxy.addText("请先选择英雄!");
            return;
        }

        int switchSkinId = Model.userVo.getEquipSkin(heroId);
        if (switchSkinId == 0)
        {
            switchSkinId = Model.userVo.getBaseSkinId(heroId);
        }

        new BattleBanPickSwitchRqst(Model.battleVo.battleId, BAN_PICK_SWITCH_TYPE.WANT_BAN, heroId, switchSkinId).send();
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
        redrawBtn();
        redrawHeroGrid();
    }

    private void redrawBtn()
    {
        // All three overlays are switched on first and at most one is switched off below, so at
        // most one button looks usable.
        wantGray.SetActive(true);
        forbiddenGray.SetActive(true);
        wantForbiddenGray.SetActive(true);

        CommonBanPickStep commonBanPickStep = Proxy.battleBanProxy.commonBanPickStep;
        switch (commonBanPickStep.banPickStatus)
        {
            // During BAN, the player whose turn it is gets the ban button; everyone else gets only
            // want-ban.
            case BATTLE_BAN_PICK_STATUS.BAN:
                BattleUserVo battleUserVo = Model.battleVo.getBattleUserVo(Model.userVo.uid);
                if (battleUserVo.isTurn(commonBanPickStep))
                {
                    forbiddenGray.SetActive(false);
                }
                else
                {
                    wantForbiddenGray.SetActive(false);
                }
                break;
            case BATTLE_BAN_PICK_STATUS.PICK:
                wantGray.SetActive(false);
                break;
            // PER_READY and DEFAULT_VIEW leave every button gray.
            case BATTLE_BAN_PICK_STATUS.PER_READY:
                break;
            case BATTLE_BAN_PICK_STATUS.DEFAULT_VIEW:
                break;
        }
    }

    private void redrawHeroGrid()
    {
        heroList.Clear();
        List<int> heroIdList = Proxy.heroProxy.getHeroList(Proxy.battleBanProxy.selectedHeroType);
        Proxy.heroProxy.returnSkinListSort(heroIdList);
        CommonBanPickStep commonBanPickStep = Proxy.battleBanProxy.commonBanPickStep;
        for (int i = 0; i < heroIdList.Count; i++)
        {
            int tid = heroIdList[i];
            // During PICK, heroes the player does not own are left out; in any other status, all
            // heroes of the type are listed.
            if (commonBanPickStep.banPickStatus == BATTLE_BAN_PICK_STATUS.PICK && !Model.userVo.isSkinExist(tid))
            {
                continue;
            }

            heroList.Add(new BattleBanHeroItemVo(tid, BattleBanEnum.prepare));
        }

        heroGrid.flushData();
    }

    /// <summary>
    /// Resets the scroll view to its start; the proxy calls this after the list contents change.
    /// </summary>
    public void repositionHero()
    {
        heroItems.ResetPosition();
    }
}
