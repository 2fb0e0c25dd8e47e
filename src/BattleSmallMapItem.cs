/*
 * Builds minimap markers. The value objects turn a 2D collider or a transform into a position
 * scaled by Utils.scale, and the base item places itself at that local position, hiding when it
 * gets other data. Subclasses add setup through initItem, which the init guard runs once. The car
 * value object also keeps its transform and picks a label from the transform's name.
 */
using UnityEngine;

public class BattleSmallMapBaseItemVo
{
    public Vector3 position;
    public BattleSmallMapBaseItemVo(BoxCollider2D boxCollider)
    {
        // Position relative to the parent plus the collider offset, then scaled. Example: relative
        // x 3, offset 0.5 and scale 10 give 35.
        float x = boxCollider.gameObject.transform.position.x - boxCollider.gameObject.transform.parent.transform.position.x;
        float y = boxCollider.gameObject.transform.position.y - boxCollider.gameObject.transform.parent.transform.position.y;
        position = new Vector3((boxCollider.offset.x + x) * Utils.scale, (boxCollider.offset.y + y) * Utils.scale, 0);
    }

    public BattleSmallMapBaseItemVo(Transform t)
    {
        position = new Vector3(t.localPosition.x * Utils.scale, t.localPosition.y * Utils.scale, 0);
    }
}

public class BattleSmallMapBaseItem : BaseItemRender
{
    bool isInit = false;
    protected void init()
    {
        if (isInit)
        {
            return;
        }
        
        isInit = true;
        // Runs once, from Awake or the first updateData, whichever comes first.
        initItem();

    }
    
    protected virtual void initItem()
    {
        
    }
    
    void Awake()
    {
        init();
    }
    
    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        BattleSmallMapBaseItemVo mapItem = data as BattleSmallMapBaseItemVo;
        if (mapItem == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);

        transform.localPosition = mapItem.position; 
    }
}


public class BattleSmallMapCarPosItemVo: BattleSmallMapBaseItemVo
{
    public string strICU;
    public bool tip;
    public Transform t;
    public BattleSmallMapCarPosItemVo(Transform t) : base(t)
    {

        tip = false;
        this.t = t;
        // A transform named "100" is labelled "endPos". Any other name gives "minPos".
        strICU = (t.name == "100") ? "endPos" : "minPos";
    }
}
