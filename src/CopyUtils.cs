using System.Collections.Generic;

/// <summary>
/// Working copies of int lists drawn from a pool: CreateNewList fills a pooled list with the
/// source's items, and RecoverToListInt returns it to the pool once the caller is done.
/// </summary>
public class CopyUtils
{
    private static Stack<List<int>> listIntPool = new Stack<List<int>>();

    public static List<int> CreateNewList(List<int> source)
    {
        List<int> list = listIntPool.Count > 0 ? listIntPool.Pop() : new List<int>();
        list.AddRange(source);
        return list;
    }

    public static void RecoverToListInt(List<int> list)
    {
        list.Clear();
        listIntPool.Push(list);
    }
}
