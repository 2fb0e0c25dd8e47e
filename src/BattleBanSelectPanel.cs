/*
 * Panel where the player confirms a pick. It lists only owned heroes of the selected type. On
 * confirm, it resets the army proxy to the selected hero and sends a BattlePickRqst with the skin
 * stored on the player's hero data.
 */
using UnityEngine;
using protocol;
using System.Collections.Generic;

public class BattleBanSelectPanel : MonoBehaviour
{
    public GameObject btnSure;
    public UIScrollView heroItems;
    public DataGroup heroGrid;

    public List<BattleBanHeroItemVo> heroList = new List<BattleBanHeroItemVo>();

    private bool isInit = false;

    private void init()
    {
        if (isInit) return;
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "heroGrid" }, "heroItems");
        Utils.setUiItemWithSameName(this, new string[] { "heroItems", "btnSure" });

        heroGrid.init(heroList, typeof(BattleBanHeroItem));

        UIEventListener.Get(btnSure).onClick = onClickSure;
    }

    private void onClickSure(GameObject go)
    {
        int heroId = Proxy.battleBanProxy.selectedHeroId;
        // With no hero selected, the handler shows a tip and sends nothing.
        if (heroId == 0)
        {
            Proxy.textTipProxy.addText("请先选择英雄！");
            return;
        }

        // The army proxy is reset to the hero before the pick request goes out.
        Proxy.battleArmyProxy.resetHero(heroId);

        CommonHero commonHero = Model.userVo.getCommonHero(heroId);
        new BattlePickRqst(Model.battleVo.battleId, heroId, commonHero.SkinId).send();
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
        redrawHeroGrid();
    }

    private void redrawHeroGrid()
    {
        heroList.Clear();
        List<int> heroIdList = Proxy.heroProxy.getHeroList(Proxy.battleBanProxy.selectedHeroType);
        Proxy.heroProxy.returnSkinListSort(heroIdList);
        for (int i = 0; i < heroIdList.Count; i++)
        {
            int tid = heroIdList[i];
            // Unlike the prepare panel, heroes the player does not own are filtered out in every
            // status.
            if (!Model.userVo.isSkinExist(tid))
            {
                continue;
            }
            heroList.Add(new BattleBanHeroItemVo(tid, BattleBanEnum.select));
        }

        heroGrid.flushData();
    }

    /// <summary>
    /// Resets the scroll view to its start; the proxy calls this after a type change.
    /// </summary>
    public void repositionHero()
    {
        heroItems.ResetPosition();
    }
}
