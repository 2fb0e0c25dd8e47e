/// <summary>
/// Two QQ membership kinds with implicit values: QQBlueVip is 0 and QQGameCenter is 1.
/// </summary>
public enum QQBlue 
{
    QQBlueVip,
    QQGameCenter
}
