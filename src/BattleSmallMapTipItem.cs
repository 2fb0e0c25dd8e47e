/*
 * Shows a tip marker on the minimap for four seconds. The light sprite appears at once, the leaf
 * sprite appears after 0.75 seconds at half its pixel-perfect size, and the whole item hides 3.25
 * seconds later.
 */
using UnityEngine;
using System.Collections;

public class BattleSmallMapTipItem : BaseItemRender
{
    public UISprite tip;
    public UISprite leaf;
    BattleSmallMapTipItemVo battleSmallMapTipItemVo;

    void Awake()
    {
        init();
    }

    void init()
    {
        Utils.setUiItemWithSameName(this, new string[] { "tip", "leaf" }, string.Empty);
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        battleSmallMapTipItemVo = data as BattleSmallMapTipItemVo;
        if (battleSmallMapTipItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        transform.localPosition = battleSmallMapTipItemVo.localPostion;
        tip.spriteName = battleSmallMapTipItemVo.tip;
        leaf.spriteName = battleSmallMapTipItemVo.leaf;
        // MakePixelPerfect sets the leaf to its native sprite size, which the next line then
        // halves.
        leaf.MakePixelPerfect();
        leaf.transform.localScale=new Vector3(0.5f,0.5f,1);
        leaf.gameObject.SetActive(false);
        StopCoroutine(delayClose());
        StartCoroutine(delayClose());
    }

    IEnumerator delayClose()
    {
        yield return new WaitForSeconds(0.75f);
        leaf.gameObject.SetActive(true);
        yield return new WaitForSeconds(3.25f);
        gameObject.SetActive(false);
    }
}
