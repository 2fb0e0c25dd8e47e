/*
 * Wraps one CommonExclusiveAwardTab so a tab list item can bind to it.
 */
using protocol;

public class QQActivityInfoItemVo
{
    public CommonExclusiveAwardTab commonQqAwardTab;

    public QQActivityInfoItemVo(CommonExclusiveAwardTab commonQqAwardTab)
    {
        this.commonQqAwardTab = commonQqAwardTab;
    }
}
