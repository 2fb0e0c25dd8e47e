using UnityEngine;

/// <summary>
/// Stores the skill id, position and side in fields, then opens the tip view.
/// </summary>
public class BattleSkillTipProxy : UIProxy<BattleSkillTipView> {
    public int skillID;
    public bool isLeft;
    public Vector3 position;
    public void show(int skillID, Vector3 position, bool isLeft)
    {
        this.skillID = skillID;
        this.position = position;
        this.isLeft = isLeft;
        show();
    }
}
