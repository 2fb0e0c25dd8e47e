/*
 * EndofPeriodWishAddItemVo turns a distance gain into a label text and a crit sprite choice.
 * EndofPeriodWishAddItem renders it and hides itself when its TweenPosition finishes.
 */
using UnityEngine;
using System.Runtime.CompilerServices;
using protocol;

public class EndofPeriodWishAddItemVo
{
    public string labAdd;
    public string crit;
    public bool showCrit;

    /// <summary>
    /// isBig takes priority over addValue. Otherwise the gain counts as a crit only when it is
    /// strictly greater than noramlDistance, so a gain equal to it is normal. In the normal case
    /// crit stays null and the sprite is hidden.
    /// </summary>
    public EndofPeriodWishAddItemVo(int addValue,bool isBig)
    {
        if (isBig)
        {
            crit = "crit2";
            showCrit = true;
            labAdd = "愿力化作大风，河灯直接飘到尽头";
        }
        else
        {
            bool bCrit = addValue > Proxy.endofPeriodWishProxy.noramlDistance;
            if (bCrit)
            {
                crit = "crit1";
                showCrit = true;
                labAdd = string.Format("愿力增加，河灯飘出{0}米", addValue);
            }
            else
            {
                showCrit = false;
                labAdd = string.Format("愿力增加，河灯飘出{0}米", addValue);
            }
        }
    }
}

public class EndofPeriodWishAddItem : BaseItemRender {
    public UISprite crit;
    public UILabel labAdd;
    bool isInit;
    TweenPosition tweenPosition;

    /// <summary>
    /// init() is called from both Awake and updateData, so the item works even if data arrives
    /// before Awake. The guard keeps onFinish from being registered twice.
    /// </summary>
    void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        tweenPosition = GetComponent<TweenPosition>();
        Utils.setUiItemWithSameName(this, new string[] { "labAdd", "crit" });
        EventDelegate.Add(tweenPosition.onFinished, onFinish);
    }

    void onFinish()
    {
        gameObject.SetActive(false);
    }

    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        EndofPeriodWishAddItemVo endofPeriodWishAddItemVo = data as EndofPeriodWishAddItemVo;
        // Data that is not an EndofPeriodWishAddItemVo, including null, hides the item instead of
        // showing stale text.
        if (endofPeriodWishAddItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        labAdd.text = endofPeriodWishAddItemVo.labAdd;
        crit.spriteName = endofPeriodWishAddItemVo.crit;
        crit.gameObject.SetActive(endofPeriodWishAddItemVo.showCrit);
    }
}
