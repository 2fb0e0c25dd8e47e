/*
 * Builds and shows the selectable tier tiles for the score and max-score rankings. RankItemVo
 * holds one tile's position, size, medal height, sprite and caption text, worked out from its tier
 * index and the current Proxy.rankProxy.rankType. RankItem draws one vo, and Proxy.rankProxy.rank
 * marks the user's own tier for highlighting. A click stores the chosen tier in the proxy, asks
 * for its first 20 rows and hands the label, index and sprite to setRankInfo.
 */
using UnityEngine;
using protocol;
using System.Linq;

public class RankItemVo
{
    public int index;
    public Vector2 position;
    public Vector2 size;
    public float medalHeight;
    public string rankSprite;
    public string rankLabel;
    public string scoreNameLabel;
    public string scoreLabel;
    public RankItemVo(int i, float x, float y, float width, float height, float medalHeight, string rankLabel)
    {
        index = i;
        position = new Vector2(x, y);
        size = new Vector2(width, height);
        this.medalHeight = medalHeight;
        // Only the two tier types fill rankSprite and scoreNameLabel. For any other type both stay
        // null. Index 3 gives "3_RankLayer" or "maxrank_3".
        if (Proxy.rankProxy.rankType == RANK_TYPE.SCORE)
        {
            rankSprite = string.Format("{0}_RankLayer", index);
            // The requirement figure is the Num of the first map entry whose Type equals this tier
            // index.
            scoreNameLabel = "军功要求\n" + BaseData.RankBaseMap.FirstOrDefault(j => j.Value.Type == i).Value.Num;
        }
        else if (Proxy.rankProxy.rankType == RANK_TYPE.MAXSCORE)
        {
            rankSprite = string.Format("maxrank_{0}", index);
            scoreNameLabel = "积分要求\n" + BaseData.MAxRankBaseMap.FirstOrDefault(j => j.Value.Type == i).Value.Num;
        }
        this.rankLabel = rankLabel;
        
    }
}

public class RankItem : BaseItemRender
{
    public RankItemVo vo;
    public GameObject medal;
    public GameObject rankName;
    public GameObject scoreLabelObj;
    public UISprite dark;
    public UISprite rankSprite;
    public UILabel rankLabel;
    public UILabel scoreNameLabel;
    public UILabel scoreLabel;
    public UILabel rankTopLabel;
    public UILabel rankTitleLabel;

    void init()
    {
        Utils.setUiItemWithSameName(this, new string[] { "dark", "medal", "rankName", "scoreLabelObj" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "rankSprite" }, "medal");
        Utils.setUiItemWithSameName(this, new string[] { "rankLabel", "rankTitleLabel" }, "rankName");
        Utils.setUiItemWithSameName(this, new string[] { "scoreNameLabel", "scoreLabel", "rankTopLabel" }, "scoreLabelObj");

        UIEventListener.Get(gameObject).onClick = OnClickIndex;
    }
    void OnClickIndex(GameObject go)
    {
        // Remembers the tier that later paging and toggle requests in RankInfoPanel use.
        Proxy.rankProxy.rankSelectID = vo.index;

        // The user's position is kept only when the clicked tier is the user's own tier, and is
        // zeroed otherwise.
        Proxy.rankProxy.userRankId = (vo.index == Proxy.rankProxy.rank) ? Proxy.rankProxy.userRankId : 0;

        if (Proxy.rankProxy.rankType == RANK_TYPE.SCORE)
        {
            Model.rankVo.clear();
            // A position beyond 7 in the user's own tier gets a list centred on the user and shows
            // the toggle button. For example, 12th place gives a centred list, while 5th place
            // gives the top-of-tier list with the button hidden.
            if (vo.index == Proxy.rankProxy.rank && Proxy.rankProxy.userRankId > 7)
            {
                Proxy.rankProxy.userRankSelected = true;
                Proxy.rankProxy.isResetPosition = true;
                // Both paths restart paging at rows 1..20 with a scroll reset. The model is
                // cleared first so old rows are not drawn.
                Proxy.rankProxy.scrollInt = 20;
                new ArenaSubRankListRqst(RANK_TYPE.SCORE, vo.index, true, 1, Proxy.rankProxy.scrollInt).send();
                View.rankView.rankInfoPanel.rankShowBtn.SetActive(true);
            }
            else
            {
                Proxy.rankProxy.userRankSelected = false;
                Proxy.rankProxy.isResetPosition = true;
                Proxy.rankProxy.scrollInt = 20;
                new ArenaSubRankListRqst(RANK_TYPE.SCORE, vo.index, false, 1, Proxy.rankProxy.scrollInt).send();
                View.rankView.rankInfoPanel.rankShowBtn.SetActive(false);
            }
        }
        else if (Proxy.rankProxy.rankType == RANK_TYPE.MAXSCORE)
        {
            Model.rankVo.clear();
            if (vo.index == Proxy.rankProxy.rank && Proxy.rankProxy.userRankId > 7)
            {
                Proxy.rankProxy.userRankSelected = true;
                Proxy.rankProxy.isResetPosition = true;
                Proxy.rankProxy.scrollInt = 20;
                new ArenaSubRankListRqst(RANK_TYPE.MAXSCORE, vo.index, true, 1, Proxy.rankProxy.scrollInt).send();
                View.rankView.rankInfoPanel.rankShowBtn.SetActive(true);
            }
            else
            {
                Proxy.rankProxy.userRankSelected = false;
                Proxy.rankProxy.isResetPosition = true;
                Proxy.rankProxy.scrollInt = 20;
                new ArenaSubRankListRqst(RANK_TYPE.MAXSCORE, vo.index, false, 1, Proxy.rankProxy.scrollInt).send();
                View.rankView.rankInfoPanel.rankShowBtn.SetActive(false);
            }
        }
        Proxy.rankProxy.setRankInfo(vo.rankLabel, vo.index, vo.rankSprite);
    }

