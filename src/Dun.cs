/*
 * Turns a GameObject's BoxCollider2D into a static trigger body in the custom physics world; any
 * bullet that touches it is told to explode. Start registers the object in the game map's dunList.
 * When no BoxCollider2D is present, no body is created and mBody stays null, so getCenterX and the
 * contact handler need the collider.
 */
using UnityEngine;


public class Dun : MonoBehaviour, IPhysicsEvent
{
	protected PhysicsBody mBody;

    public int cType;

    public PhysicsBody MBody{
        get{ return mBody; }
    }


	void Awake ()
	{
		//获取组件
		BoxCollider2D bCollider2D = gameObject.GetComponent<BoxCollider2D>();
        
		if(null != bCollider2D)
		{
            mBody = PhysicsWorld.Instance.createBody();
            mBody.EventDispter = (IPhysicsEvent)this;
            // The body is static, with the category of a hit object masked against bullets only,
            // so it reacts to bullets and nothing else.
            mBody.IsStatic = true;
            //box的scale比较特殊，一旦scale为-1始终，box.offset.x 为0
            float posX = this.transform.position.x;
            // The offset is mirrored when the object is flipped: at x 5 with offset 0.5, the body
            // sits at 5.5 normally and at 4.5 when localScale.x is negative.
            if(transform.localScale.x < 0f){
                posX -= bCollider2D.offset.x;
            }else{
                posX += bCollider2D.offset.x;
            }
            mBody.Pos = new Vector2(posX, transform.position.y+bCollider2D.offset.y);
            ShapeInfo info = new ShapeInfo();
            info.type = ShapeType.Rect;
            info.width = bCollider2D.size.x;
            info.height = bCollider2D.size.y;
            info.categoryBit = Constant.HitObjBit;
            info.maskBit = Constant.BulletBit;
            info.isTrigger = true;
            // The size is stored on both the body and the shape.
            mBody.Width = bCollider2D.size.x;
            mBody.Height = bCollider2D.size.y;
            mBody.createShape(info);
            mBody.MGameObject = gameObject;
        }

    }

	// Use this for initialization
	void Start ()
	{
        SingtonMgr.gameManager.GameMap.dunList.Add( this);
    }
    public float getCenterX()
    {
        // Returns the body position, which already includes the collider offset.
        return MBody.Pos.x;
    }
    public void mUpdate(float deltTime)
    {
        
    }

    public void onContactBegin(ConcactInfo info) {
        // Contacts are ignored while the object is inactive in the hierarchy.
        if (!gameObject.activeInHierarchy) {
            return;
        }
        PhysicsBody body = info.Body1.Id == mBody.Id ? info.Body2 : info.Body1;
        if (body.MGameObject.CompareTag("Bullet")) {
                AttackController atk = body.MGameObject.GetComponent<AttackController>();
                // The bullet itself decides what exploding means; this object only signals the
                // hit.
                atk.OnHitExplode();
        }
    }

	public void onContactPre (ConcactInfo info)
	{
        
	}
	public void onContactPost (ConcactInfo info)
	{

	}
	public void onContactEnd (ConcactInfo info)
	{

	}

    //绘制线条,方便观察公式
    void OnDrawGizmos()
    {
        if (mBody != null)
        {
            for (int i = 0; i < mBody.Shapes.Count; i++)
            {
                BaseShape shape = mBody.Shapes[i];
                if (shape.MShapeType == ShapeType.Rect)
                {
                   RectShape rect = (RectShape)shape;
                    Gizmos.color = Color.red;
                    Vector3 pos = new Vector3(mBody.Pos.x, mBody.Pos.y, 1);
                    Vector3 size = new Vector3(rect.MRect.width, rect.MRect.height, 1);
                    Gizmos.DrawWireCube(pos, size);
                }
            }
        }
    }
}
