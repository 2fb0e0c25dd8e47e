/*
 * Lays out the welfare entry area. show binds the child objects once and then calls redraw, which
 * decides which of three entries are visible, resizes the background to fit them and lines the
 * panel up vertically with the index scene's welfare button. redraw can be called again on its
 * own, but only after show has run init.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;

/// <summary>
/// 福利中心入口区域
/// </summary>
public class IndexSceneWelfarePanel : MonoBehaviour
{
    private bool isInit = false;
    /**
     * 福利列表
     * */
    private UIGrid welfareGrid;
    private UISprite bg;
    private List<Transform> welfareChildren;

    /**
     * 芯片兑换
     * */
    GameObject chipMixShop;

    /**
     * 抽芯仓库
     * */
    GameObject draw;

    /**
     * 战意箱
     * */
    GameObject battleBox;
    void init()
    {
        if(isInit)
        {
            return;
        }
        isInit = true;
        this.welfareGrid = Utils.FindChildByType<UIGrid>(transform, "welfareGrid");
        this.bg = Utils.FindChildByType<UISprite>(transform, "bg");
        // Captured once in init. redraw filters this list by active state, so entries toggled
        // later are counted without reading the children again.
        this.welfareChildren = this.welfareGrid.GetChildList();
        chipMixShop = Utils.FindChildByType<GameObject>(transform, "chipMixShop");
        draw = Utils.FindChildByType<GameObject>(transform, "draw");
        battleBox = Utils.FindChildByType<GameObject>(transform, "battleBox");
    }
    public void show()
    {
        init();
        gameObject.SetActive(true);
        redraw();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void redraw()
    {
        //开服21天之后
        if(Proxy.indexSceneProxy.bActivityOrFuncCheckLvOpenAfterTime())
        {
            foreach (KeyValuePair<int, OpenLvBaseVo> kvp in BaseData.OpenLvBaseMap)
            {
                // Only Type 1 rows matter here. SubType 2, 5 and 4 gate the battle box, chip
                // exchange and draw entries by player level, and other subtypes are ignored.
                if (kvp.Value.Type == 1)
                {
                    switch (kvp.Value.SubType)
                    {
                        case 2:
                            battleBox.SetActive(Model.userVo.commonUser.level >= kvp.Value.Lv);
                            break;
                        case 5:
                            chipMixShop.SetActive(Model.userVo.commonUser.level >= kvp.Value.Lv);
                            break;
                        case 4:
                            draw.SetActive(Model.userVo.commonUser.level >= kvp.Value.Lv);
                            break;
                    }
                }
            }
        }
        else
        {
            battleBox.SetActive(true);
            chipMixShop.SetActive(true);
            draw.SetActive(true);
        }

        this.welfareGrid.Reposition();
        // Counted after the SetActive calls above so the size matches what is shown. For example,
        // 5 active entries give 2 rows, a height of 30 + 70 * 2 = 170 and a width of 30 + 80 * 3 =
        // 270; 2 entries give a height of 100 and a width of 190.
        int count = this.welfareChildren.Count(t => t.gameObject.activeInHierarchy);
        int line = Mathf.CeilToInt((float)count / 3);
        this.bg.height = 30 + 70 * line;
        this.bg.width = 30 + 80 * Math.Min(3, count);
        if (Proxy.indexSceneProxy.view != null && Proxy.indexSceneProxy.view.welfare != null)
        {
            // Converts the welfare button's world position into the parent's space, so only y
            // follows the button and x stays where it is.
            Vector3 p = this.transform.parent.InverseTransformPoint(Proxy.indexSceneProxy.view.welfare.transform.position);
            this.transform.localPosition = new Vector3(this.transform.localPosition.x, p.y, 0);
        }
    }
}
