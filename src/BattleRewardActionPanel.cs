/*
 * Shows up to two battle reward items. init attaches the item components once, and show calls it
 * too in case Awake has not run yet. show fills the first item from element 0 and the second only
 * when the list has at least two entries. Otherwise the second keeps whatever it showed before.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class BattleRewardActionPanel : MonoBehaviour
{
    public BaseRewardItem baseRewardItem;
    public BaseRewardItem baseRewardItem2;

    private bool isInit = false;


    void init()
    {
        if (isInit)
            return;
        isInit = true;

        Utils.addUIItemComponent(this, new string[] { 
		                "baseRewardItem",
		                "baseRewardItem2"
                     }, string.Empty);
    }

    void Awake()
    {
        init();
    }

    public void show(List<BattleRewardItemVo> baseRewardItemVo)
    {
        init();

        gameObject.SetActive(true);
        // Element 0 is required; an empty list makes the List indexer throw.
        baseRewardItem.updateData(baseRewardItemVo[0]);
        if (baseRewardItemVo.Count >= 2)
            baseRewardItem2.updateData(baseRewardItemVo[1]);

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
