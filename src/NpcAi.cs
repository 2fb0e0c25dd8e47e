/*
 * Steers a computer-controlled hero from floor to floor toward targetFloorId using two timers.
 * aiUpdate runs the think step every aiThinkTime seconds and the action step every aiActionTime
 * seconds; both act only in the Peace state. The think step, peaceUpdate, looks up the next floor,
 * picks a JumpInfo range on the current floor, sets aiIntent and starts the owner moving. The
 * action step, peaceActionUpdate, advances aiIntent as the owner reaches that range: turning and
 * jumping up, dropping through a floor, or walking off an edge. Floor data come from the Map on
 * the scene object named foreGround, looked up again on every use.
 */
using UnityEngine;
using System.Collections.Generic;

public class NpcAi : MonoBehaviour {
	public Hero		owner;
	public JumpInfo targetRange;
	public int		targetFloor;
	public AiState	aiState;
	public AiIntent aiIntent;
	/// <summary>
	/// Floor the owner last left, recorded by recodeLeavefloorObj; 0 means none is recorded.
	/// </summary>
	public int 		leavefloorId;
	public float 	aiThinkTime = 0.5f;
	public float 	thinkDeltTime;

	public float 	aiActionTime = 0.1f;
	public float 	actionDeltTime;

	//移动的层间跨度
	public int 		targetFloorStep = 1;
	public int 		targetFloorId   = 40;

	public void init() {
		aiState = AiState.Peace;
		// Sets the global UnityEngine.Random seed from the current frame plus flagId, so heroes
		// initialised on the same frame get different targets; Range(1,41) yields 1 to 40.
		UnityEngine.Random.seed = AppDelegate.curFrame + owner.flagId;
		targetFloorId = UnityEngine.Random.Range(1,41);
	}

	public void changeAiState (AiState state) {
		// Re-entering the same state keeps the current intent. A real change resets the intent so
		// a plan made in the old state is dropped.
		if (aiState == state) {
			return;
		}
		aiState = state;
		aiIntent = AiIntent.Default;
	}

	public void aiUpdate (float deltTime) {
		//思考层
		thinkDeltTime += deltTime;
		// The counter is zeroed rather than reduced, so leftover time is lost: 0.3 s frames with a
		// 0.5 s interval think at 0.6 s, 1.2 s and so on.
		if(thinkDeltTime >= aiThinkTime) {
			thinkUpdate ();
			thinkDeltTime = 0;
		}
		//动作层
		actionDeltTime += deltTime;
		if(actionDeltTime >= aiActionTime) {
			actionUpdate ();
			actionDeltTime = 0f;
		}
	}

	public void actionUpdate () {
		// Only Peace has behaviour; in any other state the action and think steps do nothing.
		switch (aiState) {
		case AiState.Peace:
			peaceActionUpdate ();
			break;
		}
	}

	public void thinkUpdate () {
		switch (aiState) {
		case AiState.Peace:
			peaceUpdate ();
			break;
		}
	}

