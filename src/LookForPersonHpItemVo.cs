/// <summary>
/// Builds an NGUI colour-tagged tip text from tipType 1 to 4. Types 2 and 3 append addValue, types
/// 1 and 4 ignore it, and any other type leaves tip null.
/// </summary>
public class LookForPersonHpItemVo
{
    public string tip;

    public LookForPersonHpItemVo(int addValue, int tipType)
    {
        switch (tipType)
        {
            case 1:
                this.tip = "[ffffff]前台小姐姐没有理你，什么情报都没有";
                break;

            case 2:
                this.tip = "[ffffff]前台小姐姐很忙，只透露了[53e5ff]模糊情报，[ffffff]情报值+" + addValue;
                break;

            case 3:
                this.tip = "[ffffff]与前台小姐姐交谈甚欢，获得[53e5ff]详细情报，[ffffff]情报值+" + addValue;
                break;

            case 4:
                this.tip = "[ffffff]前台小姐姐失言，说出[53e5ff]隐藏情报，[ffffff]掌握所有情报";
                break;
        }
    }
}
