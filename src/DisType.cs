/*
 * Two disconnect kinds with explicit values: Exception is 0 and Disconnect is 1.
 */
using UnityEngine;

public enum DisType
{
    Exception = 0,
    Disconnect = 1
}