	public void peaceUpdate () {
		// Floor 0 is mapped to -1 so it never equals a target that init picked from 1 to 40.
		int findex = owner.curFloorId == 0? -1: owner.curFloorId;
		int tIndex = targetFloorId;

		//如果目标层和当前层一样 站着就好
		//当前层和目标层不一样
		float tHeight = 0f;
		if (findex == tIndex) {
			owner.setMoving (false, 0);
			return;
		} else {
			// When curFloorId is 0 nothing is planned this think step.
			if (owner.curFloorId != 0) {
				//目标层在当前层
				MapInfo targetFloor = null;
				if (targetFloorId != 0) {
					MapInfo curFloor = GameObject.Find ("foreGround").GetComponent<Map> ().MapInfos [owner.curFloorId];
					// The current floor's maps table must list the target id; getNextFloorId picks
					// which listed floor to head for next.
					if (curFloor.maps != null && curFloor.maps.ContainsKey (tIndex)) {
						int floor = getNextFloorId (tIndex);
						if (floor != 0) {
							targetFloor = GameObject.Find ("foreGround").GetComponent<Map> ().MapInfos [floor];
							// Difference of top edges (y plus half height): a current floor at 1
							// and a next floor at 2, both 0.2 high, give 1.0, so the upward branch
							// runs.
							tHeight = (targetFloor.body.Pos.y + targetFloor.body.Height/2) - (curFloor.body.Pos.y + curFloor.body.Height/2);
						}
					}
				}
				if(targetFloor != null) {
					// The upward branch also continues while the intent is UpFloor, so a climb in
					// progress is not switched to a drop.
					if (tHeight > -0.00001f || aiIntent == AiIntent.UpFloor) {
						//跳下一个层
						JumpInfo ji = searchNextRange (targetFloor);
						if (ji != null) {
							setTargetRange (ji);
							if (ji.up > 0) {
								aiIntent = AiIntent.UpFloor;
							} else if (ji.dj) {
								aiIntent = AiIntent.DownJump;
							} else {
								aiIntent = AiIntent.UpFloor;
							}

							// If something is in front and the owner is already walking toward the
							// range start, it jumps at once instead of waiting for the action
							// step.
							if (owner.curFrontFloorId != 0 && owner.Moving) {
								if ((owner.MovingDir == 1 && ji.x - owner.getLeftX() > -0.00001f) || (owner.MovingDir == -1 && owner.getRightX() - ji.x2 > -0.00001f)) {
									owner.setMoving (true, owner.FaceDir);
									owner.Jump ();
									if (aiIntent == AiIntent.UpFloor) {
										aiIntent = AiIntent.Default;
									}
								}
							} 
							decideMoveDir (ji);
						}
					} else {
						//跳到下一个层
						if (null != targetFloor) {
							bool needJump = true;
							int movingDir = 0;
							// needJump and movingDir are outputs: movingDir 2 means walk right, 1
							// walk left, 0 lets decideMoveDir choose.
							JumpInfo ji = isTargetInNearFloor (targetFloor, ref needJump, ref movingDir);
							if (ji != null) {
								setTargetRange (ji);
								if(ji.dj) {
									aiIntent = AiIntent.DownJump;
								} else if(needJump && !ji.down) {
									aiIntent = AiIntent.UpFloor;
								}
								if (owner.curFrontFloorId != 0 && owner.Moving) {
									if ((owner.FaceDir == 1 && ji.x - owner.getLeftX() > -0.00001f) || (owner.FaceDir == -1 && owner.getRightX() - ji.x2 > -0.00001f)) {
										owner.setMoving (true, owner.FaceDir);
										owner.Jump ();
									}
								} 
								if (movingDir == 2) {
									owner.movingRight ();
								} else if (movingDir == 1) {
									owner.movingLeft ();
								} else {
									decideMoveDir (ji);
								}
								return;
							} 
						}
						// With no range found, the owner picks an edge to walk off. The DownFloor
						// intent is set once, so the direction is not recomputed on each think
						// step.
						if (owner.curFloorId > 0 ) {
							if (aiIntent != AiIntent.DownFloor) {
								decideMoveDirForJumpDown (targetFloor);
								aiIntent = AiIntent.DownFloor;
							}
						}
					}
				}
			}
		}

	}

	public void commonUpdate () {

	}

	public void peaceActionUpdate () {
		switch (aiIntent) {
		case AiIntent.UpFloor:
			if (targetRange != null) {
				float cur;
				// The leading edge is the left edge for a leftward range and the right edge
				// otherwise. Once it lies within [x, x2] (x 2, x2 3, edge 2.5), the owner turns to
				// the range direction and switches to UpJump.
				if (targetRange.dir == -1) {
					cur = owner.getLeftX ();
				} else {
					cur = owner.getRightX ();
				}

				if ((cur - targetRange.x) > -0.00001f && (targetRange.x2 - cur) > -0.00001f) {
					if (owner.FaceDir != targetRange.dir) {
						if (targetRange.dir == 1) {
							owner.turnRight();
						} else {
							owner.turnLeft();
						}
					}
					aiIntent = AiIntent.UpJump;
				}

			}
			break;

		case AiIntent.DownFloor:
			// The drop is done once the owner has left the recorded floor for a lower one. Until
			// then it jumps if the floor in front neighbours the current one, and otherwise turns
			// around.
			if (owner.curFloorId != 0 && isLeaveOldfloorObjWithDown (owner.curFloorId)) {
				aiIntent = AiIntent.Default;
				owner.setMoving (false, owner.FaceDir);
				changeAiState (AiState.Peace);
			} else {
				if (owner.curFrontFloorId != 0 && owner.curFloorId != 0) {

					MapInfo toInfo = GameObject.Find ("foreGround").GetComponent<Map> ().MapInfos [owner.curFloorId];
					if (toInfo.nearInfos != null && toInfo.nearInfos.ContainsKey (owner.curFrontFloorId)) {
						owner.Jump ();
					} else {
						turnDir ();
					}
				}
			}
			break;

		case AiIntent.UpJump:
			// Link and down ranges never jump here. When up > 0, horizontal movement is stopped so
			// the jump goes straight up.
			if (!targetRange.link && !targetRange.down) {
				owner.Jump ();
				aiIntent = AiIntent.OnJump;
				if (targetRange.up > 0) {
					owner.setMoving (false, 0);
				}
			}
			break; 

		case AiIntent.OnJump:
			float otp   = owner.getCenterX ();

			// The jump ends when the centre lies strictly inside (tx, tx2); the range is cleared
			// so the next think step plans afresh.
			if (targetRange != null && (otp - targetRange.tx) > 0.00001f && (targetRange.tx2 - otp) > 0.00001f) {
				owner.setMoving (false, owner.FaceDir);
				aiIntent = AiIntent.Default;
				targetRange = null;
			}
			break; 

		case AiIntent.DownJump:
			if (targetRange != null) {
				float ctp   = owner.getCenterX ();
				// Drops through the floor once the centre is inside [x, x2].
				if ((ctp - targetRange.x) > -0.00001f && (targetRange.x2 - ctp) > -0.00001f) {
					owner.setMoving (false, owner.FaceDir);
					owner.downJump ();
					aiIntent = AiIntent.Default;
				}
			}
			break;
		default:
			break;
		}
	}
		
