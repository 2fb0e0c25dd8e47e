/*
 * Makes a pickup object that lives in the custom physics world as a trigger rectangle that only
 * heroes can touch. A factory takes it from a pool and calls onReuse, which loads the buff list
 * for its type and places the body at a given point; mUpdate then counts its life time each step.
 * When a hero of heroType 1 touches it, or its time runs out, recovery turns the body off and
 * hands the object back to the factory once, guarded by hasRecovery.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Prop : MonoBehaviour, IPhysicsEvent
{
	private int id;

	/// <summary>
	/// Pos is the key PropFactory uses for this prop in its dictionary, so it must not change
	/// between createProp and removeProp or the entry cannot be found again.
	/// </summary>
	private int pos;

	public int type;

	protected PhysicsBody mBody;

	private float lifeTime;

	protected List<BuffParam> takeBuffs;

	/// <summary>
	/// -1 means no time limit, and mUpdate then does nothing.
	/// </summary>
	protected float time = -1f;

	/// <summary>
	/// Set by recovery so that a second contact or timeout in the same cycle does not return the
	/// object to the pool twice; onReuse clears it for the next use.
	/// </summary>
	protected bool hasRecovery;

	public SpriteRenderer sprite;

	public int Id
	{
		get
		{
			return this.id;
		}
	}

	public int Pos
	{
		get
		{
			return this.pos;
		}
		set
		{
			this.pos = value;
		}
	}

	public int Type
	{
		get
		{
			return this.type;
		}
	}

	public PhysicsBody MBody
	{
		get
		{
			return this.mBody;
		}
	}

	public float Time
	{
		get
		{
			return this.time;
		}
		set
		{
			this.time = value;
		}
	}

	public List<BuffParam> TakeBuffs
	{
		get
		{
			return this.takeBuffs;
		}
	}

	public bool HasRecovery
	{
		get
		{
			return this.hasRecovery;
		}
		set
		{
			this.hasRecovery = value;
		}
	}

	private void Awake()
	{
		this.sprite = base.gameObject.GetComponent<SpriteRenderer>();

		// The body is created once per GameObject, and pooled reuse only moves and reactivates it.
		// Zero gravity and a trigger shape make it float and report contacts without pushing
		// anything.
		this.mBody = PhysicsWorld.Instance.createBody();
		this.mBody.MGameObject = base.gameObject;
		this.mBody.EventDispter = this;
		this.mBody.GravitySacel = 0f;
		this.mBody.IsStatic = false;
		this.mBody.Pos = new Vector2(base.transform.position.x, base.transform.position.y);
		ShapeInfo shape = new ShapeInfo();
		shape.type = ShapeType.Rect;
		shape.isTrigger = true;
		// The box size is the rendered sprite bounds as they are at Awake.
		shape.width = this.sprite.bounds.size.x;
		shape.height = this.sprite.bounds.size.y;
		shape.categoryBit = Constant.PropBit;
		// Only the hero bit is in the mask, so contacts come from bodies in the hero category.
		shape.maskBit = Constant.HeroBit;
		this.mBody.createShape(shape);
	}

	private void Start()
	{
	}

	public void mUpdate(float deltTime)
	{
		if (this.time == -1f)
		{
			return;
		}
		// lifeTime adds up the step deltas and is reset only in recovery; with time 5 and steps of
		// 0.1, recovery runs after about 50 steps.
		this.lifeTime += deltTime;
		if (this.lifeTime >= this.time)
		{
			this.recovery();
		}
	}

	public void onReuse(int pos, Vector3 position)
	{
		// The list is cleared rather than replaced, so anyone holding TakeBuffs keeps seeing the
		// same list.
		if (this.takeBuffs != null)
		{
			this.takeBuffs.Clear();
		}
		this.hasRecovery = false;
		// Each listed type adds one buff. Types 3 and 5 to 8 read effect and duration from
		// BaseData.SubBuffBaseMap[0], types 1, 2 and 4 use fixed values, and any other type leaves
		// the list empty.
		switch (this.type)
		{
		case 1:
			this.addBuff(new BuffParam(20001, -1f, -1f, 0f, null));
			break;
		case 2:
			this.addBuff(new BuffParam(10011, 1f, 5f, 0f, null));
			break;
		case 3:
			this.addBuff(new BuffParam(90000003, (float)BaseData.SubBuffBaseMap[0][90000003].Effect, (float)BaseData.SubBuffBaseMap[0][90000003].Time, 0f, null));
			break;
		case 4:
			this.addBuff(new BuffParam(10058, 50f, 15f, 0f, null)); 
			break;
		case 5:
			this.addBuff(new BuffParam(90000001, (float)BaseData.SubBuffBaseMap[0][90000001].Effect, (float)BaseData.SubBuffBaseMap[0][90000001].Time, 0f, null));
			break;
		case 6:
			this.addBuff(new BuffParam(90000002, (float)BaseData.SubBuffBaseMap[0][90000002].Effect, (float)BaseData.SubBuffBaseMap[0][90000002].Time, 0f, null));
			break;
		case 7:
			this.addBuff(new BuffParam(90000004, (float)BaseData.SubBuffBaseMap[0][90000004].Effect, (float)BaseData.SubBuffBaseMap[0][90000004].Time, 0f, null));
			break;
		case 8:
			this.addBuff(new BuffParam(90000005, (float)BaseData.SubBuffBaseMap[0][90000005].Effect, (float)BaseData.SubBuffBaseMap[0][90000005].Time, 0f, null));
			break;
		}
		this.Pos = pos;
		// Only the physics body is moved to the given point; the GameObject's transform is not set
		// here.
		this.mBody.Pos = new Vector2(position.x, position.y);
		this.mBody.Active = true;
	}

	public void addBuff(BuffParam buffParam)
	{
		if (this.takeBuffs == null)
		{
			this.takeBuffs = new List<BuffParam>();
		}
		this.takeBuffs.Add(buffParam);
	}

	private void OnExplode(Vector3 pos)
	{
		this.mBody.Active = false;
	}

	public void recovery()
	{
		// The null check lets recovery run even if no body exists yet.
		if (this.mBody != null)
		{
			this.mBody.Active = false;
		}
		this.lifeTime = 0f;
		if (!this.hasRecovery)
		{
			// removeProp sends the GameObject back to the pool and drops its Pos entry.
			SingtonMgr.propFactory.removeProp(this);
			this.hasRecovery = true;
		}
	}

	public void onContactBegin(ConcactInfo info)
	{
		PhysicsBody body;
		// The other body is whichever of the pair is not this prop's body.
		if (info.Body1.Id == this.mBody.Id)
		{
			body = info.Body2;
		}
		else
		{
			body = info.Body1;
		}
		if (body.MGameObject.CompareTag("Hero") && body.MGameObject.GetComponent<HeroBase>().heroType == 1)
		{
			// A team-2 hero never picks up a type 4 prop.
			if (body.MGameObject.GetComponent<HeroBase>().TeamId == 2 && this.type == 4)
			{
				return;
			}
			// OnExplode only turns the body off; the position passed in is not used.
			this.OnExplode((body.MGameObject.GetComponent<HeroBase>()).transform.position);
			this.recovery();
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

	private void OnDrawGizmos()
	{
		// In the editor only, this draws each physics shape in red: rectangles at the body
		// position and lines between their two end points.
		if (this.mBody != null && this.mBody.Shapes != null)
		{
			for (int i = 0; i < this.mBody.Shapes.Count; i++)
			{
				BaseShape shape = this.mBody.Shapes[i];
				if (shape.MShapeType == ShapeType.Rect)
				{
					RectShape r = shape as RectShape;
					Gizmos.color = Color.red;
					Vector3 pos = new Vector3(this.mBody.Pos.x, this.mBody.Pos.y, 1f);
					Vector3 size = new Vector3(r.MRect.width, r.MRect.height, 1f);
					Gizmos.DrawWireCube(pos, size);
				}
				else if (shape.MShapeType == ShapeType.Line)
				{
					LineShape line = shape as LineShape;
					Gizmos.color = Color.red;
					Vector2 point = line.getPoint1();
					Vector2 vector2 = line.getPoint2();
					Vector3 start = new Vector3(point.x, point.y, 0f);
					Vector3 end = new Vector3(vector2.x, vector2.y, 0f);
					Gizmos.DrawLine(start, end);
				}
			}
		}
	}
}
