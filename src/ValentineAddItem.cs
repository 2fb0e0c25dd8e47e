/*
 * Pop-up gain label: ValentineAddItemVo turns an added value into display text, a crit flag and a
 * position. ValentineAddItem applies these and hides itself when its position tween finishes.
 */
using UnityEngine;

public class ValentineAddItemVo
{
    public string labAddGoodfeel;
    public bool crit;
    public Vector3 addPosition;
    public ValentineAddItemVo(int addValue)
    {
        // Any value above 1 counts as a crit. E.g. 3 gives "+3" with the crit marker and the add
        // node at x -2.6, while 1 gives "+1" at x -28.
        this.crit = addValue > 1;
        this.labAddGoodfeel = string.Format("+{0}", addValue);
        this.addPosition = this.crit ? new Vector3(-2.6f, 0) : new Vector3(-28f, 0);
    }
}

public class ValentineAddItem : BaseItemRender 
{
    public UILabel labAddGoodfeel;
    public GameObject add;
    public GameObject crit;

    bool isInit = false;
    TweenPosition tweenPosition;
    void init()
    {
        if(this.isInit)
            return;
        isInit = true;
        // The object must carry a TweenPosition; its finish callback hides the item, so each shown
        // gain disappears once the tween ends.
        tweenPosition = this.GetComponent<TweenPosition>();
        Utils.setUiItemWithSameName(this, new[]{"labAddGoodfeel"}, "add");
        Utils.setUiItemWithSameName(this, new[] { "add", "crit" }, string.Empty);
        EventDelegate.Add(tweenPosition.onFinished, onFinish);
    }

    void onFinish()
    {
        this.gameObject.SetActive(false);
    }

    void Awake()
    {
        this.init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        this.init();
        ValentineAddItemVo valentineAddItemVo = data as ValentineAddItemVo;
        // Null data or another data type hides the item.
        if (valentineAddItemVo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        this.labAddGoodfeel.text = valentineAddItemVo.labAddGoodfeel;
        this.add.transform.localPosition = valentineAddItemVo.addPosition;
        this.crit.SetActive(valentineAddItemVo.crit);
    }
}