	public void setTargetRange (JumpInfo range) {
		targetRange = range;
	}

	/*
	 * Ai区域指向
	 * */

	//根据到点目标点判断区间移动
	public void decideMoveDir (Transform target) {
		if (null == target) {
			return;
		}
		// Positions are compared in floored hundredths: target 1.234 gives 123 and owner 1.2299
		// gives 122, so the owner moves right; an equal value moves left.
		int tx = Mathf.FloorToInt (target.position.x*100);
		int ox = Mathf.FloorToInt (owner.getRPositionX () * 100);
		int v  = tx - ox;
		if (v > 0) {
			owner.movingRight ();
		} else {
			owner.movingLeft ();
		}
	}

	public void decideMoveDir (HeroBase hc) {
		if (null == hc) {
			return;
		}
		int tx = Mathf.FloorToInt (hc.getRPositionX () * 100);
		int ox = Mathf.FloorToInt (owner.getRPositionX () * 100);
		int v  = tx - ox;
		if (v > 0) {
			owner.movingRight ();
		} else {
			owner.movingLeft ();
		}
	}

	public void decideMoveDir (JumpInfo info) {
		if (info == null) {
			return;
		}
		float lx = info.x;
		float lx2= info.x2;
		float curl = owner.getLeftX ();
		float curr = owner.getRightX ();
		float curp = 0f;
		// Reference point: the centre for dj ranges, the trailing edge for link or down ranges,
		// and otherwise the leading edge in the range direction.
		if (info.dir == -1) {
			if (info.dj) {
				curp = owner.getCenterX ();
			} else if (info.link || info.down) {
				curp = curr;
			} else {
				curp = curl;
			}
		} else {
			if (info.dj) {
				curp = owner.getCenterX ();
			} else if (info.link || info.down) {
				curp = curl;
			} else {
				curp = curr;
			}
		}

		// Already inside the range and moving, the owner keeps its current facing instead of being
		// redirected.
		if ((info.dir == 1 && lx2 - curl > 0.00001f) || (info.dir == -1 && curr - lx > 0.00001f)) {
			if (curp - lx > 0.00001f && lx2 - curp > 0.00001f && owner.Moving) {
				owner.setMoving (true, owner.FaceDir);
				return;
			}
		}

		// Otherwise the owner heads for the far end: x2 for direction 1, x for -1, the midpoint
		// for 0. With direction 1, x2 5 and curp 3, dir is 2, so it moves right.
		float dir = 0f;
		if (info.dir == 1) {
			dir = lx2 - curp;
		} else if (info.dir == -1) {
			dir = lx - curp;
		} else {
			dir = ((lx + lx2) / 2 - curp);
		}

		if (dir > 0.00001f) {
			owner.movingRight ();
		} else {
			owner.movingLeft ();
		}
	}

	public void decideMoveDirForJumpDown (MapInfo nextFloor) {
		MapInfo curFloor = GameObject.Find ("foreGround").GetComponent<Map> ().MapInfos [owner.curFloorId];
		if (null != curFloor) {
			float orp = owner.getRPositionX ();
			float tc    = nextFloor.getPointCenterX ();

			// Compares routes via each edge: owner-to-edge plus edge-to-target centre. A floor
			// spanning 0 to 10 with the owner at 3 and target centre 6 gives 9 via the left and 11
			// via the right, so the owner moves left.
			float fdir = orp - curFloor.getPointLeftX ()  + Mathf.Abs (tc - curFloor.getPointLeftX ());
			float fdir2 = curFloor.getPointRightX () - orp + Mathf.Abs (curFloor.getPointRightX () - tc);

			if ((fdir - fdir2) > 0.00001f) {
				owner.movingRight ();
			} else {
				owner.movingLeft ();
			}
		}
	}
		
