/*
 * Row renderer for one honor score log entry. updateData hides the row for data that is not a
 * UserHonorScoreItemVo; otherwise it copies the entry's preformatted time, change, score and
 * reason strings into the labels.
 */
using UnityEngine;

public class UserHonorScoreItem : BaseItemRender {
    public UILabel labScore;
    public UILabel labResson;
    public UILabel labTime;
    public UILabel labScoreChange;

    private bool isInit = false;

    private void init() {
        if (isInit) {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "labTime", "labScoreChange", "labScore", "labResson" });
    }

    void Awake() {
        init();
    }

    public override void updateData(object data) {
        base.updateData(data);
        // init runs here too, so the labels are bound even if updateData comes before Awake.
        init();
        UserHonorScoreItemVo userHonorScoreItemVo = data as UserHonorScoreItemVo;

        if (userHonorScoreItemVo == null) {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        labTime.text = userHonorScoreItemVo.labTime;
        labScoreChange.text = userHonorScoreItemVo.labScoreChange;
        labScore.text = userHonorScoreItemVo.labScore;
        labResson.text = userHonorScoreItemVo.labResson;
    }
}
