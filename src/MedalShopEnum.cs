/*
 * Two medal panel modes with implicit values: medal is 0 and shop is 1.
 */
using UnityEngine;

public enum MedalShopEnum
{
    medal,
    shop
}
