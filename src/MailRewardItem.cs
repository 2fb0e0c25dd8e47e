/*
 * Reward item data for mail attachments, with three ways to set the count label.
 */
using protocol;
using System;

public class MailRewardItemVo : BaseRewardItemVo
{

    public MailRewardItemVo(CommonItem commonItem, int count) : base(commonItem)
    {
        labCount = count.ToString();
    }

    /// <summary>
    /// 组队的时候用的
    /// </summary>
    public MailRewardItemVo(CommonItem commonItem, int count, HeroStarTabEnum heroStar) : base(commonItem)
    {
        if (icon.Equals("locked"))
        {
            icon = "unknow";
        }
        labCount = count.ToString();
    }

    /// <summary>
    /// 制作分解的时候用的
    /// </summary>
    public MailRewardItemVo(CommonItem commonItem, int count, int resCount) : base(commonItem)
    {
        // Shows resCount over count, using the first color code when resCount >= count and the
        // second otherwise. For example, 3 and 5 give [E73F3FFF]3[-]/5.
        labCount = string.Format("[{2}]{0}[-]/{1}", resCount, count, resCount >= count ? "00FF37FF" : "E73F3FFF");
    }
}
public class MailRewardItem : BaseRewardItem
{
    

}
