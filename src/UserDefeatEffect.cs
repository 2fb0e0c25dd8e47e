/*
 * Renders one group of battle effects: it sets the title and background, binds the group's item
 * list to a nested grid of UserSetPerformanceItem, and resizes its own sprite to fit the items.
 */
using UnityEngine;


public class UserDefeatEffect : BaseItemRender
{
    private UserDefeatEffectVo userDefeatEffectVo;

    public UILabel title;
    public UISprite bg;
    public DataGroup userDefeatEffectGrid;

    private bool isInit;

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "title", "bg" }, "title");
        Utils.setUiItemWithSameName(this,new string[] { "userDefeatEffectGrid" }, string.Empty);
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();

        userDefeatEffectVo = data as UserDefeatEffectVo;

        if (userDefeatEffectVo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }

        this.gameObject.SetActive(true);

        this.title.text = userDefeatEffectVo.title;
        this.bg.spriteName = userDefeatEffectVo.bg;
        // The nested grid is rebound on every update, so it always reads the current vo's list.
        this.userDefeatEffectGrid.init(userDefeatEffectVo.itemList, typeof(UserSetPerformanceItem));
        this.userDefeatEffectGrid.flushData();
        // Height is 30 plus 230 for every started group of three items: 4 items give ceil(4/3) =
        // 2, so 30 + 460 = 490; an empty list gives 30.
        this.gameObject.GetComponent<UISprite>().height = 30 + Mathf.CeilToInt(userDefeatEffectVo.itemList.Count / 3f) * 230;
    }
}
