/*
 * Base component that holds a team id, a physics body, a state and a floor id. getCenterX returns
 * 0 unless a subclass overrides it.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;


public class ObjectBase : MonoBehaviour {
	
	public ObscuredInt ownerTeamId = 0;              //攻击者的队伍ID
	public PhysicsBody mBody;
    public ObscuredInt curState = 0;
    public int curFloorId;
	
	public ObscuredInt OwnerTeamId {
		get { return ownerTeamId; }
	}
	
	public PhysicsBody MBody {
		get { return mBody;}
	}
	
	//获取中心
	public virtual float getCenterX () {
		return 0f;
	}
   
	
	
	
}
