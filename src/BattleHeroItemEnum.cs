/// <summary>
/// Three hero item display states with implicit values, show 0 through otherhide 2.
/// </summary>
public enum BattleHeroItemEnum
{
    show,
    hide,
    otherhide,
}
