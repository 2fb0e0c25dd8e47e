using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Describes one crossing between two floors. x..x2 is the stretch of the current floor where the
/// crossing is started, and tx..tx2 is the landing stretch on the other floor. dir is the facing
/// needed (1 right, -1 left), and up &gt; 0 marks a jump upward. down, link and dj mark a walk-off
/// drop, floors that touch, and a down-jump through the floor.
/// </summary>
public partial class JumpInfo
{
    public float y;
    public float y2;

    public float ty;
    public float ty2;
}

public partial class TargetFloorInfo
{
    public int floorId;
    public bool isLeft;
}

#if REPEATED_COPY // a second copy of AiIntent; the one in AiIntent.cs is built
/// <summary>
/// The sub-goal the peace logic is pursuing. thinkUpdate sets it; actionUpdate advances it at a
/// faster rate.
/// </summary>
public enum AiIntent
{
	Default,
	UpFloor,
    DownFloor,
    UpJump,
    OnJump,
	DownJump
}
#endif

public class MonsterAi : MonoBehaviour
{
    /// <summary>
    /// Tolerance used for every float comparison here. "a - b &gt; -roundAcc" reads as a &gt;= b,
    /// and "a - b &gt; roundAcc" reads as a &gt; b.
    /// </summary>
    private const float roundAcc = 1e-05f;

    public Monster owner;

    public HeroBase targetMonster;
    public JumpInfo targetRange;
    public AiState aiState;
    public AiIntent aiIntent;
    public int leavefloorId;

    public float aiThinkTime = 0.5f;
    public float thinkDeltTime;
    public float aiActionTime = 0.1f;
    public float actionDeltTime;
    public TargetFloorInfo targetFloor;
    public int targetFloorStep = 1;

    public void init ()
    {
        aiState = AiState.Peace;
    }

    /// <summary>
    /// Re-entering the same state is a no-op, so the intent and attacking flag survive repeated
    /// calls. A real change always resets the intent and stops any attack in progress.
    /// </summary>
    public void changeAiState (AiState state)
    {
        if (aiState == state)
            return;

        aiState = state;
        aiIntent = AiIntent.Default;
		owner.setAttacking (false);
    }

    public void onHeroDead()
    {
        targetMonster = null;
        changeAiState(AiState.Peace);
        aiIntent = AiIntent.Default;
    }

    /// <summary>
    /// There are two independent clocks. Planning runs every aiThinkTime (0.5s by default), and
    /// step execution runs every aiActionTime (0.1s). Each accumulator resets to zero rather than
    /// carrying over, so leftover time is dropped; with frames of 0.3s, thinking fires every 0.6s.
    /// </summary>
    public void aiUpdate(float deltTime)
    {
        thinkDeltTime += deltTime;
        if (thinkDeltTime >= aiThinkTime)
        {
            thinkUpdate();
            thinkDeltTime = 0;
        }

        actionDeltTime += deltTime;
        if (actionDeltTime >= aiActionTime)
        {
            actionUpdate();
            actionDeltTime = 0;
        }
    }

    public void actionUpdate()
    {
        switch (aiState)
        {
            case AiState.Peace:
                {
                    peaceActionUpdate();
                }
                break;
            case AiState.Attack:
                {
                    attackActionUpdate();
                }
                break;
            case AiState.Bianshen:
                {
                    break;
                }
            default:
                break;
        }
    }

    public void thinkUpdate()
    {
        switch (aiState)
        {
            case AiState.Peace:
                {
                    peaceUpdate();
                }
                break;
            case AiState.Attack:
                {
                    attackUpdate();
                }
                break;
            case AiState.Bianshen:
                {
                    break;
                }
            default:
                break;
        }
    }

