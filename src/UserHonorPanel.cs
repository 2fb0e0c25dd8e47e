/*
 * Honor score page: show sends an HonorScoreQueryRqst for the user and redraws from the response
 * cached in Proxy.userProxy, which may still be old or null. The score area shows the current
 * score and the star level of the HonorScoreRightsBaseMap band that contains it, plus reward
 * badges from last week's band. The right grid lists the current band's rights as numbered text
 * rows. getHonorIndex finds the bands, and each rights code comes with a parameter string that is
 * parsed according to the code.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using protocol;

public class UserHonorPanel : MonoBehaviour {
    public UserHonorScorePanel userHonorScorePanel;
    public UILabel labScore;
    public UILabel labCoinReward;
    public UILabel labShopReward;
    public StarGroup lightStar;
    public GameObject shopReward;
    public GameObject coinReward;
    public GameObject btnTip;
    public GameObject btnScore;
    public DataGroup rightGrid;
    public List<BaseAttrItemVo> rightList = new List<BaseAttrItemVo>();

    private bool isInit = false;

    /// <summary>
    /// Next row number for updateRight, reset to 1 on each grid rebuild.
    /// </summary>
    private int rightIndex = 1;

    private void init() {
        if (isInit) {
            return;
        }
        isInit = true;

        Utils.addUIItemComponent(this, new string[] { "userHonorScorePanel" });
        Utils.setUiItemWithSameName(this, new string[] { "btnScore", "lightStar", "labScore" }, "score");
        Utils.setUiItemWithSameName(this, new string[] { "coinReward", "shopReward" }, "reward");
        Utils.setUiItemWithSameName(this, new string[] { "labCoinReward" }, "reward/coinReward");
        Utils.setUiItemWithSameName(this, new string[] { "labShopReward" }, "reward/shopReward");
        Utils.setUiItemWithSameName(this, new string[] { "rightGrid" }, "right");
        Utils.setUiItemWithSameName(this, new string[] { "btnTip" });

        rightGrid.init(rightList, typeof(BaseAttrItem));
        UIEventListener.Get(btnScore).onClick = onClickScore; 
        UIEventListener.Get(btnTip).onClick = onClickTip; 
    }
    private void onClickScore(GameObject go) {
        userHonorScorePanel.show();
    }

    private void onClickTip(GameObject go) {
        Proxy.introduceTipProxy.show(29);
    }

    void Awake() {
        init();
    }

    public void show() {
        init();
        gameObject.SetActive(true);
        new HonorScoreQueryRqst(Proxy.userProxy.uid).send();
        userHonorScorePanel.hide();
        redraw();
    }

    public void hide() {
        gameObject.SetActive(false);
    }
    public void redraw() {
        redrawScore();
        redrawRightGrid();
    }

    private void redrawScore() {
        // Both badges start hidden and appear again only when a matching reward code is applied.
        shopReward.SetActive(false);
        coinReward.SetActive(false);
        HonorScoreQueryResponse honorScoreQueryResponse = Proxy.userProxy.honorScoreQueryResponse;
        if (honorScoreQueryResponse != null) {
            HonorScoreRightsBaseVo curHonorScoreRightsBaseVo = getHonorIndex(honorScoreQueryResponse.curHonorScore);
            HonorScoreRightsBaseVo lastHonorScoreRightsBaseVo = getHonorIndex(honorScoreQueryResponse.lastWeekHonorScore);
            labScore.text = honorScoreQueryResponse.curHonorScore.ToString();
            lightStar.lvl = curHonorScoreRightsBaseVo.Star;
            // Reward badges come from last week's band and are shown only when last week's score
            // is exactly 100.
            if (honorScoreQueryResponse.lastWeekHonorScore == 100) {
                updateRewards(lastHonorScoreRightsBaseVo.Rights1, lastHonorScoreRightsBaseVo.Parameter1);
                updateRewards(lastHonorScoreRightsBaseVo.Rights2, lastHonorScoreRightsBaseVo.Parameter2);
            }
        }
    }

    private void updateRewards(int rights, string param) {
        // Codes other than 4 and 5 show no badge. The parameter is parsed as a float, so "8.5"
        // shows 8.5折.
        if (rights == 0) {
            return;
        }
        switch (rights) {
            //折扣
            case 4: 
                shopReward.SetActive(true);
                labShopReward.text = string.Format("{0}折", float.Parse(param));
                break;
            //银币额外收益
            case 5: 
                coinReward.SetActive(true);
                labCoinReward.text = string.Format("+{0}", float.Parse(param));
                break;
        }
    }

    private HonorScoreRightsBaseVo getHonorIndex(int score) {
        // Returns the first band, in map value order, whose inclusive MinScore to MaxScore range
        // holds the score; a score of 100 matches a 90 to 100 band. Returns null when no band
        // matches.
        foreach (var item in BaseData.HonorScoreRightsBaseMap.Values) {
            if (score >= item.MinScore && score <= item.MaxScore) {
                return item;
            }
        }
        return null;
    }

    private void updateRights(int rights, string param) {
        if (rights == 0) {
            return;
        }
        // Code n uses descs[n - 1]. Code 2 takes a comma-separated list of OpenBaseMap ids and
        // adds one row per id, using that entry's name.
        string[] descs = {
            "自动封号{0}天",
            "禁止参加{0}",
            "银币经验收益下降{0}%",
            "商城购买物品钻石折扣{0}折",
            "每周银币上限增加{0}"
        };
        if (rights == 2) {
            // For example, "3,7" gives two rows, each numbered by rightIndex.
            string[] openIds = param.Split(',');
            for (int i = 0; i < openIds.Length; i++) {
                int openId = int.Parse(openIds[i]);
                updateRight(string.Format(descs[rights - 1], BaseData.OpenBaseMap[openId].Name));
            }
        } else {
            updateRight(string.Format(descs[rights - 1], float.Parse(param)));
        }
    }

    private void updateRight (string desc) {
        // The post-increment numbers the rows 1., 2. and onward in the order they are added.
        rightList.Add(new BaseAttrItemVo(string.Format("{0}.{1}", rightIndex++, desc), string.Empty, "0067c1", "FFFFFF"));
    }

    private void redrawRightGrid() {
        rightList.Clear();
        rightIndex = 1;
        HonorScoreQueryResponse honorScoreQueryResponse = Proxy.userProxy.honorScoreQueryResponse;
        if (honorScoreQueryResponse != null) {
            HonorScoreRightsBaseVo curHonorScoreRightsBaseVo = getHonorIndex(honorScoreQueryResponse.curHonorScore);
            // Rows for Rights1 come before rows for Rights2, and a code of 0 adds nothing.
            updateRights(curHonorScoreRightsBaseVo.Rights1, curHonorScoreRightsBaseVo.Parameter1);
            updateRights(curHonorScoreRightsBaseVo.Rights2, curHonorScoreRightsBaseVo.Parameter2);
        }
        // The grid is flushed even without a response, so old rows disappear.
        rightGrid.flushData();
    }
}
