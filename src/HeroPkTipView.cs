/*
 * Tip window listing the hero-battle reward rows together with the player's score, rank and daily
 * challenge count. On every show or redraw it rebuilds a fixed set of five HeroPkItemVo entries
 * and flushes them into the grid, which renders each entry with HeroPkItem. All displayed numbers
 * come from Proxy.heroPkTipProxy.response, and the labels are left unchanged while that is null.
 * The score and rank icons close this tip and open the rank screen on its hero battle tab.
 */
using UnityEngine;
using protocol;
using System.Collections.Generic;

public class HeroPkTipView : UIBaseView
{
    public GameObject btnClose;

    public GameObject pointIcon;
    public GameObject rankIcon;
    public UILabel rankLabel;
    public UILabel pointLabel;
    public UILabel labelBottom;

    public DataGroup heroPkGrid;
    public UIScrollView heroPkItems;

    /// <summary>
    /// Backing list bound to heroPkGrid in init; redrewItem clears and refills it in place so the
    /// binding stays valid.
    /// </summary>
    public List<HeroPkItemVo> heroPklist = new List<HeroPkItemVo>();
    private bool isInit = false;

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        // heroPkGrid is looked up under heroPkItems, and the scroll view itself is bound from the
        // root in the next call.
        Utils.setUiItemWithSameName(this, new string[] { "heroPkGrid" }, "heroPkItems");
        Utils.setUiItemWithSameName(this, new string[] { "heroPkItems", "btnClose", "labelBottom", "pointLabel", "rankLabel", "pointIcon", "rankIcon" }, "");
        heroPkGrid.init(heroPklist, typeof(HeroPkItem));

        UIEventListener.Get(btnClose).onClick = onClickBack;
        UIEventListener.Get(pointIcon).onClick = onClickRank;
        UIEventListener.Get(rankIcon).onClick = onClickRank;
    }

    private void onClickRank(GameObject go)
    {
        // This tip is hidden before the rank screen opens, and the rank view is then switched to
        // its hero battle tab.
        Proxy.heroPkTipProxy.hide();
        Proxy.rankProxy.show();
        Proxy.rankProxy.view.onCLickHeroBattleRank();
    }

    private void onClickBack(GameObject go)
    {
        Proxy.heroPkTipProxy.hide();
    }

    void Awake()
    {
        init();
    }

    public override void show()
    {
        base.show();
        this.gameObject.SetActive(true);
        redraw();
    }
    public void redraw()
    {
        redrewItem();
        redrawUIlabel();
    }

    private void redrawUIlabel()
    {
        // Early return keeps the previous label text when no info response has arrived yet.
        if (Proxy.heroPkTipProxy.response == null)
        {
            return;
        }
        pointLabel.text = Proxy.heroPkTipProxy.response.myScore.ToString();
        rankLabel.text = Proxy.heroPkTipProxy.response.myRank.ToString();
        labelBottom.text = string.Format("今日挑战次数{0}/{1}", Proxy.heroPkTipProxy.response.todayChallengeNum, Proxy.heroPkTipProxy.response.todayChallengeNumLimit);
    }

    private void redrewItem()
    {
        heroPklist.Clear();
        // Builds five rows: i of 1 to 3 produce HeroPkItemVo(4,1), (5,2) and (6,3), and i of 4 and
        // 5 use the single-argument constructor with 7 and 8.
        for (int i = 1; i <= 5; i++)
        {
            if (i > 3)
            {
                heroPklist.Add(new HeroPkItemVo(i + 3));
                continue;
            }
            heroPklist.Add(new HeroPkItemVo(i + 3,i));

        }
        heroPkGrid.flushData();
        // Resetting the scroll position after flushing keeps the rebuilt list aligned to its
        // start.
        heroPkItems.ResetPosition();

    }
}
