/*
 * Row renderer for a ranked score entry. It writes the rank and score text, sets the background
 * sprite named by the item data, and hides the row when the data is not a UserScoreItemVo.
 */
using UnityEngine;

public class UserScoreItem : BaseItemRender {
    public UILabel labScore;
    public UILabel labRank;
    public UISprite bg;

    private bool isInit = false;

    private void init() {
        if (isInit) {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "labRank", "labScore", "bg" });
    }

    void Awake() {
        init();
    }

    public override void updateData(object data) {
        base.updateData(data);
        // Binding here keeps updateData working if it runs before Awake.
        init();
        UserScoreItemVo userScoreItemVo = data as UserScoreItemVo;

        if (userScoreItemVo == null) {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        labRank.text = userScoreItemVo.labRank;
        labScore.text = userScoreItemVo.labScore;
        bg.spriteName = userScoreItemVo.bg;
    }
}
