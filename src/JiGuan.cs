/*
 * Runs a static trigger zone where at most one own-team battle hero at a time builds up time until
 * the zone opens. Physics contact callbacks track which heroes overlap in collideHero and start or
 * cancel the single entry in waKuangTime. mUpdate, called with a time step, advances that entry,
 * pushes progress to the hero and calls waKuangSuccess when the entry reaches time. Success queues
 * the uid in preRemoveUids, and removeUids drains that queue at the end of mUpdate. On success the
 * object hides its quan child, shows its open child and reports its Id in a JudianDetail event.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

public class JiGuan : ObjectBase,IPhysicsEvent {

    /// <summary>
    /// Amount of accumulated deltTime a hero needs; with a step of 0.5 an entry reaches 10 after 20
    /// calls of mUpdate.
    /// </summary>
    private ObscuredFloat time = 10;
    private ObscuredInt type = (int)GameModel.JiGuanType.Cangen;
    public ObscuredInt Id;
    public SpriteRenderer sprite;
    /// <summary>
    /// Per-uid accumulated time; onCollideWithHero only adds an entry while this is empty, so it
    /// holds at most one collector.
    /// </summary>
    public Dictionary<string, float> waKuangTime;
    public List<string> preRemoveUids;
    public List<string> preUpdateUids;
    public GameObject quanObj;
    public GameObject openObj;
    /// <summary>
    /// Every overlapping own-team battle hero, tracked even while the object is inactive or closed;
    /// isNearHero reads it.
    /// </summary>
    public Dictionary<string, HeroBase> collideHero;
    public Monster monster = null;
    public int cId = 0;
    // Use this for initialization
    void Awake()
    {
        // The GameObject name must be an integer string, or int.Parse throws; it becomes the id
        // reported in JudianDetail events.
        Id = int.Parse(this.gameObject.name);
        BoxCollider2D col = this.gameObject.GetComponent<BoxCollider2D>();
        // Without a BoxCollider2D no physics body is created, so no contact callbacks arrive.
        if (null != col)
        {
            mBody = PhysicsWorld.Instance.createBody();
            mBody.EventDispter = this;
            mBody.IsStatic = true;
            mBody.Pos = new Vector2(this.transform.position.x + col.offset.x, this.transform.position.y + col.offset.y);
            ShapeInfo shapeInfo = new ShapeInfo();
            shapeInfo.type = ShapeType.Rect;
            shapeInfo.width = col.size.x;
            shapeInfo.height = col.size.y;
            shapeInfo.categoryBit = Constant.JudianBit;
            shapeInfo.maskBit = Constant.HeroBit;
            shapeInfo.isTrigger = true;
            mBody.Width = col.size.x;
            mBody.Height = col.size.y;
            mBody.createShape(shapeInfo);
            mBody.MGameObject = this.gameObject;
        }
        // Both children must exist; waKuangSuccess hides quan and shows open.
        quanObj = this.transform.FindChild("quan").gameObject;
        openObj = this.transform.FindChild("open").gameObject;
    }

    // Use this for initialization
    void Start()
    {
        // The collections are built here rather than in Awake, so mUpdate and the contact handlers
        // need Start to have run.
        preRemoveUids = new List<string>();
        preUpdateUids = new List<string>();
        waKuangTime = new Dictionary<string, float>();
        collideHero = new Dictionary<string, HeroBase>();
        SingtonMgr.gameManager.GameMap.jiguanList.Add(this);
    }

    public override float getCenterX()
    {
        return this.MBody.Pos.x;
    }

    public void mUpdate(float deltTime)
    {
        //更新挖矿进度

        foreach (var item in this.waKuangTime.Keys)
        {
            this.preUpdateUids.Add(item);
        }
        for (int i = 0; i < this.preUpdateUids.Count; ++i)
        {
            this.waKuangTime[this.preUpdateUids[i]] += deltTime;
            // Progress is pushed before the success check, so the last value sent can exceed 1,
            // e.g. 10.2 / 10 = 1.02.
            updateKuangPro(this.preUpdateUids[i]);
            if (this.waKuangTime[this.preUpdateUids[i]] >= this.time)
            {
                // waKuangSuccess only queues the uid, so the entry stays in waKuangTime until
                // removeUids runs below.
                this.waKuangSuccess(this.preUpdateUids[i]);
            }
        }
        this.preUpdateUids.Clear();
        removeUids();
    }

    public void updateKuangPro(string uid)
    {
        // Sends the fraction collected, e.g. 4 / 10 = 0.4; a uid with no entry gets 0.
        if (this.waKuangTime.ContainsKey(uid))
        {
            HeroManger.Instance.getHeroById(uid).updateJiguanPro(this.waKuangTime[uid]/this.time);
        }
        else
        {
            HeroManger.Instance.getHeroById(uid).updateJiguanPro(0);
        }
    }

    public void waKuangSuccess(string uid)
    {
        // Type 2 passes 3 to the hero; any other type passes 1.
        HeroManger.Instance.getHeroById(uid).jiGuanSuccess(this.type == 2 ? 3 : 1);
        if (!this.preRemoveUids.Contains(uid))
        {
            this.preRemoveUids.Add(uid);
        }
        this.quanObj.SetActive(false);
        this.curState = 1;
        this.openObj.SetActive(true);
        SingtonMgr.gameManager.openJiguan();
        // The state sent is 4 when the collecting hero's team matches MyTeamId and 6 otherwise.
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.JudianDetail, new JudianDetail((int)this.Id, (int)HeroManger.Instance.getHeroById(uid).TeamId == (int)SingtonMgr.gameManager.MyTeamId ? 4 : 6)));
    }

    public void waKuangFail(string uid)
    {
        HeroManger.Instance.getHeroById(uid).jiGuanFail();
        // The caller removes the entry before this runs, so updateKuangPro finds no key and resets
        // the hero's progress to 0.
        updateKuangPro(uid);
    }

    public void stopWakuang(HeroBase hc)
    {
        if (this.waKuangTime.ContainsKey(hc.Uid))
        {
            // Restarts the count without removing the entry, so the hero keeps the slot and other
            // heroes stay blocked.
            this.waKuangTime[hc.Uid] = 0;
        }
    }

    public void removeUids()
    {
        for (int i = 0; i < this.preRemoveUids.Count;++i)
        {
            this.waKuangTime.Remove(this.preRemoveUids[i]);
        }
        this.preRemoveUids.Clear();
    }

    public bool isNearHero(HeroBase hc)
    {
        return this.collideHero.ContainsKey(hc.Uid);
    }

    public void onCollideWithHero(HeroBase hc)
    {
        // Recorded before the state checks, so isNearHero works even when collection cannot start.
        if (!this.collideHero.ContainsKey(hc.Uid))
        {
            this.collideHero.Add(hc.Uid, hc);
        }
        if (!this.gameObject.active || this.curState == (int)GameModel.JiGuanState.closed)
        {
            return;
        }
        // Another hero already holds the only slot.
        if (this.waKuangTime.Count > 0)
        {
            return;
        }
        if (!this.waKuangTime.ContainsKey(hc.Uid))
        {
            this.waKuangTime.Add(hc.Uid, 0);
            hc.startCollectJiguan(this);
        }
    }

    public void onLeaveWithHero(HeroBase hc)
    {
        if (this.collideHero.ContainsKey(hc.Uid))
        {
            this.collideHero.Remove(hc.Uid);
        }
        if (!this.gameObject.active || this.curState == (int)GameModel.JiGuanState.closed)
        {
            return;
        }
        if (this.waKuangTime.ContainsKey(hc.Uid))
        {
            // Removing before waKuangFail makes its progress update report 0.
            this.waKuangTime.Remove(hc.Uid);
            waKuangFail(hc.Uid);
        }
    }

    public void onContactBegin(ConcactInfo info)
    {
        PhysicsBody pb;
        // Either body of the pair may be this one, so the other one is taken by id.
        if (info.Body1.Id == this.mBody.Id)
        {
            pb = info.Body2;
        }
        else
        {
            pb = info.Body1;
        }
        if (pb.MGameObject.tag == "Hero")
        {
            HeroBase hc = pb.MGameObject.GetComponent<HeroBase>();
            // Only heroes with the SELF team id and the BATTLE hero type take part, both on entry
            // and on leaving.
            if (hc.TeamId == (int)GameConstant.TEAM_ID.SELF && hc.heroType == (int)GameModel.HeroType.BATTLE)
            {
                this.onCollideWithHero(hc);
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
        PhysicsBody pb;
        if (info.Body1.Id == this.mBody.Id)
        {
            pb = info.Body2;
        }
        else
        {
            pb = info.Body1;
        }
        if (pb.MGameObject.tag == "Hero")
        {
            HeroBase hc = pb.MGameObject.GetComponent<HeroBase>();
            if (hc.TeamId == (int)GameConstant.TEAM_ID.SELF && hc.heroType == (int)GameModel.HeroType.BATTLE)
            {
                this.onLeaveWithHero(hc);
            }
        }
    }

    void OnDrawGizmos()
    {
        
        // Editor outline of each rectangle shape, drawn in red at the body position.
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
