/*
 * Shows a tip over the battle view at a world point, then hides itself after four seconds.
 */
using UnityEngine;
using System.Collections;

public class BattleSmallMapTipWorldItem : BaseItemRender
{
    public UISprite tip;
    public UISprite leaf;
    BattleSmallMapTipWorldItemVo battleSmallMapTipWorldItemVo;

    void Awake()
    {
        init();
    }

    void init()
    {
        Utils.setUiItemWithSameName(this, new string[] { "tip", "leaf" }, string.Empty);
    }

    /// <summary>
    /// Each frame the world point is projected through the main camera into screen space and back
    /// through the UI camera, so the marker stays over the same battle spot while the view moves.
    /// </summary>
    void Update()
    {
        var sPos = Camera.main.WorldToScreenPoint(battleSmallMapTipWorldItemVo.worldPoint);
        var wPos = UICamera.currentCamera.ScreenToWorldPoint(sPos);
        transform.position = wPos;
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        battleSmallMapTipWorldItemVo = data as BattleSmallMapTipWorldItemVo;
        if (battleSmallMapTipWorldItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        transform.position = battleSmallMapTipWorldItemVo.worldPoint;
        tip.spriteName = battleSmallMapTipWorldItemVo.tip;
        leaf.spriteName = battleSmallMapTipWorldItemVo.leaf;
        leaf.MakePixelPerfect();
        StopCoroutine(delayClose());
        StartCoroutine(delayClose());
    }

    IEnumerator delayClose()
    {
        yield return new WaitForSeconds(4f);
        gameObject.SetActive(false);
    }
}