	/// <summary>
	/// Returns 0 when the target is not listed and the only entry when there is one. Otherwise the
	/// first link range wins outright; failing that, the floor owning the range edge (x when facing
	/// right, x2 when facing left) nearest the owner in hundredths wins. It still returns 0 if no
	/// edge is nearer than 10000.
	/// </summary>
	public int getNextFloorId (int tId) {
		MapInfo curFloor = GameObject.Find ("foreGround").GetComponent<Map> ().MapInfos [owner.curFloorId];
		if (curFloor.maps != null && curFloor.maps.ContainsKey (tId)) {
			if (curFloor.maps [tId].Count == 1) {
				return curFloor.maps [tId][0];
			} else {
				float minD	 = 10000f;
				float pos    = owner.getRPositionX ();
				float fpos 	 = 0f;
				int fri 	 = 0;
				for (int i = 0; i < curFloor.maps [tId].Count; i++) {
					for (int j = 0; j < curFloor.nearInfos [curFloor.maps [tId][i]].Count; j++) {
						if (owner.FaceDir == 1) {
							fpos = curFloor.nearInfos [curFloor.maps [tId][i]] [j].x;
						} else {
							fpos = curFloor.nearInfos [curFloor.maps [tId][i]] [j].x2;
						}
						float disposition = Mathf.Abs (pos * 100 - fpos * 100);

						if (curFloor.nearInfos [curFloor.maps [tId][i]] [j].link) {
							fri = curFloor.maps [tId] [i];
							minD = disposition;
							return fri;
						} else if (minD - disposition > 0.00001f) {
							fri = curFloor.maps [tId] [i];
							minD = disposition;
						}
					}
				}
				return fri;
			}
		}
		return 0;
	}

	public JumpInfo searchNextRange (MapInfo nextFloor) {
		int sId 	 = nextFloor.id;
		float width  = nextFloor.x;
		MapInfo toInfo    = GameObject.Find ("foreGround").GetComponent<Map> ().MapInfos [sId];
		MapInfo curFloor = GameObject.Find ("foreGround").GetComponent<Map> ().MapInfos [owner.curFloorId];
		JumpInfo rangeInfo = null;
		float pos = owner.getRPositionX ();
		// One candidate floor: a single range is used as is. Two ranges are treated as a pair that
		// the owner may stand between or outside.
		if (curFloor.maps [nextFloor.id] != null && curFloor.maps [nextFloor.id].Count <= 1) {
			List<JumpInfo> ji = curFloor.nearInfos [curFloor.maps [nextFloor.id][0]];
			if (ji.Count <= 1) {
				rangeInfo = ji [0];
			} else if ((pos - ji [0].x > 0.00001f && ji [1].x2 - pos > 0.00001f) 
				|| (ji [0].x - pos > 0.00001f && pos - ji [1].x2 > 0.00001f)) {
				//两个区间
				if (nextFloor.id == toInfo.id) {
					//到地下层 跳的区间是当前X比左右区间二分位大则下方的区间
					if (pos - ji [0].x > -0.00001f && ji [0].x2 - pos > -0.00001f) {
						rangeInfo = ji [0];
					} else if (pos - ji [1].x > 0.00001f && ji [1].x2 - pos > -0.00001f) {
						rangeInfo = ji [1];
					} else {
						if (pos + width - toInfo.getPointLeftX () * 2 - (toInfo.getPointRightX () * 2 - pos - width) > 0.00001f) {
							rangeInfo = ji [1];
						} else {
							rangeInfo = ji [0];
						}
					}

				} else {
					JumpInfo upRange = nextFloor.nearInfos [nextFloor.maps [toInfo.id][0]][0];
					if ((upRange.x - ji [0].x > 0.00001f && ji [1].x - upRange.x2 > 0.00001f) 
						|| (upRange.x - ji [1].x > 0.00001f && ji [0].x - upRange.x2 > 0.00001f)) {
						// Absolute distances in hundredths from each range's x + 0.32 to the
						// owner; the closer range wins, and ties go to ji[1].
						int d = Mathf.FloorToInt ((ji [0].x + 0.32f- pos) * 100);
						if (d < 0) {
							d = -d;
						}
						int dd = Mathf.FloorToInt ((ji [1].x + 0.32f- pos) * 100);
						if (dd < 0) {
							dd = -dd;
						}
						if (d < dd) {
							rangeInfo = ji [0];
						} else {
							rangeInfo = ji [1];
						}
					} else {
						// Picks the range with the smaller x when the owner is at or right of
						// upRange.x, otherwise the larger.
						if (pos - upRange.x > -0.00001f) {
							rangeInfo = ji [1].x - ji [0].x > 0.00001f ? ji [0] : ji [1];
						} else {
							rangeInfo = ji [0].x - ji [1].x > 0.00001f ? ji [0] : ji [1];
						}
					}
				}
			} else if (pos - ji [0].x > 0.00001f) {
				rangeInfo = ji [1];
			} else {
				rangeInfo = ji [0];
			}
		} else {
			// Several candidate floors: the range whose start x is nearest the owner is chosen
			// across all of them.
			float mind = 10000f;
			if (curFloor.maps != null && curFloor.maps.ContainsKey (toInfo.id)) {
				for (int i = 0; i < curFloor.maps[toInfo.id].Count; i++) {
					int sd = curFloor.maps[toInfo.id][i];
					List<JumpInfo> ji = curFloor.nearInfos [sd];
					for (int j = 0; j < ji.Count; j++) {
						float dd = pos - ji [j].x;
						if (dd < 0) {
							dd = -dd;
						}
						if (mind - dd > 0.00001f) {
							rangeInfo = ji [j];
							mind = dd;
						}
					}
				}
			}
		}
		return rangeInfo;
	}



