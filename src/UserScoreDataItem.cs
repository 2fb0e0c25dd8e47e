/*
 * Row renderer for one battle-type record. It shows the name, a slider filled to the win ratio,
 * the win-rate text and the match count, and it hides itself for data of another type.
 */
using UnityEngine;

public class UserScoreDataItem : BaseItemRender {
    public UILabel labWinrate;
    public UILabel labCount;
    public UILabel labName;
    public UISlider slider;

    private bool isInit = false;

    private void init() {
        if (isInit) {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "labName", "slider", "labWinrate", "labCount" });
    }

    void Awake() {
        init();
    }

    public override void updateData(object data) {
        base.updateData(data);
        init();
        UserScoreDataItemVo userScoreDataItemVo = data as UserScoreDataItemVo;

        if (userScoreDataItemVo == null) {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        labName.text = userScoreDataItemVo.labName;
        // percent is a ratio from 0 to 1, which matches the slider's value range.
        slider.value = userScoreDataItemVo.percent;
        labWinrate.text = userScoreDataItemVo.labWinrate;
        labCount.text = userScoreDataItemVo.labCount;
    }
}
