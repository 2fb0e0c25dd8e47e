/*
 * Hover popup that shows a skill's name and description from SkillBaseMap, placed relative to the
 * item that opened it.
 */
using UnityEngine;

public class MedalRecommendSkillDescPanel : MonoBehaviour
{
    public UILabel labDescribe;
    public UILabel labName;

    private bool isInit;

    private int skillID;
    private bool isLeft;

    public MedalRecommendSkillDescPanel()
    {
    }

    private void init()
    {
        if (isInit)
        {
            return;
        }
        this.isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "labName", "labDescribe" }, string.Empty);
    }

    void Awake()
    {
        this.init();
    }

    public void show(int skillID, Vector3 position)
    {
        this.init();
        this.gameObject.SetActive(true);
        this.skillID = skillID;
        // Takes the hovered item's world position, then shifts the popup by a fixed local offset
        // of 94 by 140 so it does not cover the item.
        this.transform.position = position;
        this.transform.localPosition += new Vector3(94, 140);
        this.redraw();
    }
    public void hide()
    {
        this.gameObject.SetActive(false);
    }
    public void redraw()
    {
        // redraw depends on show having set skillID first.
        SkillBaseVo skillBaseVo = BaseData.SkillBaseMap[this.skillID];
        this.labName.text = skillBaseVo.Name;
        this.labDescribe.text = skillBaseVo.Describe;
    }
}
