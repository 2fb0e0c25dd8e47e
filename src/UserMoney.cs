/// <summary>
/// Tip panels that show the currency bar above them (UserMoneyProxy.showTipPanel). The value is the
/// panel depth the bar takes, as the int overload receives it.
/// </summary>
public enum UserMoney
{
    BlueMoneyPanel = 21,
}
