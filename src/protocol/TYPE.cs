#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    /// <summary>
    /// Hero kinds beyond the hero table's HeroType values 1-4; BattleCal compares the ObscuredInt
    /// HeroType with them, so they are int constants.
    /// </summary>
    public static class TYPE
    {
        public const int CAVALRY = 5;
    }

}
