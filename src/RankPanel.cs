/*
 * Shows the tier ladder for the SCORE or MAXSCORE ranking. redraw refills rankList with one entry
 * per tier name, placed in equal-width columns across bg, and flushes it into rankGrid. The mode
 * is read from Proxy.rankProxy.rankType, so that value must be set before show or redraw.
 */
using UnityEngine;
using System.Collections.Generic;

public class RankPanel : MonoBehaviour
{
    public DataGroup rankGrid;

    public List<RankItemVo> rankList = new List<RankItemVo>();

    private bool isInit;

    public UISprite bg;

    public UILabel scoreLabel2;

    public UILabel scoreLabel3;

    public UILabel scoreLabel4;

    /// <summary>
    /// Nine tiers for SCORE and seven for MAXSCORE; the index i is passed as i + 1 in each item's
    /// first argument.
    /// </summary>
    private List<string> scoreName = new List<string>() { "少尉", "中尉", "上尉", "少校", "中校", "上校", "少将", "中将", "上将" };
    private List<string> maxScoreName = new List<string>() { "黄铜", "白银", "黄金", "铂金", "钻石", "超凡大师", "最强王者" };

    /// <summary>
    /// Both Awake and show call this, so the isInit guard makes the wiring happen once. The grid is
    /// bound to rankList here, and later redraws refill that same list instance.
    /// </summary>
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "rankGrid", "bg" }, string.Empty);
        Utils.addUIItemComponent(this, new string[] { "scoreLabel2", "scoreLabel3", "scoreLabel4" }, "ScoreButton");

        rankGrid.init(rankList, typeof(RankItem));
    }

    private void Awake()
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
        redrawRankItem();
    }

    private void redrawRankItem()
    {
        rankList.Clear();
        Vector2 pos = new Vector2();

        if (Proxy.rankProxy.rankType == protocol.RANK_TYPE.SCORE)
        {
            scoreLabel4.gameObject.SetActive(false);
            // Worked example for SCORE with bg.width 900: getThePosition(9) gives pos.x 100, so
            // tier i sits at x = -450 + 100i + 50, from -400 at i 0 to 400 at i 8. Each tier also
            // rises 21 in y. The fifth argument grows by 42 per tier (142, 184, ...) and the sixth
            // is half of it minus 5.
            pos = getThePosition(scoreName.Count);
            for (int i = 0; i < scoreName.Count; i++)
            {
                rankList.Add(new RankItemVo(i + 1, -bg.width / 2 + pos.x * i + pos.x / 2, -bg.height / 2 + i * 21 + pos.y / 2f + 58f, 98, 142 + i * 42, (142 + i * 42) / 2 - 5, scoreName[i]));
            }
        }
        else if (Proxy.rankProxy.rankType == protocol.RANK_TYPE.MAXSCORE)
        {
            // The day count comes from VIPFelfareBaseMap at the user's VIP level. A second
            // sentence is appended only when that level is 0 or below.
            scoreLabel4.text = string.Format("钻石以上段位，{0}天内未进行排位赛，将扣除总分的10%！{1}", BaseData.VIPFelfareBaseMap[Model.userVo.commonUser.vipLevel].Day, Model.userVo.commonUser.vipLevel <= 0 ? "VIP可延长扣分天数" : string.Empty);
            scoreLabel4.gameObject.SetActive(true);
            for (int i = 0; i < maxScoreName.Count; i++)
            {
                pos = getThePosition(maxScoreName.Count);
                rankList.Add(new RankItemVo(i + 1, -bg.width / 2 + pos.x * i + pos.x / 2 - 6, -bg.height / 2 + i * 26 + pos.y / 2f + 68f, 130, 176 + i * 52, (176 + i * 52) / 2 - 10, maxScoreName[i]));
            }
        }
        else
            return;

        // Other rank types return before this point, leaving rankList cleared without flushing the
        // grid.
        rankGrid.flushData();
    }

    /// <summary>
    /// 获得定位坐标
    /// </summary>
    private Vector2 getThePosition(int i)
    {
        // bg.width and bg.height are ints, so both divisions truncate before conversion: a width
        // of 900 over 7 tiers gives 128, not 128.57.
        Vector2 pos = new Vector2(bg.width / i, (bg.height - 30) / (2 * i));
        return pos;
    }
}
