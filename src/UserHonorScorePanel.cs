/*
 * Popup listing the user's honor score history. show sends an HonorScoreLogQueryRqst and redraws
 * from the log response cached in Proxy.userProxy, one row per entry, and the close button hides
 * the popup.
 */
using System.Collections.Generic;
using UnityEngine;
using protocol;

public class UserHonorScorePanel : MonoBehaviour {
    public GameObject btnClose;
    public DataGroup scoreGrid;
    public UIScrollView scoreItems;
    public List<UserHonorScoreItemVo> scoreList = new List<UserHonorScoreItemVo>();

    private bool isInit = false;

    private void init() {
        if (isInit) {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "scoreGrid" }, "score/scoreItems");
        Utils.setUiItemWithSameName(this, new string[] { "scoreItems" }, "score");
        Utils.setUiItemWithSameName(this, new string[] { "btnClose" });

        scoreGrid.init(scoreList, typeof(UserHonorScoreItem));
        UIEventListener.Get(btnClose).onClick = onClickClose; 
    }

    private void onClickClose(GameObject go) {
        hide();
    }

    void Awake() {
        init();
    }

    public void show() {
        init();
        gameObject.SetActive(true);
        // The redraw right after this uses whatever response is already cached, not the reply to
        // this request.
        new HonorScoreLogQueryRqst(Proxy.userProxy.uid).send();
        redraw();
    }

    public void hide() {
        gameObject.SetActive(false);
    }

    public void redraw() {
        redrawScoreGrid();
    }

    private void redrawScoreGrid() {
        scoreList.Clear();
        HonorScoreLogQueryResponse honorScoreLogQueryResponse = Proxy.userProxy.honorScoreLogQueryResponse;
        // A missing response or list leaves the grid empty, since the list was cleared first.
        if (honorScoreLogQueryResponse != null && honorScoreLogQueryResponse.list != null) {
            for (int i = 0; i < honorScoreLogQueryResponse.list.Count; i++) {
                scoreList.Add(new UserHonorScoreItemVo(honorScoreLogQueryResponse.list[i]));    
            }
        }
        scoreGrid.flushData();
        // The scroll view returns to its start on each rebuild.
        scoreItems.ResetPosition();
    }
}
