/*
 * Renders one ranking-category title and switches the ranking view to that category when it is
 * clicked. updateData stores the item's rankId and tints the sprite: plain white when it matches
 * Proxy.rankProxy.rankTitleItemId, another tint otherwise. OnClickThis maps rankId to a rank type,
 * a tab and a sub-type, writes them into Proxy.rankProxy, sends the matching request and calls
 * View.rankView.redraw. rankType and selectedTab are the same proxy fields that
 * RankInfoItem.updateData checks when it draws rows.
 */
using UnityEngine;

public class RanKTitleItem : BaseItemRender
{
    public UISprite Sprite;
    private bool isInit = false;
    /// <summary>
    /// Defaults to 1, so a click before updateData assigns an id acts as the first title.
    /// </summary>
    private int rankID = 1;
    /// <summary>
    /// Runs its body once because of isInit, then assigns Sprite through Utils and hooks the click.
    /// </summary>
    protected virtual void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "Sprite" });
        UIEventListener.Get(this.gameObject).onClick = OnClickThis;
    }
    /// <summary>
    /// Ids 1 to 12 each have their own if block, and only one can match. Any other id leaves the
    /// proxy untouched and sends nothing. In every block the proxy is written before the request is
    /// sent and the view redrawn, so the redraw sees the new selection.
    /// </summary>
    private void OnClickThis(GameObject go)
    {
        // Ids 1 and 2 send ArenaSubRankRqst with only the rank type and switch to the personInfo
        // tab. They leave isResetPosition, scrollInt, rankListRankSubType and WeekRankType as they
        // were.
        if (rankID == 1)
        {
            Proxy.rankProxy.rankTitleItemId = rankID;
            Proxy.rankProxy.rankType = protocol.RANK_TYPE.SCORE;
            Proxy.rankProxy.selectedTab = RankTabEnum.personInfo;
            new ArenaSubRankRqst(protocol.RANK_TYPE.SCORE).send();
            View.rankView.redraw();
        }
        if (rankID == 2)
        {
            Proxy.rankProxy.rankTitleItemId = rankID;
            Proxy.rankProxy.rankType = protocol.RANK_TYPE.MAXSCORE;
            Proxy.rankProxy.selectedTab = RankTabEnum.personInfo;
            new ArenaSubRankRqst(protocol.RANK_TYPE.MAXSCORE).send();
            View.rankView.redraw();
        }
        // From id 3 on, each block resets the list: isResetPosition true, scrollInt 99,
        // WeekRankType true, and a RankListRqst given rank type, sub-type, 1, scrollInt and true.
        // Ids 3 and 4 use sub-type 0 on the Kill tab.
        if (rankID == 3)
        {
            Proxy.rankProxy.rankTitleItemId = rankID;
            Proxy.rankProxy.rankType = protocol.RANK_TYPE.MVP;
            Proxy.rankProxy.selectedTab = RankTabEnum.Kill;
            Proxy.rankProxy.isResetPosition = true;
            Proxy.rankProxy.scrollInt = 99;
            Proxy.rankProxy.rankListRankSubType = 0;
            Proxy.rankProxy.WeekRankType = true;
            new RankListRqst(protocol.RANK_TYPE.MVP, 0, 1, Proxy.rankProxy.scrollInt, true).send();
            View.rankView.redraw();
        }
        if (rankID == 4)
        {
            Proxy.rankProxy.rankTitleItemId = rankID;
            Proxy.rankProxy.rankType = protocol.RANK_TYPE.LEGENDARY;
            Proxy.rankProxy.selectedTab = RankTabEnum.Kill;
            Proxy.rankProxy.isResetPosition = true;
            Proxy.rankProxy.scrollInt = 99;
            Proxy.rankProxy.rankListRankSubType = 0;
            Proxy.rankProxy.WeekRankType = true;
            new RankListRqst(protocol.RANK_TYPE.LEGENDARY, 0, 1, Proxy.rankProxy.scrollInt, true).send();
            View.rankView.redraw();
        }
        // Ids 5 to 10 and id 12 all use RATE_SUB on the Score tab and differ only in sub-type: 5
        // gives 2, 6 gives 3, 7 gives 4, 8 gives 5, 9 gives 7, 10 gives 9 and 12 gives 15. The
        // value stored in rankListRankSubType is the same one sent in the request, so the two must
        // be changed together.
        if (rankID == 5)
        {
            Proxy.rankProxy.rankTitleItemId = rankID;
            Proxy.rankProxy.rankType = protocol.RANK_TYPE.RATE_SUB; 
            Proxy.rankProxy.selectedTab = RankTabEnum.Score;
            Proxy.rankProxy.isResetPosition = true;
            Proxy.rankProxy.scrollInt = 99;
            Proxy.rankProxy.rankListRankSubType = 2;
            Proxy.rankProxy.WeekRankType = true;
            new RankListRqst(protocol.RANK_TYPE.RATE_SUB, 2, 1, Proxy.rankProxy.scrollInt, true).send();
            View.rankView.redraw();
        }
        if (rankID == 6)
        {
            Proxy.rankProxy.rankTitleItemId = rankID;
            Proxy.rankProxy.rankType = protocol.RANK_TYPE.RATE_SUB;
            Proxy.rankProxy.selectedTab = RankTabEnum.Score;
            Proxy.rankProxy.isResetPosition = true;
            Proxy.rankProxy.scrollInt = 99;
            Proxy.rankProxy.rankListRankSubType = 3;
            Proxy.rankProxy.WeekRankType = true;
            new RankListRqst(protocol.RANK_TYPE.RATE_SUB, 3, 1, Proxy.rankProxy.scrollInt, true).send();
            View.rankView.redraw();
        }
        if (rankID == 7)
        {
            Proxy.rankProxy.rankTitleItemId = rankID;
            Proxy.rankProxy.rankType = protocol.RANK_TYPE.RATE_SUB;
            Proxy.rankProxy.selectedTab = RankTabEnum.Score;
            Proxy.rankProxy.isResetPosition = true;
            Proxy.rankProxy.scrollInt = 99;
            Proxy.rankProxy.rankListRankSubType = 4;
            Proxy.rankProxy.WeekRankType = true;
            new RankListRqst(protocol.RANK_TYPE.RATE_SUB, 4, 1, Proxy.rankProxy.scrollInt, true).send();
            View.rankView.redraw();
        }

        if (rankID == 8)
        {
            Proxy.rankProxy.rankTitleItemId = rankID;
            Proxy.rankProxy.rankType = protocol.RANK_TYPE.RATE_SUB;
            Proxy.rankProxy.selectedTab = RankTabEnum.Score;
            Proxy.rankProxy.isResetPosition = true;
            Proxy.rankProxy.scrollInt = 99;
            Proxy.rankProxy.rankListRankSubType = 5;
            Proxy.rankProxy.WeekRankType = true;
            new RankListRqst(protocol.RANK_TYPE.RATE_SUB, 5, 1, Proxy.rankProxy.scrollInt, true).send();
            View.rankView.redraw();
        }

        if (rankID == 9)
        {
            Proxy.rankProxy.rankTitleItemId = rankID;
            Proxy.rankProxy.rankType = protocol.RANK_TYPE.RATE_SUB;
            Proxy.rankProxy.selectedTab = RankTabEnum.Score;
            Proxy.rankProxy.isResetPosition = true;
            Proxy.rankProxy.scrollInt = 99;
            Proxy.rankProxy.rankListRankSubType = 7;
            Proxy.rankProxy.WeekRankType = true;
            new RankListRqst(protocol.RANK_TYPE.RATE_SUB, 7, 1, Proxy.rankProxy.scrollInt, true).send();
            View.rankView.redraw();
        }

        if (rankID == 10)
        {
            Proxy.rankProxy.rankTitleItemId = rankID;
            Proxy.rankProxy.rankType = protocol.RANK_TYPE.RATE_SUB;
            Proxy.rankProxy.selectedTab = RankTabEnum.Score;
            Proxy.rankProxy.isResetPosition = true;
            Proxy.rankProxy.scrollInt = 99;
            Proxy.rankProxy.rankListRankSubType = 9;
            Proxy.rankProxy.WeekRankType = true;
            new RankListRqst(protocol.RANK_TYPE.RATE_SUB, 9, 1, Proxy.rankProxy.scrollInt, true).send();
            View.rankView.redraw();
        }

        // Id 11 is the only Score-tab entry with its own rank type, PVE, and it uses sub-type 0.
        if (rankID == 11)
        {
            Proxy.rankProxy.rankTitleItemId = rankID;
            Proxy.rankProxy.rankType = protocol.RANK_TYPE.PVE;
            Proxy.rankProxy.selectedTab = RankTabEnum.Score;
            Proxy.rankProxy.isResetPosition = true;
            Proxy.rankProxy.scrollInt = 99;
            Proxy.rankProxy.rankListRankSubType = 0;
            Proxy.rankProxy.WeekRankType = true;
            new RankListRqst(protocol.RANK_TYPE.PVE, 0, 1, Proxy.rankProxy.scrollInt, true).send();
            View.rankView.redraw();
        }

        if (rankID == 12)
        {
            Proxy.rankProxy.rankTitleItemId = rankID;
            Proxy.rankProxy.rankType = protocol.RANK_TYPE.RATE_SUB;
            Proxy.rankProxy.selectedTab = RankTabEnum.Score;
            Proxy.rankProxy.isResetPosition = true;
            Proxy.rankProxy.scrollInt = 99;
            Proxy.rankProxy.rankListRankSubType = 15;
            Proxy.rankProxy.WeekRankType = true;
            new RankListRqst(protocol.RANK_TYPE.RATE_SUB, 15, 1, Proxy.rankProxy.scrollInt, true).send();
            View.rankView.redraw();
        }
    }
    private void Awake()
    {
        init();
    }
    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        RankTitleItemVo vo = data as RankTitleItemVo;
        // Null data, or data that is not a RankTitleItemVo, hides the title.
        if (vo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        // The stored id drives both the click branch and the tint. The title whose id equals
        // rankTitleItemId gets Color.white and the others get the hex tint; for example, after
        // clicking id 5 only title 5 is white once the titles are updated again.
        rankID = vo.rankId;
        Sprite.color = (rankID == Proxy.rankProxy.rankTitleItemId) ? Color.white : Utils.hexToColor("FFFFFFA6");
    }
}
