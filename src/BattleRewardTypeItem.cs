/*
 * Renders one row of the result type grid from a BattleRewardTypeItemVo: name, coloured value,
 * direction sprite and rank-protect marker. updateData calls init itself, so it works even if the
 * grid feeds data before Awake. Null or foreign data hides the row without clearing its old texts.
 */
using UnityEngine;

public class BattleRewardTypeItem : BaseItemRender {
    #region UI显示对象

    public UISprite state;

    public UILabel labValue;

    public UILabel labName;

    public GameObject rankProtect;

    #endregion

    #region 字段

    private bool isInit;

    #endregion

    #region 函数

    private void init() {
        //不重复初始化
        if (isInit) {
            return;
        }
        isInit = true;

        //管理UI对象引用和事件监听
        Utils.setUiItemWithSameName(this, new[] {
            "labName",
            "labValue",
            "state",
            "rankProtect"
        }, string.Empty);
    }

    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        // The base update runs first, before the row is shown or hidden.
        base.updateData(data);
        init();
        var vo = data as BattleRewardTypeItemVo;
        if (vo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        labName.text = vo.labName;
        labValue.color = vo.valueColor;
        labValue.text = vo.labValue;
        state.spriteName = vo.state;
        // The sprite name is always assigned but only visible when stateShow is set, which the Vo
        // does only for rank rows.
        state.gameObject.SetActive(vo.stateShow);
        // Only the parameterless Vo constructor sets rankProtect, so every other row hides this
        // marker.
        rankProtect.SetActive(vo.rankProtect);
    }
    #endregion
}
