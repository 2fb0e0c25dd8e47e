/*
 * One entry in the medal page picker, showing the page name. A click sends MedalPageBindRqst to
 * bind that page index to the hero of MedalProxy's adornSkinId. It then hides the picker without
 * waiting for the reply, which MedalProxy.onMedalPageBind handles.
 */
using UnityEngine;
using protocol;

public class MedalPageSelectItem : BaseItemRender
{
    public UILabel labName;

    private bool isInit;

    private MedalPageSelectItemVo medalPageSelectItemVo;

    private void init()
    {
        if (isInit) return;
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[]{ "labName" }, string.Empty);

        //添加点击监听事件
        UIEventListener.Get(gameObject).onClick = onClickItem;
    }

    private void onClickItem(GameObject go)
    {
        new MedalPageBindRqst(Proxy.medalProxy.getAdornHeroId(), medalPageSelectItemVo.index).send();

        View.medalView.medalAdornPanel.medalPageSelectPanel.hide();
    }

    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        // init is guarded by isInit, so calling it from both Awake and updateData binds labName
        // and the click listener only once.
        init();

        medalPageSelectItemVo = data as MedalPageSelectItemVo;
        if (medalPageSelectItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);

        labName.text = medalPageSelectItemVo.labName;
    }
}
