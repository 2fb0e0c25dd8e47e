/// <summary>
/// Slots of a hero's HeroConfig.SoundResDic entry that the ice hunter's dash plays.
/// </summary>
public enum HeroSound
{
    Run = 3,
    Jump = 4
}
