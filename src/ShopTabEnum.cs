/*
 * Eight shop tabs with implicit values, mystery 0 through prop 7.
 */
using UnityEngine;

public enum ShopTabEnum 
{
    mystery,
    discount,
    hero,
    skin,
    medal,
    piece,
    friend,
    prop
}
