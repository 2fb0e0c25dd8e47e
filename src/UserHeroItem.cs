/*
 * Hero grid cell that shows a hero's proficiency icon, proficiency text and selection mark from a
 * UserHeroItemVo. On click it asks the hero panel to select that row's skin id.
 */
using UnityEngine;

public class UserHeroItem : BaseHeroShowItem {
    public UISprite proficiency;
    public UILabel labProficiency;
    public GameObject selected;

    private UserHeroItemVo userHeroItemVo;

    protected override void initItem() {
        base.initItem();

        Utils.setUiItemWithSameName(this, new string[] { "proficiency" }, "proficiency");
        Utils.setUiItemWithSameName(this, new string[] { "labProficiency", "selected" });

        UIEventListener.Get(gameObject).onClick = onClickItem;
    }

    private void onClickItem(GameObject go) {
        View.userView.userHeroPanel.selectSkin(userHeroItemVo.skinId);
    }

    public override void updateData(object data) {
        base.updateData(data);
        init();
        userHeroItemVo = data as UserHeroItemVo;

        if (userHeroItemVo == null) {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);

        proficiency.spriteName = userHeroItemVo.proficiency;
        labProficiency.text = userHeroItemVo.labProficiency;
        selected.SetActive(userHeroItemVo.selected);
        // The quality marker from the base item is hidden after the base update on every refresh.
        quality.gameObject.SetActive(false);
    }
}
