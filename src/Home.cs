/*
 * Gives a Home object a static rectangular trigger body sized from its BoxCollider2D and registers
 * itself as the body's event receiver. Contacts starting or ending with heroes of heroType 3 are
 * routed to the two hook methods, which have empty bodies here.
 */
using UnityEngine;

public class Home : MonoBehaviour, IPhysicsEvent {
	
	protected PhysicsBody mBody;
	public PhysicsBody MBody
	{
		get{return mBody;}
	}
	// Use this for initialization
	void Awake () 
	{

		BoxCollider2D collider2 = this.gameObject.GetComponent<BoxCollider2D>();
		// Without a BoxCollider2D no body is created and mBody stays null; OnDrawGizmos checks for
		// this.
		if (null != collider2) {

			mBody = PhysicsWorld.Instance.createBody ();
		
			mBody.EventDispter = this;
			mBody.IsStatic = true;

			mBody.Pos = new Vector2 (this.transform.position.x + collider2.offset.x, this.transform.position.y + collider2.offset.y);

			ShapeInfo info = new ShapeInfo ();
			info.type = ShapeType.Rect;
			info.width = collider2.size.x;
			info.height = collider2.size.y;
			// With this category and a mask of only HeroBit, the trigger senses heroes and blocks
			// nothing.
			info.categoryBit = Constant.JudianBit;
			info.maskBit = Constant.HeroBit;
			info.isTrigger = true;
			mBody.Width = collider2.size.x;
			mBody.Height = collider2.size.y;
			mBody.createShape (info);
			mBody.MGameObject = this.gameObject;
		}

	}

	void Start () {

	}
	public float getCenterX(){
		return MBody.Pos.x;
	}
	public void mUpdate (float deltTime)
	{
		
	}

	public void onCollideWithNpc(HeroBase hc){
	}
	public void onLeaveWithNpc(HeroBase hc){
	}
	public void onContactBegin (ConcactInfo info)
	{
		PhysicsBody body = (info.Body1.Id == mBody.Id) ? info.Body2 : info.Body1;
		if (body.MGameObject.tag == "Hero") {
			HeroBase npc = body.MGameObject.GetComponent<HeroBase> ();
			// The same heroType filter is applied on exit in onContactEnd.
			if (npc.heroType == 3) {
				onCollideWithNpc(npc);
			}
		}
	}
	public void onContactPre(ConcactInfo info){
	}
	public void onContactPost(ConcactInfo info){
	}
	public void onContactEnd(ConcactInfo info){
		PhysicsBody body = (info.Body1.Id == mBody.Id) ? info.Body2 : info.Body1;
		if (body.MGameObject.tag == "Hero") {
			HeroBase npc = body.MGameObject.GetComponent<HeroBase> ();
			if (npc.heroType == 3) {
				onLeaveWithNpc(npc);
			}
		}
	}

	void OnDrawGizmos ()
	{
			if (mBody == null) {
					return;
			}
			for (int i = 0; i < mBody.Shapes.Count; i++) {
					BaseShape b = mBody.Shapes [i];
					if (b.MShapeType == ShapeType.Rect) {
							RectShape r = (RectShape)b;
							Gizmos.color = Color.red;
							Vector3 v = new Vector3 (mBody.Pos.x, mBody.Pos.y, 1);
							Vector3 vv = new Vector3 (r.MRect.width, r.MRect.height, 1);
							Gizmos.DrawWireCube (v, vv);
					}
			}
	}
}