	/// <summary>
	/// Returns null for a missing floor or range list. Both target positions are the next floor's
	/// centre. needJump is cleared when the floors overlap horizontally within a 0.32 margin, or
	/// when that centre lies over the current floor.
	/// </summary>
	public JumpInfo isTargetInNearFloor (MapInfo nextFloor, ref bool needJump, ref int movingDir) {
		if (null == nextFloor) {
			return null;
		}
		float minPos  = nextFloor.getPointCenterX ();	//目标位置1
		float maxPos  = nextFloor.getPointCenterX ();	//目标位置2
		MapInfo curFloor = GameObject.Find ("foreGround").GetComponent<Map> ().MapInfos [owner.curFloorId];
		List<JumpInfo> ji = curFloor.nearInfos [nextFloor.id];
		JumpInfo info = null;
		if (ji != null) {
			if (ji.Count <= 1) {
				info = ji [0];
				if (curFloor.getPointRightX () - nextFloor.getPointLeftX () - 0.32f > -0.00001f && nextFloor.getPointRightX () + 0.32f - curFloor.getPointLeftX () > -0.00001f) {
					needJump = false;
				}
			} else {
				//二维情况判断目标位置选择最近区域
				if (minPos >= curFloor.getPointRightX ()) {
					info = ji [1];
					movingDir = 2;
					if (curFloor.getPointRightX () - nextFloor.getPointLeftX () - 0.32f > -0.00001f) {
						needJump = false;
					}
				} else if (minPos <= curFloor.getPointLeftX ()) {
					info = ji [0];
					movingDir = 1;
					if (nextFloor.getPointRightX () + 0.32f - curFloor.getPointLeftX () > -0.00001f) {
						needJump = false;
					}
				} else {
					if (maxPos - owner.getCenterX () > 0.00001f) {
						info = ji [1];
						movingDir = 2;
					} else {
						info = ji [0];
						movingDir = 1;
					}
					needJump = false;
				}
			}
			return info;
		}
		return null;
	}

	#region 离开层

	public void recodeLeavefloorObj (int id) {
		leavefloorId = id;
	}

	/// <summary>
	/// True only when a leave floor is recorded, it differs from nId, and its y is above nId's,
	/// meaning the owner went down.
	/// </summary>
	public bool isLeaveOldfloorObjWithDown (int nId) {
		MapInfo toInfo = GameObject.Find ("foreGround").GetComponent<Map> ().MapInfos [nId];
		MapInfo curFloor = GameObject.Find ("foreGround").GetComponent<Map> ().MapInfos [leavefloorId];
		if (nId != leavefloorId && leavefloorId != 0) {
			if (curFloor.body.Pos.y - toInfo.body.Pos.y > 0.00001f) {
				return true;
			}
		}
		return false;
	}
	#endregion

	public void turnDir () {
		// Keeps moving but reverses the facing, turning the owner around.
		owner.setMoving (true, -owner.FaceDir);
	}

}
