/*
 * Works out a portrait's selected flag and its locked, unlock or adorned state once, in the
 * constructor, from the user's selection, worn portrait and ownership data.
 */
using protocol;

public class UserHeadItemVo : BaseUserItemVo {
    public bool selected;

    public UserHeadItemState currentState;

    public UserHeadItemVo(long headImage) : base(string.Empty, headImage, 0, 0) {
        selected = headImage == Proxy.userProxy.selectedHead;
        // The worn portrait takes priority over the ownership checks. Otherwise ids below 1000 are
        // unlocked when the skin is bought. Icons are unlocked when CostType is 0 or less, or when
        // getItemValue for HEAD_IMAGE and that id is above 0.
        if (this.headImage == Model.userVo.commonUser.headImage) {
            currentState = UserHeadItemState.adorned;
        } else {
            if (this.headImage < 1000) {
                if (Model.userVo.isSkinBuy((int)this.headImage)) {
                    currentState = UserHeadItemState.unlock;
                } else {
                    currentState = UserHeadItemState.locked;
                }
            } else if (this.headImage < 10000) {
                IconBaseVo iconBaseVo = BaseData.IconBaseMap[(int)this.headImage];
                if (iconBaseVo.CostType <= 0) {
                    currentState = UserHeadItemState.unlock;
                } else {
                    int w = Model.userVo.getItemValue(ITEM_TYPE.HEAD_IMAGE, (int)headImage);
                    if (w > 0) {
                        currentState = UserHeadItemState.unlock;
                    } else {
                        currentState = UserHeadItemState.locked;
                    }
                }
            } else {
                currentState = UserHeadItemState.unlock;
            }
        }
    }
}
