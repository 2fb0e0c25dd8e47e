/*
 * Two medal tip modes with implicit values: page is 0 and adorn is 1.
 */
using UnityEngine;

public enum MedalAdornTipEnum 
{
    page,
    adorn
}
