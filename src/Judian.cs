/*
 * Runs a capture point for two teams on the custom physics world. Awake registers a static trigger
 * rectangle that only reports heroes. The contact callbacks keep heroList current and feed
 * onCollideWithHero or onLeaveWithHero, which drive the state number and the capturing team in
 * curTeamId. The game loop must call mUpdate each frame: it advances the capture timer, fills the
 * progress bar, completes the capture and pays the owner points. Every visible state change goes
 * through changeJudianTitle, which also broadcasts the new title to listeners.
 */
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class Judian : ObjectBase, IPhysicsEvent{

    /// <summary>
    /// Parsed from the GameObject name in Awake, so the name must be an integer string; it is the
    /// Id sent with every JudianDetail event.
    /// </summary>
    public ObscuredInt Id;
    public ObscuredInt State{
        get{ return state; }
    }

    public ObscuredInt CurTeamId {
        get { return curTeamId; }
    }

    public string CurUid {
        get { return curUid; }
        set { curUid = value; }
    }
	public SpriteRenderer sprite;
    /// <summary>
    /// Heroes now overlapping the trigger. onContactBegin adds a hero before evaluating, and
    /// onContactEnd removes one before onLeaveWithHero runs, so the leaver is never counted.
    /// </summary>
    private List<HeroController> heroList;
    /// <summary>
    /// Seconds of capture progress per team id. An entry is reset to 0 only when a capture starts
    /// in state 2. In state 0 a team that leaves and returns resumes its earlier progress:
    /// resetBloodSprite empties the bar, but mUpdate redraws it from this value on the next frame.
    /// </summary>
    private Dictionary<int, float> teamTimeDic;


    //归属时间
    private ObscuredFloat zlTime = 5;
    //间隔时间
    private ObscuredFloat stepTime = 3;
    //间隔计时
    private ObscuredFloat addTime = 0;

    //积分
    private ObscuredInt score = 1;

    /// <summary>
    /// Team currently capturing. 0 means nobody is capturing, which also stops mUpdate from
    /// advancing any timer.
    /// </summary>
    private ObscuredInt curTeamId = 0;
    /// <summary>
    /// Seeded with keys 1 and 2 only, so the indexer increment in onCollideWithHero throws
    /// KeyNotFoundException for any other team id.
    /// </summary>
    private Dictionary<int, int> teamInNum;
    /// <summary>
    /// Uid of the hero whose entry started the current capture; onHeroCatch passes it to game data
    /// when the capture completes.
    /// </summary>
    private string curUid;
    public GameObject raoguangSprite;
    public GameObject iconASprite;
    public GameObject iconBSprite;
    public GameObject bloodSprite;
    public SpriteRenderer tileSprite;
    //停滞时间
    public float stopTime = 0;

    /// <summary>
    /// 0 before any capture, 1 owned by ownerTeamId, 2 owned while another team captures, 3 with
    /// both teams present. resetBloodSprite reads it, so callers set state before resetting the
    /// bar.
    /// </summary>
    private ObscuredInt state = 0;

    /// <summary>
    /// Child objects are looked up by fixed names, and a missing one throws here. The body is built
    /// only when a BoxCollider2D exists. Its center is the transform position plus the collider
    /// offset, and it is a static trigger in JudianBit masked to HeroBit, so only hero contacts
    /// reach this object through EventDispter.
    /// </summary>
    private void Awake() {
        Id = int.Parse(this.gameObject.name);
        BoxCollider2D boxCollider = this.gameObject.GetComponent<BoxCollider2D>();
        raoguangSprite = this.transform.Find("judian_raoguang").gameObject;
        iconASprite = this.transform.Find("icon").gameObject;
        iconBSprite = this.transform.Find("icon2").gameObject;
        bloodSprite = this.transform.Find("blood").gameObject;
        tileSprite = this.transform.Find("title").gameObject.GetComponent<SpriteRenderer>();
        heroList = new List<HeroController>();
        teamTimeDic = new Dictionary<int, float>();
        teamInNum = new Dictionary<int, int>();
        teamInNum.Add(1, 0);
        teamInNum.Add(2, 0);
        if (null != boxCollider) {
            mBody = PhysicsWorld.Instance.createBody();
            mBody.EventDispter = this;
            mBody.IsStatic = true;
            mBody.Pos = new Vector2(
                          this.transform.position.x + boxCollider.offset.x,
                          this.transform.position.y + boxCollider.offset.y
            );
            ShapeInfo shape = new ShapeInfo();
            shape.type = ShapeType.Rect;
            shape.width = boxCollider.size.x;
            shape.height = boxCollider.size.y;
            shape.categoryBit = Constant.JudianBit;
            shape.maskBit = Constant.HeroBit;
            shape.isTrigger = true;
            mBody.Width = boxCollider.size.x;
            mBody.Height = boxCollider.size.y;
            mBody.createShape(shape);
            mBody.MGameObject = this.gameObject;
        }
        
    }

    /// <summary>
    /// Start runs after every Awake, so the body and child references already exist when the point
    /// joins the map's judianList.
    /// </summary>
    void Start() {
        SingtonMgr.gameManager.GameMap.judianList.Add(this);
    }

    /// <summary>
    /// Uses the physics body position, which includes the collider offset, rather than the
    /// transform position.
    /// </summary>
    public override float getCenterX() {
        return MBody.Pos.x;
    }

    /// <summary>
    /// Frame step with elapsed seconds. While stopTime is positive it only counts stopTime down.
    /// The state 1 scoring block below runs either way.
    /// </summary>
    public void mUpdate(float deltTime) {
        if (stopTime <= 0) {
            if (state == 0 || state == 2) {
                // Progress advances only while a team is capturing. The bar width is progress over
                // zlTime times 1.85: for example, 2.5 s of 5 gives 0.925, and at 5 s the capture
                // completes.
                if (curTeamId != 0 && teamTimeDic.ContainsKey(curTeamId)) {
                    teamTimeDic[curTeamId] += deltTime;
                    Vector3 ls = bloodSprite.transform.localScale;
                    ls.x = +(teamTimeDic[curTeamId] / zlTime) * 1.85f;
                    bloodSprite.transform.localScale = ls;
                    if (teamTimeDic[curTeamId] >= zlTime) {
                        onHeroCatch();
                    }
                }
            }
        } else {
            // Hold period set by changeBelong. When it runs out, the shield effect child is
            // returned to the pool.
            stopTime -= deltTime;
            if (stopTime <= 0) {
                stopTime = 0;
                GameObject upEffect = this.transform.Find("effect_nzq_dun").gameObject;
                if (null != upEffect) {
                    PoolManager.Instance.RecoveryObj(upEffect);
                }
            }
        }
        
        // The owner gains one point every stepTime seconds, 3 by default. addTime is set to 0
        // rather than reduced, so any overshoot in the frame is dropped.
        if (state == 1) {
            if (ownerTeamId != 0) {
                addTime += deltTime;
                if (addTime >= stepTime) {
                    SingtonMgr.gameManager.addScore(ownerTeamId,1);
                    addTime = 0;
                }
                
            }
            
        }
    }

    /// <summary>
    /// Maps titleState 1 to 6 onto title sprites; any other value leaves the title null. Codes used
    /// here: 1 for an empty point before capture, 2 for both teams present, 3 or 5 for a capture by
    /// the local or the other team, 4 or 6 for ownership by the local or the other team.
    /// </summary>
    public void changeJudianTitle(int titleState) {
        

        Sprite titleAsset = null;
        switch(titleState)
        {
            case 1:
                titleAsset = View.scene.getJudianAsset("qizi_zl");
                break;
            case 2:
                titleAsset = View.scene.getJudianAsset("qizi_zd");
                break;
            case 3:
                titleAsset = View.scene.getJudianAsset("qizi_wfing");
                break;
            case 4:
                titleAsset = View.scene.getJudianAsset("qizi_wf");
                break;
            case 5:
                titleAsset = View.scene.getJudianAsset("qizi_dfing");
                break;
            case 6:
                titleAsset = View.scene.getJudianAsset("qizi_df");
                break;
        }
        tileSprite.sprite = titleAsset;
        
        //发起设置巨电状态的消息通知
        Model.eventManager.dispatchEvent(new GameEventArgs((BaseEvent.JudianDetail), new JudianDetail(Id, titleState)));
    }

    /// <summary>
    /// Enters state 3 and drops any running capture. state is set first so that resetBloodSprite
    /// empties the bar.
    /// </summary>
    public void onJudianZD() {
        state = 3;
        curTeamId = 0;
        resetBloodSprite();
        raoguangSprite.SetActive(false);
        changeJudianTitle(2);
    }

    /// <summary>
    /// Re-evaluates the point from heroList, with hc as the reference hero; onLeaveWithHero reuses
    /// this method with the first remaining hero. ullNum counts heroes whose team differs from
    /// hc's, so 0 means only one team is present.
    /// </summary>
    public void onCollideWithHero(HeroController hc) {
        int ullNum = 0;
        teamInNum[1] = 0;
        teamInNum[2] = 0;
        for(int i = 0; i < heroList.Count; i ++) {
            HeroController lhc = heroList[i];
            if (lhc.TeamId != hc.TeamId) {
                ullNum++;
            }
            teamInNum[hc.TeamId]++;
        }
        // In state 0, a single team starts or continues a capture. Mixed teams cancel it and show
        // title 2 without changing state.
        if (state == 0) {
            if (ullNum == 0) {
                onHeroPreCatch(hc);
            } else {
                curTeamId = 0;
                raoguangSprite.SetActive(false);
                resetBloodSprite();
                changeJudianTitle(2);
            }
        }
        else if (state == 1) {
            if (ownerTeamId != hc.TeamId) {
                if (ullNum == 0) {
                    state = 2;
                    onHeroPreCatch(hc);
                } else {
                    onJudianZD();
                }
            }
        }
        else if (state == 2) {
            if (ownerTeamId == hc.TeamId && ullNum > 0) {
                onJudianZD();
            }
        }
        else if (state == 3) {
            if (ownerTeamId == hc.TeamId && ullNum == 0) {
                state = 1;
                curTeamId = 0;
                resetBloodSprite();
                raoguangSprite.SetActive(false);
                changeJudianTitle(ownerTeamId == SingtonMgr.gameManager.MyTeamId ? 4 : 6);
            }
            else if (ownerTeamId != hc.TeamId && ullNum == 0) {
                state = 2;
                onHeroPreCatch(hc);
            }
        }
    }

    /// <summary>
    /// With heroes still inside, the point is re-evaluated from the first of them. When it is
    /// empty, state 0 returns to title 1 and state 2 falls back to state 1 with the owner's title.
    /// States 1 and 3 stay as they are, so state 3 holds until someone enters.
    /// </summary>
    public void onLeaveWithHero(HeroController hc) {
        if (heroList.Count > 0) {
            onCollideWithHero(heroList[0]);
        } else {
            if (state == 0) {
                curTeamId = 0;
                raoguangSprite.SetActive(false);
                resetBloodSprite();
                changeJudianTitle(1);
            }
            else if (state == 2) {
                curTeamId = 0;
                state = 1;
                raoguangSprite.SetActive(false);
                resetBloodSprite();
                changeJudianTitle(ownerTeamId == SingtonMgr.gameManager.MyTeamId ? 4 : 6);
            }
        }
    }

    /// <summary>
    /// Empties the bar in states 0 and 3, sets it to full width 1.85 in state 1, and leaves it
    /// unchanged in state 2.
    /// </summary>
    public void resetBloodSprite() {
        if (state == 0 || state == 3) {
            Vector3 ls = bloodSprite.transform.localScale;
            ls.x = 0;
            bloodSprite.transform.localScale = ls;
        } else if (state == 1) {
            Vector3 ls = bloodSprite.transform.localScale;
            ls.x = 1.85f;
            bloodSprite.transform.localScale = ls;
        }
    }

    /// <summary>
    /// Starts a capture for hc's team when none is running, creating its progress entry at 0 if
    /// needed; in state 2 progress always restarts from 0. If a different team is already
    /// capturing, the capture is cancelled and title 2 is shown.
    /// </summary>
    public void onHeroPreCatch(HeroController hc) {
        if (!teamTimeDic.ContainsKey(hc.TeamId)) {
            teamTimeDic.Add(hc.TeamId, 0);
        }
        if (curTeamId == 0) {
            curTeamId = hc.TeamId;
            raoguangSprite.SetActive(true);
            if(state == 2) {
                teamTimeDic[hc.TeamId] = 0;
            }
            curUid = hc.Uid;
            changeJudianTitle(curTeamId == SingtonMgr.gameManager.MyTeamId ? 3 : 5);
            
        } else {
            if (curTeamId != hc.TeamId) {
                curTeamId = 0;
                raoguangSprite.SetActive(false);
                resetBloodSprite();
                changeJudianTitle(2);
            }
        }
    }

    /// <summary>
    /// The capturing team becomes owner. Icon A marks local-team ownership and icon B the other
    /// team's. An explosion effect spawns at the point, and the uid that started the capture goes
    /// to game data. The bar keeps the width mUpdate last gave it.
    /// </summary>
    public void onHeroCatch() {
        state = 1;
        ownerTeamId = curTeamId;
        curTeamId = 0;
        raoguangSprite.SetActive(false);
        if(ownerTeamId == SingtonMgr.gameManager.MyTeamId) {
            iconASprite.SetActive(true);
            iconBSprite.SetActive(false);
        } else {
            iconASprite.SetActive(false);
            iconBSprite.SetActive(true);
        }
        
        GameObject baozhaEffect = SingtonMgr.effectFactory.createEffect("effect_judian_baozha");
        baozhaEffect.name = "effect_judian_baozha";
        baozhaEffect.transform.position = this.transform.position;
        changeJudianTitle(ownerTeamId == SingtonMgr.gameManager.MyTeamId ? 4 : 6);

        SingtonMgr.gameData.updateJudianInfo(curUid);
      
        
    }

    /// <summary>
    /// Sets ownership to teamId directly, with no capture timer, and shows the same visuals as
    /// onHeroCatch. It then widens the bar to 2 and attaches a shield effect child. stopTime of 3
    /// seconds pauses capture progress in mUpdate, which removes the effect when the time expires.
    /// </summary>
    public void changeBelong(int teamId,string uid) {
        state = 1;
        ownerTeamId = teamId;
        curTeamId = 0;
        raoguangSprite.SetActive(false);
        if (ownerTeamId == SingtonMgr.gameManager.MyTeamId) {
            iconASprite.SetActive(true);
            iconBSprite.SetActive(false);
        } else {
            iconASprite.SetActive(false);
            iconBSprite.SetActive(true);
        }

        GameObject baozhaEffect = SingtonMgr.effectFactory.createEffect("effect_judian_baozha");
        baozhaEffect.name = "effect_judian_baozha";
        baozhaEffect.transform.position = this.transform.position;
        changeJudianTitle(ownerTeamId == SingtonMgr.gameManager.MyTeamId ? 4 : 6);
        SingtonMgr.gameData.updateJudianInfo(uid);  
        Vector3 ls = bloodSprite.transform.localScale;
        ls.x=2;
        bloodSprite.transform.localScale = ls;
        GameObject upEffect = SingtonMgr.effectFactory.createEffect("effect_nzq_dun");
        upEffect.transform.parent = this.transform;
        upEffect.transform.localPosition = new Vector3(0,0,0);
        upEffect.name = "effect_nzq_dun";
        stopTime = 3;
    }

    /// <summary>
    /// Picks the body that is not this one by comparing ids. The hero joins heroList before
    /// evaluation so that it is counted; the list does not reject duplicates.
    /// </summary>
    public void onContactBegin(ConcactInfo info) {
        PhysicsBody  which;
        if(info.Body1.Id == mBody.Id)
            which = info.Body2;
        else
            which = info.Body1;
        if (which.MGameObject == null)
            return;
        if (which.MGameObject.CompareTag("Hero")) {
            HeroController hc = which.MGameObject.GetComponent<HeroController>();
            heroList.Add(hc);
            onCollideWithHero(hc);
        }
    }

    /// <summary>
    /// Removes the hero first so onLeaveWithHero sees only the heroes still inside.
    /// </summary>
    public void onContactEnd(ConcactInfo info) {
		PhysicsBody  which;
		if(info.Body1.Id == mBody.Id)
			which = info.Body2;
		else
			which = info.Body1;
        if (which.MGameObject == null)
            return;
        if (which.MGameObject.CompareTag("Hero")) {
            HeroController hc = which.MGameObject.GetComponent<HeroController>();
            heroList.Remove(hc);
            onLeaveWithHero(hc);
        }
    }

    public void onContactPre(ConcactInfo info) {

    }

	public void onContactPost(ConcactInfo info) {

	}




    /// <summary>
    /// Editor outline in red: rectangle shapes at the body position, line shapes between their two
    /// endpoints.
    /// </summary>
    void OnDrawGizmos() {
        if (mBody != null) {
            for(int i=0;i < mBody.Shapes.Count;i ++) {
                BaseShape shape = mBody.Shapes[i];
                if(shape.MShapeType == ShapeType.Rect) {
                    RectShape rectShape = shape as RectShape;
                    Gizmos.color = Color.red;
                    Vector3 offset = new Vector3(mBody.Pos.x, mBody.Pos.y, 1);
                    Vector3 rSize = new Vector3(rectShape.MRect.width, rectShape.MRect.height, 1);
                    Gizmos.DrawWireCube(offset, rSize);
                } else if (shape.MShapeType == ShapeType.Line) {
                    LineShape lineShape = shape as LineShape;
                    Gizmos.color = Color.red;
                    Vector2 point1 = lineShape.getPoint1();
                    Vector2 point2 = lineShape.getPoint2();
                    Vector3 v31 = new Vector3(point1.x, point1.y, 0);
                    Vector3 v32 = new Vector3(point2.x, point2.y, 0);
                    Gizmos.DrawLine(v31, v32);
                }
            }
        }
    }
}