    /// <summary>
    /// Peace-state planning. It locks a hero and routes toward it across floors. With no hero,
    /// protect battles walk toward door 1; otherwise the monster walks toward owner.ownerKuang.
    /// </summary>
    public void peaceUpdate()
    {
        HeroBase hb = owner.lockMonster();
        if (null != hb)
        {
            setTargetMonster(hb);
			   
            float targetY = hb.getRPositionY() - owner.getRPositionY();

			// Floor id 0 is mapped to -1, so two bodies that are both off any floor (in the air)
			// are never treated as sharing a floor.
			int curFloorId = owner.curFloorId != 0 ? owner.curFloorId : -1;
			int tFloorId = hb.curFloorId != 0 ? hb.curFloorId : -1;
            if(curFloorId == tFloorId)
            {
                decideMoveDir(hb);
                // A non-zero curFrontFloorId means a floor block is directly ahead. The monster
                // hops it to keep chasing, then clears the flag so the same block does not trigger
                // a second jump.
                if (owner.curFrontFloorId != 0)
                {
                    owner.setMoving(true, owner.FaceDir);
                    owner.Jump();
                    owner.setFrontFloorId(0);
                    aiIntent = AiIntent.Default;
                }
            }
            else
            {
                MapInfo nextFloor = null;
                if (owner.curFloorId != 0)
                {
                    // maps[t] lists the neighbouring floors that lead toward floor t. When t is
                    // not reachable from here, nextFloor stays null and no route is taken.
                    MapInfo curFloorInfo = GameObject.Find("foreGround").GetComponent<Map>().MapInfos[owner.curFloorId];

                    if (null != curFloorInfo.maps && curFloorInfo.maps.ContainsKey(tFloorId))
                    {
                        int nextFloorId = getNextFloorId(tFloorId);
                        if (nextFloorId != 0)
                        {
                            nextFloor = GameObject.Find("foreGround").GetComponent<Map>().MapInfos[nextFloorId];
                            // targetY becomes the height difference between the tops of the two
                            // floors, measured from body centre plus half height. Example: next
                            // centre 3 with height 1 against current centre 1 with height 1 gives
                            // 3.5 - 1.5 = 2, so the next floor is above.
                            targetY = nextFloor.body.Pos.y + nextFloor.body.Height / 2 - curFloorInfo.body.Pos.y - curFloorInfo.body.Height / 2;
                        }
                    }
                }
				//上楼处理
                if (nextFloor != null && (targetY > -roundAcc || aiIntent == AiIntent.UpFloor))
                {
                    JumpInfo info = searchNextRange(nextFloor);
                    if (info != null)
                    {
                        setTargetRange(info);
                        if (info.up > 0)
                        {
                            aiIntent = AiIntent.UpFloor;
                        }
                        else if(info.dj)
                        {
                            aiIntent = AiIntent.DownJump;
                        }
                        else
                        {
                            aiIntent = AiIntent.UpFloor;
                        }

                        // While moving into a blocking block, the monster jumps once its leading
                        // edge has passed the start of the chosen range. The check uses the left
                        // edge against x when moving right, and the right edge against x2 when
                        // moving left.
                        if (owner.curFrontFloorId != 0 && owner.Moving)
                        {
                            if (owner.MovingDir == 1 && info.x - owner.getLeftX() > -roundAcc ||
                                owner.MovingDir == -1 && owner.getRightX() - info.x2 > -roundAcc)
                            {
                                owner.setMoving(true, owner.FaceDir);
                                owner.Jump();
                                // A completed UpFloor hop clears the intent. DownJump is kept so
                                // actionUpdate can still trigger the down-jump.
                                if (aiIntent == AiIntent.UpFloor)
                                {
                                    aiIntent = AiIntent.Default;
                                }
                            }
                        }
                        decideMoveDir(info);
                    }
                    else
                    {
                        if (owner.curFrontFloorId != 0)
                        {
                            owner.setMoving(true, owner.FaceDir);
                            owner.Jump();
                            owner.setFrontFloorId(0);
                            aiIntent = AiIntent.Default;
                        }
                        else
                        {
                            decideMoveDir(hb);
                        }
                    }

                }
                else if (null != nextFloor)
                {
                    bool needJump = true;
					int movingDir = 0;
                    JumpInfo info = isTargetInNearFloor (nextFloor, ref needJump, ref movingDir);
					if (null != info)
					{
						setTargetRange (info);
                        if (info.dj)
                        {
                            aiIntent = AiIntent.DownJump;
                        }
                        else if (needJump && !info.down)
                        {
                            aiIntent = AiIntent.UpFloor;
                        }

                        
						if (owner.curFrontFloorId != 0 && owner.Moving)
						{
							if (owner.FaceDir == 1 && info.x - owner.getLeftX () > -roundAcc ||
							    owner.FaceDir == -1 && owner.getRightX () - info.x2 > -roundAcc)
							{
								owner.setMoving (true, owner.FaceDir);
                                Debug.Log(owner.FaceDir + "     " + owner.curFrontFloorId);
								owner.Jump ();
							}
						}


						// movingDir 2 means go right and 1 means go left, as set by
						// isTargetInNearFloor. 0 means no side was forced, so direction is taken
						// from the range itself.
						if (movingDir == 2)
                        {
                            owner.movingRight();
                        }
                        else if (movingDir == 1)
                        {
                            owner.movingLeft();
                        }
                        else 
                        {
                            decideMoveDir(info);
                        }
                    }
                    else
                    {
                        if (owner.curFloorId > 0)
                        {
                            // The walk-off direction is chosen only once per DownFloor intent.
                            // Without this guard, replanning could flip the direction every think
                            // tick.
                            if (aiIntent != AiIntent.DownFloor)
                            {
                                decideMoveDirForJumpDown(nextFloor);
                                aiIntent = AiIntent.DownFloor;
                            }
                        }
                    }
                }

            }
        }
        else if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.PROTECT)
        {
            if (null != SingtonMgr.gameManager.GameMap.doorObjs && SingtonMgr.gameManager.GameMap.doorObjs.ContainsKey(1))
            {
                if (SingtonMgr.gameManager.GameMap.doorObjs[1].MGameObject.transform.position.x <= owner.getRPositionX())
                {
                    owner.movingLeft();
                }
                else
                {
                    owner.movingRight();
                }
            }
        }
		else if(owner.ownerKuang && owner.curFloorId>0)
		{
			searchUpdate(owner.ownerKuang.cId,owner.ownerKuang.transform.position.x);
        }
    }
			
	/// <summary>
	/// Routes toward floor sid and x position posX, following the same floor-routing rules as
	/// peaceUpdate. On the same floor, the monster stops within a dead zone of ±1 around posX; this
	/// keeps it from jittering back and forth.
	/// </summary>
	public void searchUpdate(int sid,float posX)
	{
		int curFloorId = owner.curFloorId != 0 ? owner.curFloorId : -1;
		int tFloorId = sid ;
		var targetY = 0f;
		if(curFloorId == tFloorId)
		{
			if (owner.MBody.Pos.x <= posX - 1) {
				owner.movingRight ();
			} else if(owner.MBody.Pos.x > posX + 1) {
				owner.movingLeft ();
			}else{
                owner.setMoving (false, 0);
			}

			return;
		}
		else
		{
			MapInfo nextFloor = null;
			if (sid != 0)
			{
                MapInfo curFloorInfo = GameObject.Find("foreGround").GetComponent<Map>().MapInfos[owner.curFloorId];

                if (null != curFloorInfo.maps && curFloorInfo.maps.ContainsKey(tFloorId))
				{
					int nextFloorId = getNextFloorId(tFloorId);
					if (nextFloorId != 0)
					{
                        nextFloor = GameObject.Find("foreGround").GetComponent<Map>().MapInfos[nextFloorId];
						targetY = nextFloor.body.Pos.y + nextFloor.body.Height / 2 - curFloorInfo.body.Pos.y - curFloorInfo.body.Height / 2;
					}
				}
			}

			if (nextFloor != null && (targetY > -roundAcc || aiIntent == AiIntent.UpFloor))
			{
				JumpInfo info = searchNextRange(nextFloor);
				if (info != null)
				{
					setTargetRange(info);
					if (info.up > 0)
					{
						aiIntent = AiIntent.UpFloor;
					}
					else if(info.dj)
					{
						aiIntent = AiIntent.DownJump;
					}
					else
					{
						aiIntent = AiIntent.UpFloor;
					}

					if (owner.curFrontFloorId != 0 && owner.Moving)
					{
						if (owner.MovingDir == 1 && info.x - owner.getLeftX() > -roundAcc ||
						    owner.MovingDir == -1 && owner.getRightX() - info.x2 > -roundAcc)
						{
							owner.setMoving(true, owner.FaceDir);
							owner.Jump();
							if (aiIntent == AiIntent.UpFloor)
							{
								aiIntent = AiIntent.Default;
							}
						}
					}
					decideMoveDir(info);
				}

			}
			else if (null != nextFloor)
			{
				bool needJump = true;
				int movingDir = 0;
				JumpInfo info = isTargetInNearFloor (nextFloor, ref needJump, ref movingDir);
				if (null != info)
				{
					setTargetRange (info);
					if (info.dj)
					{
						aiIntent = AiIntent.DownJump;
					}
					else if (needJump && !info.down)
					{
						aiIntent = AiIntent.UpFloor;
					}


					if (owner.curFrontFloorId != 0 && owner.Moving)
					{
						if (owner.FaceDir == 1 && info.x - owner.getLeftX () > -roundAcc ||
						    owner.FaceDir == -1 && owner.getRightX () - info.x2 > -roundAcc)
						{
							owner.setMoving(true, owner.FaceDir);
							owner.Jump();
						}
					}


					if (movingDir == 2)
					{
						owner.movingRight();
					}
					else if (movingDir == 1)
					{
						owner.movingLeft();
					}
					else
					{
						decideMoveDir(info);
					}
				}
				else
				{
					if (owner.curFloorId > 0)
					{
						if (aiIntent != AiIntent.DownFloor)
						{
							decideMoveDirForJumpDown(nextFloor);
							aiIntent = AiIntent.DownFloor;
						}
					}
				}
			}

		}
	}

    /// <summary>
    /// The target is dropped when it is hidden or dead. Spacing is still updated on this tick, and
    /// with no target keepSafeDisWithTarget does nothing.
    /// </summary>
    public void attackUpdate()
    {
        if (null != targetMonster)
        {
            if (targetMonster.Hide || !targetMonster.Alive)
            {
                setTargetMonster(null);
            }
        }

        if (null == targetMonster)
        {
            changeAiState(AiState.Peace);
        }

        keepSafeDisWithTarget();
    }

    public void commonUpdate()
    {
    }

    /// <summary>
    /// Advances the current intent. The sequence runs UpFloor, then UpJump, then OnJump, then
    /// Default, with DownJump and DownFloor as separate paths.
    /// </summary>
    public void peaceActionUpdate()
    {
        switch (aiIntent)
		{
		case AiIntent.UpFloor:
			{
				if (targetRange != null)
				{
					float curX = 0;
					if (targetRange.dir == -1)
					{
						curX = owner.getLeftX();
					}
					else
					{
						curX = owner.getRightX();
					}
					// The leading edge (left when dir is -1, right otherwise) must lie within [x,
					// x2] inclusive before turning to face dir and committing to the jump.
					if (curX - targetRange.x > -roundAcc && targetRange.x2 - curX > -roundAcc)
					{
                        if (owner.FaceDir != targetRange.dir)
                        {
                            if (targetRange.dir == 1)
                            {
                                owner.turnRight();
                            }
                            else
                            {
                                owner.turnLeft();
                            }
                        }
						aiIntent = AiIntent.UpJump;
					}
				}
			}
			break;
		case AiIntent.DownFloor:
			{
                // The drop is finished once the current floor is lower than the floor recorded by
                // recodeLeavefloorObj. The AI then stops and replans.
                if (owner.curFloorId != 0 && isLeaveOldfloorObjWithDown(owner.curFloorId))
				{
					aiIntent = AiIntent.Default;
                    owner.setMoving(false, owner.FaceDir);
                    changeAiState(AiState.Peace);
				}
                else if(owner.curFrontFloorId != 0 && owner.curFloorId != 0)
                {
                    var curFloor = GameObject.Find("foreGround").GetComponent<Map>().MapInfos[owner.curFloorId];
                    // When blocked by a floor that is a neighbour of this one, the monster hops
                    // onto it. Any other obstacle makes it turn around.
                    if (null != curFloor.nearInfos && curFloor.nearInfos.ContainsKey(owner.curFrontFloorId))
                    {
                        owner.Jump();
                    }
                    else
                    {
                        turnDir();
                    }
                }
			}
			break;
        case AiIntent.UpJump:
            {
                // The jump is skipped for touching floors and walk-off drops, since those are
                // crossed by walking. Horizontal movement stops only for upward jumps, so the
                // monster rises straight up.
                if (!targetRange.link && !targetRange.down)
                {
                    owner.Jump();
                    aiIntent = AiIntent.OnJump;
                    if(targetRange.up > 0)
                    {

                        owner.setMoving(false, 0);
                    }
                }
            }
            break;
        case AiIntent.OnJump:
            {
                float curX = owner.getCenterX();

                // The landing is accepted only when the centre lies strictly inside (tx, tx2). The
                // range is then consumed so it is not reused.
                if(targetRange != null 
                    && curX - targetRange.tx > roundAcc && targetRange.tx2 - curX > roundAcc)
                {
                    owner.setMoving(false, owner.FaceDir);
                    aiIntent = AiIntent.Default;
                    targetRange = null;
                }
            }
            break;
        case AiIntent.DownJump:
            {
                if (targetRange != null)
                {
                    float curX = owner.getCenterX();
                    if (curX - targetRange.x > -roundAcc && targetRange.x2 - curX > -roundAcc)
                    {
                        owner.setMoving(false, owner.FaceDir);
                        owner.downJump();
                        aiIntent = AiIntent.Default;
                    }
                }
            }
            break;
        default:
			break;
		}
        

        // The attack check runs only while still in Peace, after the intent step. A missing or
        // dead target resets to Peace; because the state is already Peace, this does not clear the
        // intent.
        if(aiState == AiState.Peace)
        {
            if (null != targetMonster && targetMonster.Alive)
            {
                bool isLose = isTargetMonsterLose();
                if (!isLose)
                {
                    if (attackTest())
                        changeAiState(AiState.Attack);
                }
            }
            else
            {
                targetMonster = null;
                changeAiState(AiState.Peace);
            }
        }
    }

    /// <summary>
    /// Reads targetMonster.Alive without a null check, so this expects attackUpdate to have left a
    /// target in place. Out of shooting range or failing attackTest returns to Peace. A target
    /// behind the monster flips it to face the other way instead of attacking.
    /// </summary>
    public void attackActionUpdate()
    {
        if (targetMonster.Alive)
        {
            float dis = 0;
            if (isTargetMonsterLose(ref dis))
            {
                changeAiState(AiState.Peace);
                return;
            }

            float disFront = 0;
            if(isTargetMonsterInFront(ref disFront))
            {
                if (!owner.Attacking)
                {
                    owner.setAttacking(true);
                }

                owner.setMoving(false, 0);
            }
            else
            {
                owner.setDirection(-owner.FaceDir);
            }

            if (!attackTest())
            {
                Debug.Log("changeAiState (AiState.Peace)   " + 22222);
                changeAiState(AiState.Peace);
            }
                
        }
        else
        {
            setTargetMonster(null);
            owner.setMoving(false, owner.FaceDir);
            changeAiState(AiState.Peace);
        }
    }

    public void setTargetMonster(HeroBase hc)
    {
        targetMonster = hc;
    }

	public void setTargetRange(JumpInfo range)
	{
		targetRange = range;
	}

    /// <summary>
    /// The x values are scaled by 100 and floored, giving 0.01 resolution. A difference of exactly
    /// 0 moves left. Example: 1.234 versus 1.239 both floor to 123, so the result is left.
    /// </summary>
    public void decideMoveDir(Transform target)
    {
        if(null == target)
        {
            return;
        }

        int nTargetX = Mathf.FloorToInt(target.position.x * 100);
        int nSelfX = Mathf.FloorToInt(owner.getRPositionX() * 100);

        int dis = nTargetX - nSelfX;

        if(dis > 0)
        {
            owner.movingRight();
        }
        else
        {
            owner.movingLeft();
        }
    }

    public void decideMoveDir(HeroBase hc)
    {
        if (null == hc)
        {
            return;
        }

        int nTargetX = Mathf.FloorToInt(hc.getRPositionX() * 100);
        int nSelfX = Mathf.FloorToInt(owner.getRPositionX() * 100);

        int dis = nTargetX - nSelfX;

        if (dis > 0)
        {
            owner.movingRight();
        }
        else
        {
            owner.movingLeft();
        }
    }

	/// <summary>
	/// Moves toward the reference point of a crossing range. The checked edge depends on the
	/// crossing type. A down-jump uses the centre. Link or down crossings use the trailing edge, so
	/// the body is fully over the gap. Otherwise the leading edge is used.
	/// </summary>
	public void decideMoveDir(JumpInfo info)
	{
		if (info == null) {
			return;
		}

		float x1 = info.x;
		float x2 = info.x2;
		float curX1 = owner.getLeftX ();
		float curX2 = owner.getRightX ();
		float curX = 0;
		if (info.dir == -1) {
			if (info.dj) {
				curX = owner.getCenterX ();
			} else {
                 if(info.link || info.down)
                {
                    curX = curX2;
                }
                else
                {
                    curX = curX1;
                }
			}
		} else {
			if (info.dj) {
				curX = owner.getCenterX ();
			} else {
                if (info.link || info.down)
                {
                    curX = curX1;
                }
                else
                {
                    curX = curX2;
                }
			}
		}

		// If the reference point is already strictly inside the range and the monster is moving,
		// it keeps its heading, so it does not stop short of the crossing.
		if (info.dir == 1 && x2 - curX1 > roundAcc || info.dir == -1 && curX2 - x1 > roundAcc) {
			if (curX - x1 > roundAcc && x2 - curX > roundAcc && owner.Moving)
			{
				owner.setMoving (true, owner.FaceDir);
				return;
			}
		}
		float dis = 0;
		// For dir 1 the target is the right end x2, and for dir -1 it is the left end x1. Any
		// other dir aims at the midpoint; example: range 2..4 with curX 5 gives dis = -2, so the
		// monster moves left.
		if (info.dir == 1) {
			dis = x2 - curX;
		} else if (info.dir == -1) {
			dis = x1 - curX;
		}
		else 
		{
			dis = (x1 + x2) / 2 - curX;
		}
		if (dis > roundAcc)
		{
			owner.movingRight();
		}
		else
		{
			owner.movingLeft();
		}
	}

    /// <summary>
    /// Chooses the side to walk off by comparing two path lengths. Each is the walk to that edge of
    /// the current floor plus the horizontal distance from that edge to the next floor's centre;
    /// the monster heads for the side with the shorter path. Example: floor 0..10, curX 3, next
    /// centre 12 gives left = 3 + 12 = 15 and right = 7 + 2 = 9, so it moves right.
    /// </summary>
    public void decideMoveDirForJumpDown(MapInfo nextFloor)
    {
        MapInfo curFloorInfo = GameObject.Find("foreGround").GetComponent<Map>().MapInfos[owner.curFloorId];
        if (null != curFloorInfo)
        {
            float curX = owner.getRPositionX();

            float nfCenterX = nextFloor.getPointCenterX();

            float left = curX - curFloorInfo.getPointLeftX() + Mathf.Abs(nfCenterX - curFloorInfo.getPointLeftX());
            float right = curFloorInfo.getPointRightX() - curX + Mathf.Abs(curFloorInfo.getPointRightX() - nfCenterX);

            if(left - right > roundAcc)
            {
                owner.movingRight();
            }
            else
            {
                owner.movingLeft();
            }
        }
        else
        {
            decideMoveDir(targetMonster);
        }
    }

    /// <summary>
    /// Returns the neighbour to step to toward floor tId, or 0 if there is none. A single option is
    /// used directly. Otherwise the crossing nearest the monster wins, measured at x when facing
    /// right and x2 when facing left. Any link crossing wins immediately.
    /// </summary>
    public int getNextFloorId(int tId)
    {
        MapInfo curFloorInfo = GameObject.Find("foreGround").GetComponent<Map>().MapInfos[owner.curFloorId];

        if (null != curFloorInfo.maps && curFloorInfo.maps.ContainsKey(tId))
        {
            if(curFloorInfo.maps[tId].Count == 1)
            {
                return curFloorInfo.maps[tId][0];
            }
            else
            {

                // 10000 is a starting minimum. Distances are compared after scaling by 100, so a
                // crossing more than 100 units away is never picked.
                float minDis = 10000;
                float curX = owner.getRPositionX();
                float fPosX = 0;

                int nextFloorId = 0;
                for(int i=0; i< curFloorInfo.maps[tId].Count; ++i)
                {
                    for(int j=0; j< curFloorInfo.nearInfos[curFloorInfo.maps[tId][i]].Count; ++j)
                    {
                        if(owner.FaceDir == 1)
                        {
                            fPosX = curFloorInfo.nearInfos[curFloorInfo.maps[tId][i]][j].x;
                        }
                        else
                        {
                            fPosX = curFloorInfo.nearInfos[curFloorInfo.maps[tId][i]][j].x2;
                        }

                        float calDis = Mathf.Abs(curX * 100 - fPosX * 100);
                        if(curFloorInfo.nearInfos[curFloorInfo.maps[tId][i]][j].link)
                        {
                            nextFloorId = curFloorInfo.maps[tId][i];
                            minDis = calDis;
                            return nextFloorId;
                        }
                            
                        if(minDis - calDis > roundAcc)
                        {
                            nextFloorId = curFloorInfo.maps[tId][i];
                            minDis = calDis;
                        }
                    }
                }

                return nextFloorId;
            }

        }

        return 0;
    }

    public JumpInfo searchNextRange(MapInfo nextFloor)
    {
        int tFloorId = 0;
        float tx = 0;

        if (null == targetMonster)
        {
            return null;
        }

        tFloorId = targetMonster.curFloorId;
        tx = targetMonster.getRPositionX();

        MapInfo tFloor = GameObject.Find("foreGround").GetComponent<Map>().MapInfos[tFloorId];
        MapInfo curFloor = GameObject.Find("foreGround").GetComponent<Map>().MapInfos[owner.curFloorId];

        JumpInfo ret = null;
        float curX = owner.getRPositionX();
        // Floors joined by one or two crossings are resolved by position. More routes fall through
        // to the nearest crossing across every next floor toward the target.
        if (null != curFloor.maps[nextFloor.id] && curFloor.maps[nextFloor.id].Count <= 1)
        {
            List<JumpInfo> info = curFloor.nearInfos[curFloor.maps[nextFloor.id][0]];
            if (info.Count <= 1)
            {
                ret = info[0];
            }
            else if (curX - info[0].x > roundAcc && info[1].x2 - curX > roundAcc
                || info[0].x - curX > roundAcc && curX - info[1].x2 > roundAcc)
            {
                if (nextFloor.id == tFloor.id)
                {
                    if (curX - info[0].x > -roundAcc && info[0].x2 - curX > -roundAcc)
                    {
                        ret = info[0];
                    }
                    else if (curX - info[1].x > roundAcc && info[1].x2 - curX > -roundAcc)
                    {
                        ret = info[1];
                    }
                    else
                    {
                        // This compares (curX + tx)/2 with the target floor's midpoint, doubled to
                        // avoid dividing. When the pair's average lies right of the midpoint, the
                        // right-hand crossing info[1] is chosen.
                        if (curX + tx - tFloor.getPointLeftX() * 2 - (tFloor.getPointRightX() * 2 - curX - tx) > roundAcc)
                        {
                            ret = info[1];
                        }
                        else
                        {
                            ret = info[0];
                        }
                    }


                }
                else
                {
                    JumpInfo curInfo = nextFloor.nearInfos[nextFloor.maps[tFloor.id][0]][0];
                    if (curInfo.x - info[0].x > roundAcc && info[1].x - curInfo.x2 > roundAcc
                               || curInfo.x - info[1].x > roundAcc && info[0].x - curInfo.x2 > roundAcc)
                    {
                        // Each crossing is measured from its x offset by 0.32, scaled by 100 and
                        // floored before taking the absolute value. The nearer crossing wins, and
                        // a tie goes to info[1].
                        int dis1 = Mathf.FloorToInt((info[0].x + 0.32f - curX) * 100);
                        if (dis1 < 0)
                        {
                            dis1 = -dis1;
                        }

                        int dis2 = Mathf.FloorToInt((info[1].x + 0.32f - curX) * 100);
                        if (dis2 < 0)
                        {
                            dis2 = -dis2;
                        }

                        if (dis1 < dis2)
                        {
                            ret = info[0];
                        }
                        else
                        {
                            ret = info[1];
                        }
                    }
                    else if (curX - curInfo.x > -roundAcc)
                    {
                        if(info[1].x - info[0].x > roundAcc)
                        {
                            ret = info[0];
                        }
                        else
                        {
                            ret = info[1];
                        }
                    }
                    else
                    {
                        if (info[0].x - info[1].x > roundAcc)
                        {
                            ret = info[0];
                        }
                        else
                        {
                            ret = info[1];
                        }
                    }
                }
            }
            else if (curX - info[0].x > roundAcc)
            {
                ret = info[1];
            }
            else
            {
                ret = info[0];
            }

        }
        else
        {
            float minDis = 10000;
            if (null != curFloor.maps && curFloor.maps.ContainsKey(tFloor.id))
            {
                for (int i = 0; i < curFloor.maps[tFloor.id].Count; ++i)
                {
                    int nNextFloorId = curFloor.maps[tFloor.id][i];
                    List<JumpInfo> infos = curFloor.nearInfos[nNextFloorId];
                    for (int j = 0; j < infos.Count; ++j)
                    {
                        float calDis = curX - infos[j].x;
                        if (calDis < 0)
                        {
                            calDis = -calDis;
                        }

                        if (minDis - calDis > roundAcc)
                        {
                            ret = infos[j];
                            minDis = calDis;
                        }
                    }
                }
            }
        }

        return ret;
    }

	/// <summary>
	/// Picks the crossing toward a lower next floor. needJump is cleared when the floors overlap or
	/// come within 0.32 horizontally, which lets the monster walk off. movingDir is written only
	/// for multi-crossing floors and is otherwise left at the caller's value.
	/// </summary>
	public JumpInfo isTargetInNearFloor(MapInfo nextFloor, ref bool needJump, ref int movingDir)
    {
        if (null == nextFloor)
        {
            return null;
        }

        float nfCenterX = nextFloor.getPointCenterX();
        float tx = 0;
        if (null != targetMonster)
        {
            tx = targetMonster.getCenterX();
        }
        MapInfo curFloor = GameObject.Find("foreGround").GetComponent<Map>().MapInfos[owner.curFloorId];
        List<JumpInfo> list = curFloor.nearInfos[nextFloor.id];
        JumpInfo curInfo = null;
        if (null != list)
        {
            if (list.Count <= 1)
            {
                curInfo = list[0];
                if (curFloor.getPointRightX() - nextFloor.getPointLeftX() - 0.32f > -roundAcc
                    && nextFloor.getPointRightX() + 0.32f - curFloor.getPointLeftX() > -roundAcc)
                {
					needJump = false;
                }
            }
            else if (nfCenterX >= curFloor.getPointRightX())
            {
                curInfo = list[1];
				movingDir = 2;
                if (curFloor.getPointRightX() - nextFloor.getPointLeftX() - 0.32f > -roundAcc)
                {
					needJump = false;

                }
            }
            else if (nfCenterX <= curFloor.getPointLeftX())
            {
                curInfo = list[0];
				movingDir = 1;
                if (nextFloor.getPointRightX() + 0.32f - curFloor.getPointLeftX() > -roundAcc)
                {
					needJump = false;
                }
            }
            else
            {
                if (tx - owner.getCenterX() > roundAcc)
                {
                    curInfo = list[1];
                    movingDir = 2;
                }
                else
                {
                    curInfo = list[0];
                    movingDir = 1;
                }
                needJump = false;
            }

            return curInfo;
        }

        return null;
    }

    public void recodeLeavefloorObj(int id)
    {
        leavefloorId = id;
    }

    /// <summary>
    /// Reports true only after the monster has left a recorded floor (id non-zero and different)
    /// that sits higher than floor nId, which indicates a completed drop.
    /// </summary>
    public bool isLeaveOldfloorObjWithDown(int nId)
    {
        MapInfo curFloorInfo = GameObject.Find("foreGround").GetComponent<Map>().MapInfos[nId];
        MapInfo oldFloorInfo = GameObject.Find("foreGround").GetComponent<Map>().MapInfos[leavefloorId];

        if (nId != leavefloorId && leavefloorId != 0)
        {
            if(oldFloorInfo.body.Pos.y - curFloorInfo.body.Pos.y > roundAcc)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Lost means the straight-line distance is greater than ShootDis. With no target this returns
    /// false, so a null target never counts as lost.
    /// </summary>
    public bool isTargetMonsterLose()
    {
        float dis = owner.attrManager.ShootDis;
        if (null == targetMonster)
        {
            return false;
        }
        float d = Mathf.Sqrt(Mathf.Pow(owner.getRPositionX() - targetMonster.getRPositionX(), 2)
                         + Mathf.Pow(owner.getRPositionY() - targetMonster.getRPositionY(), 2));
        if (d - dis > roundAcc)
        {
            return true;
        }

        return false;
    }

    public bool isTargetMonsterLose(ref float dis)
    {
        float d = owner.attrManager.ShootDis;
        if (null == targetMonster)
        {
            return false;
        }

        dis = Mathf.Sqrt(Mathf.Pow(owner.getRPositionX() - targetMonster.getRPositionX(), 2)
                         + Mathf.Pow(owner.getRPositionY() - targetMonster.getRPositionY(), 2));

        if (dis - d > roundAcc)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Unlike the overloads that use the current target, a null hero here counts as lost.
    /// </summary>
    public bool isTargetMonsterLose(HeroBase hc)
    {
        if(null == hc)
        {
            return true;
        }

        float dis = owner.attrManager.ShootDis;

        float d = Mathf.Sqrt(Mathf.Pow(owner.getRPositionX() - hc.getRPositionX(), 2)
                         + Mathf.Pow(owner.getRPositionY() - hc.getRPositionY(), 2));

        if (d - dis > roundAcc)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// A target at the same x, within roundAcc, counts as in front for either facing.
    /// </summary>
    public bool isTargetMonsterInFront()
    {
        if (null == targetMonster)
            return false;


        float dis = targetMonster.getRPositionX() - owner.getRPositionX();

        if (System.Math.Abs(dis) <= roundAcc)
        {
            dis = 0;
        }

        if (owner.FaceDir == 1 && dis >= 0)
        {
            return true;
        }

        if (owner.FaceDir == -1 && dis <= 0)
        {
            return true;
        }
        return false;
    }

    public bool isTargetMonsterInFront(ref float dis)
    {
        if (null == targetMonster)
        {
            return false;
        }
            

        dis = targetMonster.getRPositionX() - owner.getRPositionX();

        if(System.Math.Abs(dis) <= roundAcc)
        {
            dis = 0;
        }

        if (owner.FaceDir == 1 && dis >= 0)
        {
            return true;
        }

        if (owner.FaceDir == -1 && dis <= 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The monster always faces the target and backs away while closer than safeDis. It returns
    /// true once at or beyond safeDis; being too close, or having no target, returns false.
    /// </summary>
    public bool keepSafeDisWithTarget()
    {
        if (null != targetMonster)
        {
            float dis = Mathf.Sqrt(Mathf.Pow(owner.getRPositionX() - targetMonster.getRPositionX(), 2)
                             + Mathf.Pow(owner.getRPositionY() - targetMonster.getRPositionY(), 2));
            float xdis = targetMonster.getRPositionX() - owner.getRPositionX();

            if (xdis > roundAcc)
            {
                owner.setDirection(1);
            }
            else
            {
                owner.setDirection(-1);
            }

            if (owner.safeDis - dis > roundAcc)
            {
                
                if (xdis > roundAcc)
                {
                    owner.setMoving(true, -1);
                }
                else
                {
                    owner.setMoving(true, 1);
                }

                return false;
            }
            else
            {
                owner.setMoving(false, 0);
                return true;
            }
        }

        return false;
    }


    /// <summary>
    /// Gives the angle from the monster to the target in degrees, from -180 to 180, with 0 pointing
    /// right. Vector2.Angle is unsigned, so the sign is set negative when the target is lower. With
    /// no target, the result is the facing direction, 0 or 180.
    /// </summary>
    public float calAttackDeg(HeroBase hc = null)
    {
        HeroBase tc = hc;

        if (null == tc)
        {
            tc = targetMonster;
        }

        if(null != tc)
        {
            Vector2 dir = tc.getRPosition() - owner.getRPosition();

            float deg = Vector2.Angle(dir, Vector2.right);

            if (owner.getRPositionY() - tc.getRPositionY() > roundAcc)
            {
                deg = -deg;
            }

            return deg;
        }
        else
        {
            return owner.FaceDir == 1 ? 0 : 180;
        }
    }

    /// <summary>
    /// Requires a target. The vertical gap between body positions must be under 0.64, and the
    /// horizontal gap within ShootDis inclusive.
    /// </summary>
    public bool attackTest()
    {

        if(Mathf.Abs(targetMonster.MBody.Pos.y - owner.MBody.Pos.y) >= 0.64)
        {
            return false;
        }
		if (Mathf.Abs(                owner.MBody.Pos.x - targetMonster.MBody.Pos.x
) <= owner.attrManager.ShootDis)
        {
            return true;
        }

        return false;
    }

    public bool attackTest(HeroBase hc)
    {
        return false;
    }

    public void turnDir()
    {
        owner.setMoving(true, -owner.FaceDir);
    }

}
