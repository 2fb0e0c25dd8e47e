/*
 * Builds the display data for one adorn slot: sprite names by slot type, its place on the board,
 * whether it is selected, and a state worked out from the selected medal page and the player's
 * level.
 */
using System;
using UnityEngine;
using protocol;

public class MedalAdornItemVo:BaseMedalItemVo
{
    private const float width = 70;
    private const float height = 75;
    private const float distance = 232;
    public string locked;
    public string moneyLocked;
    public string labUnlockLevel;
    public string bg;
    public Vector3 itemPosition;

    public MedalAdornItemState currentState;
    public bool selected;
    public int adornID;
    public MedalAdornBaseVo medalAdornBaseVo;
    public MedalAdornItemVo(int adornID)
    {
        this.adornID = adornID;
        this.medalAdornBaseVo = BaseData.MedalAdornBaseMap[adornID];

        this.itemPosition = getAdornPosition(adornID);

        this.selected = adornID == Model.medalVo.selectedAdornID;

        this.labUnlockLevel = string.Format("{0}级\n开启", medalAdornBaseVo.Lv);

        this.bg = string.Format("adorn_bg_{0}", medalAdornBaseVo.Type);
        this.locked = string.Format("adorn_lock_{0}", medalAdornBaseVo.Type);
        this.moneyLocked = string.Format("adorn_moneylock_{0}", medalAdornBaseVo.Type);

        MedalPageVo medalPageVo = Model.medalVo.selectedPage;

        // With no selected page, every slot is treated as unlock and base init is skipped.
        if (medalPageVo == null)
        {
            currentState = MedalAdornItemState.unlock;
            return;
        }
        
        MedalBaseVo medalBaseVo = medalPageVo.getAdornMedal(adornID);
        init(medalBaseVo);

        // Open slots are adorn when a medal sits in them and unlock when empty. Closed slots are
        // unlockLevel if the page reports it, locked while the player's level is below Lv, and
        // otherwise moneyLocked.
        if (medalPageVo.hasAdorn(adornID))
        {
            if (medalBaseVo != null)
            {
                currentState = MedalAdornItemState.adorn;
            }
            else
            {
                currentState = MedalAdornItemState.unlock;//其实不用判断是不是空的，因为hasAdorn已经判断了一遍了
            }            
        }
        else
        {
            if (medalPageVo.isUnlockLevelAdornID(adornID))
            {
                currentState = MedalAdornItemState.unlockLevel;
            }
            else if(Model.userVo.commonUser.level < medalAdornBaseVo.Lv)
            {
                currentState = MedalAdornItemState.locked;
            }
            else
            {
                currentState = MedalAdornItemState.moneyLocked;
            }
        }
        return;
    }

    /// <summary>
    /// Ids come in blocks of ten, with each block shifted right by distance and laid out three per
    /// row. Example: id 14 gives n 1, n1 4, x 0, y 1, so (232, -75, 0); id 10 gives (0, -225, 0).
    /// </summary>
    public Vector3 getAdornPosition(int id)
    {
        int n = (id - 1) / 10;
        int n1 = ((id - 1) % 10) + 1;
        int x = (n1 - 1) % 3;
        int y = (n1 - 1) / 3;

        return new Vector3(x * width, -y * height, 0) + new Vector3(distance * n, 0, 0);
    }

}
