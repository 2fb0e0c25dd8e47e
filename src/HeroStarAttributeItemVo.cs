/*
 * Pairs an attribute name with its bonus, pre-formatted as text with a leading plus sign.
 */
using UnityEngine;
using protocol;

public class HeroStarAttributeItemVo{

    public string name;
    public string attributeNum;
    public HeroStarAttributeItemVo(string name, int attributeNum)
    {
        this.name = name;
        // An attribute value of 60 is stored as "+60".
        this.attributeNum = string.Format("+{0}", attributeNum.ToString());

    }

}
