/*
 * Shows a single reward item: init attaches the item component once, and show activates the panel
 * and passes the given VO to that item.
 */
using protocol;
using UnityEngine;

public class BattleRewardArmyPanel : MonoBehaviour
{
    public BaseRewardItem baseRewardItem;

    private bool isInit = false;

    void init()
    {
        if (isInit)
            return;
        isInit = true;

        Utils.addUIItemComponent(this, new string[] { 
		                "baseRewardItem"
                     }, string.Empty);
    }

    void Awake()
    {
        init();
    }

    public void show(BaseRewardItemVo baseRewardItemVo)
    {
        // show can run before the object has ever been active, when Awake has not yet called init.
        // The isInit flag makes a repeated call do nothing.
        init();

        gameObject.SetActive(true);
        baseRewardItem.updateData(baseRewardItemVo);

        redraw();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void redraw()
    {
      
    }
}
