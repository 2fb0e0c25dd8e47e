/*
 * Shows a battle skill tooltip. On show it moves to the position stored in the battle skill tip
 * proxy and adds an offset chosen by that proxy's isLeft flag. It then fills the name and
 * description from the skill data looked up by the proxy's skillID, and places the arrow to match
 * the same side.
 */
using UnityEngine;

public class BattleSkillTipView : UIBaseView
{
#region 组件,widget
    public UILabel labDescribe;
    public UILabel labName;
    public GameObject bgJiantou;
#endregion

    private bool isInit = false;
    /// <summary>
    /// Guarded by isInit so the UI fields are bound only once, however often init is reached.
    /// </summary>
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "labName", "labDescribe", "bgJiantou" });
    }

    void Awake()
    {
        init();
    }

    public override void show()
    {
        base.show();
        transform.position = Proxy.battleSkillTipProxy.position;
        // The world position is set first and the local offset is added after it: isLeft moves the
        // tip 320 left and 30 down, otherwise 128 up.
        transform.localPosition += Proxy.battleSkillTipProxy.isLeft ? new Vector3(-320, -30, 0) : new Vector3(0, 128);
        redraw();
    }

    public override void hide()
    {
        base.hide();
    }

    public void redraw()
    {
        SkillBaseVo svo = BaseData.SkillBaseMap[Proxy.battleSkillTipProxy.skillID];
        labName.text = svo.Name;
        labDescribe.text = svo.Describe;
        // The arrow follows the same isLeft choice as show: at (271, 30) rotated 90 degrees about
        // z, otherwise at (0, -83) unrotated.
        bgJiantou.transform.localPosition = Proxy.battleSkillTipProxy.isLeft ? new Vector3(271, 30, 0) : new Vector3(0, -83);
        bgJiantou.transform.localEulerAngles = Proxy.battleSkillTipProxy.isLeft ? new Vector3(0, 0, 90) : Vector3.zero;
    }
}
