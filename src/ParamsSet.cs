/*
 * In Awake, parses inspector strings of the form key=value into a dictionary that can be looked up
 * by key.
 */
using UnityEngine;
using System.Collections.Generic;

public class ParamsSet:MonoBehaviour
{
    public string[] keys;

    public Dictionary<string, string> sets;

    void Awake()
    {
        sets = new Dictionary<string, string>();
        foreach (string key in keys)
        {
            // The split is at the first '=', so "a=1=2" gives key "a" and value "1=2". Strings
            // without '=' are skipped, and a repeated key makes Dictionary.Add throw.
            int index = key.IndexOf("=");
            if (index == -1)
            {
                continue;
            }

            sets.Add(key.Substring(0, index), key.Substring(index + 1));
        }
    }

    public string getValue(string key)
    {
        if (!hasValue(key))
        {
            // A missing key gives null rather than an exception.
            return null;
        }
        return sets[key];
    }

    public bool hasValue(string key)
    {
        return sets.ContainsKey(key);
    }
}
