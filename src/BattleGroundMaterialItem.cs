/*
 * Keeps a map-material marker placed over a tower or NPC in the game world. The value object
 * reuses the small-map constructors. BattleGroundMaterialItem stores the value in updateData. Each
 * frame it projects the value's transform through the main camera to screen space, then back into
 * the UI camera's world space.
 */
using UnityEngine;

public class BattleGroundMaterialItemVo : BattleSmallMapMaterialItemVo
{
    public BattleGroundMaterialItemVo(Tower tower) : base(tower)
    {
    }

    public BattleGroundMaterialItemVo(Npc npc) : base(npc)
    {
    }

}

public class BattleGroundMaterialItem : BattleSmallMapMaterialItem
{

    private BattleGroundMaterialItemVo battleGroundMaterialItemVo;
    private void Update()
    {

        if (battleGroundMaterialItemVo == null)
        {
            return;
        }
        if (battleGroundMaterialItemVo.transForm == null)
        {
            return;
        }
        if (Camera.main == null || UICamera.currentCamera == null)
        {
            return;
        }

        Vector3 screePos = Camera.main.WorldToScreenPoint(battleGroundMaterialItemVo.transForm.position);
        Vector3 worldPos = UICamera.currentCamera.ScreenToWorldPoint(screePos);
        // z is set to 0 to keep the marker on the UI plane. The update is skipped while there is
        // no value, no transform, or no main or UI camera.
        this.transform.position = new Vector3(worldPos.x, worldPos.y, 0);
    }



    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        battleGroundMaterialItemVo = data as BattleGroundMaterialItemVo;
        if (battleGroundMaterialItemVo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
    }




}
