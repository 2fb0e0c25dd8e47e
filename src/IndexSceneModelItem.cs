/*
 * Specialises the index scene battle item for mode entries: a FIGHT entry opens the battle panel
 * instead of running the base click behaviour. updateData shows the locked lower background
 * according to showLockedDown.
 */
using UnityEngine;
using protocol;

public class IndexSceneModelItemVo : IndexSceneBaseBattlelItemVo
{
    public IndexSceneModelItemVo(BATTLE_TYPE battleType) : base(battleType)
    {

    }
}

public class IndexSceneModelItem : IndexSceneBaseBattlelItem
{
    public GameObject bgDown;
    private IndexSceneModelItemVo indexSceneModelItemVo = null;

    protected override void initItem()
    {
        base.initItem();
        // bgDown is looked up under the locked child.
        Utils.setUiItemWithSameName(this, new string[]
        {
            "bgDown"
        }, "locked");
    }

    protected override void onClickItem(GameObject go)
    {
        // Other battle types fall through to the base click handling.
        if(indexSceneModelItemVo.battleType == BATTLE_TYPE.FIGHT)
        {
            View.indexSceneView.indexSceneBattlePanel.show();
            return;
        }

        base.onClickItem(go);
    }

    public override void updateData(object data)
    {
        base.updateData(data);

        init();

        indexSceneModelItemVo = data as IndexSceneModelItemVo;

        if (indexSceneModelItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);

        bgDown.SetActive(indexSceneModelItemVo.showLockedDown);
    }


}
