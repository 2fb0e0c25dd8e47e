/*
 * Carries a world position and places a render item at it. The item hides itself when its data is
 * not a BattleSkillCdOverItemVo.
 */
using UnityEngine;

public class BattleSkillCdOverItemVo
{
    public Vector3 position;
    public BattleSkillCdOverItemVo(Vector3 position)
    {
        this.position = position;
    }
}

public class BattleSkillCdOverItem : BaseItemRender
{
    bool isInit = false;

    private void init()
    {
        if (isInit)
        {
            return;
        }

        isInit = true;
    }



    void Awake()
    {
        init();
    }
    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        BattleSkillCdOverItemVo vo = data as BattleSkillCdOverItemVo;

        if (vo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        // Sets the world position, not the local one, so the item lands exactly where the caller
        // captured it.
        transform.position = vo.position;
    }
}
