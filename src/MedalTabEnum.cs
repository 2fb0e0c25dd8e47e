/*
 * Four medal tabs with implicit values, adorn 0 through recommend 3.
 */
using UnityEngine;

public enum MedalTabEnum 
{
    adorn,
    draw,
    shop,
    recommend,
}
