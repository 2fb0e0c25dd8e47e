/// <summary>
/// Comparison modes. The explicit values, including -1, should stay fixed wherever they are stored
/// as numbers.
/// </summary>
public enum COMPARE_ENUM
{
    COMPARE_TRUE = -1,           /** --永远不等于-- */
    COMPARE_EQUAL = 0,           /** --等于-- */
    COMPARE_EQUAL_OR_BIG = 1,    /** --等于或者大于-- */
    COMPARE_BIG = 2,             /** --大于-- */
    COMPARE_EQUAL_OR_LESS = 3,   /** --等于或者小于-- */
    COMPARE_LESS = 4,            /** --小于-- */
}
