/*
 * Builds a static sensor zone. When an own-team hero enters, it adds a JUNLV_HP buff to that hero,
 * and any hero already moving gets setMoving(true, 0) called again. The body is built once in
 * Awake from the BoxCollider2D, and only the contact-begin callback does anything: Start, mUpdate
 * and the other callbacks are empty.
 */
using UnityEngine;

public class Jiasu : MonoBehaviour,IPhysicsEvent {

    protected PhysicsBody mBody;

    public PhysicsBody MBody
    {
        get { return mBody; }
    }

	// Use this for initialization
    void Awake()
    {
        BoxCollider2D col = this.gameObject.GetComponent<BoxCollider2D>();
        if (null != col)
        {
            mBody = PhysicsWorld.Instance.createBody();
            mBody.EventDispter = this;
            mBody.IsStatic = true;
            float xPos = this.transform.position.x;
            // With a negative x scale the sprite is mirrored, so the collider offset is
            // subtracted; x 5, offset 1 and scale -1 give 4.
            if (this.transform.localScale.x < 0)
            {
                xPos -= col.offset.x;
            }
            else
            {
                xPos += col.offset.x;
            }
            mBody.Pos = new Vector2(xPos, this.transform.position.y + col.offset.y);
            ShapeInfo shapeInfo = new ShapeInfo();
            shapeInfo.type = ShapeType.Rect;
            shapeInfo.width = col.size.x;
            shapeInfo.height = col.size.y;
            // Trigger in the SensorBit category masked with HeroBit, so only heroes are reported.
            shapeInfo.categoryBit = Constant.SensorBit;
            shapeInfo.maskBit = Constant.HeroBit;
            shapeInfo.isTrigger = true;
            mBody.Width = col.size.x;
            mBody.Height = col.size.y;
            mBody.createShape(shapeInfo);
            mBody.MGameObject = this.gameObject;
        }
    }

    // Use this for initialization
    void Start()
    {
    }

    public float getCenterX()
    {
        return this.MBody.Pos.x;
    }

    public void mUpdate(float deltTime)
    {
    }

    public void onContactBegin(ConcactInfo info)
    {
        // Inactive zones ignore contacts.
        if (!this.gameObject.active)
        {
            return;
        }
        PhysicsBody pb;
        if (info.Body1.Id == mBody.Id)
        {
            pb = info.Body2;
        }
        else
        {
            pb = info.Body1;
        }

        if(pb.MGameObject.CompareTag("Hero"))
        {
            HeroBase hc = pb.MGameObject.GetComponent<HeroBase>();
            if(hc.TeamId == (int)GameConstant.TEAM_ID.SELF)
            {
                // The buff is created with JUNLV_HP, the values 50, 6 and 0, no extra data, and hc
                // passed twice.
                hc.buffManager.addBuff(SkillFactory.createBuff(new BuffParam((int)protocol.SKILL_ID.JUNLV_HP,50,6,0,null),hc,hc,0));
            }
            // This check is not limited to own-team heroes.
            if(hc.Moving)
            {
                hc.setMoving(true, 0);
            }
        }
    }

    public void onContactPre(ConcactInfo info)
    {
    }

    public void onContactPost(ConcactInfo info)
    {
    }

    public void onContactEnd(ConcactInfo info)
    {
    }

    void OnDrawGizmos()
    {
        if (null != mBody)
        {
            for (int i = 0; i < mBody.Shapes.Count; i++)
            {
                BaseShape shap = mBody.Shapes[i];
                if (shap.MShapeType == ShapeType.Rect)
                {
                    RectShape rect = (shap as RectShape);
                    Gizmos.color = Color.red;
                    Vector3 wireCenterPos = new Vector3(mBody.Pos.x, mBody.Pos.y, 1);
                    Vector3 wireSize = new Vector3(rect.MRect.width, rect.MRect.height, 1);
                    Gizmos.DrawWireCube(wireCenterPos, wireSize);
                }
            }
        }
    }
}