    void Awake()
    {
        init();
    }
    /// <summary>
    /// Draws one tile from a RankItemVo. A null or other-typed data hides the tile.
    /// </summary>
    public override void updateData(object data)
    {
        base.updateData(data);
        init();

        vo = data as RankItemVo;

        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        gameObject.GetComponent<Transform>().localPosition = vo.position;
        // The click area matches the tile size. dark is sized the same way at the end.
        gameObject.GetComponent<BoxCollider>().size = new Vector3(vo.size.x, vo.size.y, 0);
        rankSprite.spriteName = vo.rankSprite;
        scoreNameLabel.text = vo.scoreNameLabel;

        if (Proxy.rankProxy.rankType == RANK_TYPE.SCORE)
        {
            rankSprite.width = 70;
            rankSprite.height = 74;
        }
        else if (Proxy.rankProxy.rankType == RANK_TYPE.MAXSCORE)
        {
            // Max-score medals are scaled to 33 percent of the native sprite size, truncated.
            // Score medals use a fixed 70x74.
            rankSprite.MakePixelPerfect();
            rankSprite.width = (int)(rankSprite.width * 0.33);
            rankSprite.height = (int)(rankSprite.height * 0.33);
        }
        rankLabel.text = vo.rankLabel;
        if (Proxy.rankProxy.rankType == RANK_TYPE.SCORE)
        {
            // Labels move up with the tier index. For score tier 3, rankName sits at y 46 and the
            // score label at y 15.
            rankName.GetComponent<Transform>().localPosition = new Vector2(0, 10 + (vo.index - 1) * 18);
            scoreLabelObj.GetComponent<Transform>().localPosition = new Vector2(0, -15 + (vo.index - 1) * 15);
        }
        else if (Proxy.rankProxy.rankType == RANK_TYPE.MAXSCORE)
        {
            rankName.GetComponent<Transform>().localPosition = new Vector2(0, 12 + (vo.index - 1) * 22);
            scoreLabelObj.GetComponent<Transform>().localPosition = new Vector2(0, -20 + (vo.index - 1) * 15);
        }
        medal.GetComponent<Transform>().localPosition = new Vector2(medal.GetComponent<Transform>().localPosition.x, vo.medalHeight);
        // The user's own tier uses its index as the sprite name, and other tiers use "dark" plus
        // the index.
        dark.spriteName = vo.index == Proxy.rankProxy.rank ? vo.index.ToString() : string.Format("dark{0}", vo.index);

        // Score tiers above 6 all share the "7light" and "7dark" art.
        if (vo.index > 6 && Proxy.rankProxy.rankType == RANK_TYPE.SCORE)
        {
            dark.spriteName = (vo.index == Proxy.rankProxy.rank) ? "7light" : "7dark";
        }
        
        
        // Only the user's own tier shows the user's position. The others get an empty title.
        rankTitleLabel.text = vo.index == Proxy.rankProxy.rank ? "第" + Proxy.rankProxy.userRankId + "名" : string.Empty;
        scoreNameLabel.color = vo.index == Proxy.rankProxy.rank ? Utils.hexToColor("ffffff") : Utils.hexToColor("c1d0ff");
        scoreNameLabel.fontSize = Proxy.rankProxy.rankType == RANK_TYPE.SCORE ? 15 : 20;
        rankLabel.fontSize = Proxy.rankProxy.rankType == RANK_TYPE.SCORE ? 16 : 21;
        rankTitleLabel.fontSize = Proxy.rankProxy.rankType == RANK_TYPE.SCORE ? 16 : 20;

        // Placement-limit captions go on score tiers 7 to 9. Max-score tiers get theirs from the
        // assignment below, which replaces the empty text set in the else branch, on tiers 5 to 7.
        if (Proxy.rankProxy.rankType == RANK_TYPE.SCORE)
        {
            switch (vo.index)
            {
                case 7:
                    rankTopLabel.text = "仅限100名";
                    break;
                case 8:
                    rankTopLabel.text = "仅限50名";
                    break;
                case 9:
                    rankTopLabel.text = "仅限20名";
                    break;
                default:
                    rankTopLabel.text = string.Empty;
                    break;
            }
        }
        else
        {
            rankTopLabel.text = string.Empty;
        }
        if (Proxy.rankProxy.rankType == RANK_TYPE.MAXSCORE)
        {
            rankTopLabel.text = vo.index == 5 ? "仅限100名" : vo.index == 6 ? "仅限50名" : vo.index == 7 ? "仅限20名" : string.Empty;
        }
        dark.height = (int) vo.size.y;
        dark.width = (int)vo.size.x;
    }
}
