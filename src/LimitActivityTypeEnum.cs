/// <summary>
/// Limited activities by the param column of the event type table (FEATURE_TIME_KEY values).
/// </summary>
public enum LimitActivityTypeEnum
{
    SearchGift = 27,
    SearchGiftV2 = 58
}
