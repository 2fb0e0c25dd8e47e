/*
 * Runs a small hand-written 2D collision world over bodies kept in one dictionary keyed by Id and
 * reached through a lazily created singleton. Each update step first closes the contacts of
 * inactive or ReCheck-flagged bodies, then replays begin events that were requested, then advances
 * every active non-static body and tests each of its shapes against every other active body's
 * shapes. Rectangle-against-rectangle and rectangle-against-line tests push the mover out of
 * overlap by writing its Pos; the other shape pairs only report overlap. Results go through
 * dispatchContactEvent, which keeps each body's CollideBodys map in step with onContactBegin,
 * onContactPost and onContactEnd. tryUpdate runs a separate look-ahead that moves the
 * SPos/SVelocity state of Hero-tagged bodies against Ground-tagged ones and fires no events.
 * Removal requested through preRemoveBody takes effect only at the end of update, and the Overlap
 * queries and RayTest scan the bodies without moving anything or firing events.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Linq;
/// <summary>
/// 2D物理世界
/// </summary>
public class PhysicsWorld
{
    //单例
    private static PhysicsWorld _instance;
    //重力 拉力
    private static int gravity = -10;
    //物体对象 
    private Dictionary<int, PhysicsBody> bodys = null;
    //预删除的物体列表
    private List<PhysicsBody> preRemoveBodys;
    //交点临时坐标
    private Vector2 tempPos;
    /// <summary>
    /// 构造函数
    /// </summary>
    public PhysicsWorld()
    {
        // Bodies are keyed by their own Id, so every CollideBodys lookup and every removal goes
        // through that same key. createBody's Add throws if a new body ever reports an Id that is
        // already in the map.
        bodys = new Dictionary<int, PhysicsBody>();
        // Bodies queued by preRemoveBody wait here until removeBodys runs at the end of update.
        // This lets contact callbacks ask for a removal while the step's loops are still walking
        // the bodies.
        preRemoveBodys = new List<PhysicsBody>();
        // tempPos is shared scratch output for PhysicsUtil.GetCrossPoint. Every edge test
        // overwrites it, so it must be read right after the call that filled it and never kept
        // from one check to the next.
        tempPos = new Vector2();
    }
    //获取物理实例
    public static PhysicsWorld Instance
    {
        get
        {
            // The world is created on first access and then kept. The collision and query methods
            // below read Instance.Bodys, not this object's own map, so a world built with the
            // public constructor is still checked against the singleton's bodies.
            if (_instance == null)
            {
                _instance = new PhysicsWorld();
            }
            return _instance;
        }
    }

    /// <summary>
    /// 重力
    /// </summary>
    public static int Gravity
    {
        get
        {
            return gravity;
        }
        set
        {
            // The field is static, so a write here changes the value for every world and every
            // reader at once; it starts at -10.
            gravity = value;
        }
    }

    /// <summary>
    /// 碰撞体数组
    /// </summary>
    public Dictionary<int, PhysicsBody> Bodys
    {
        get
        {
            // This hands out the live dictionary, not a copy. update and collisionCheck walk
            // snapshot lists, but tryUpdate, collisionTryCheck, the Overlap queries and RayTest
            // enumerate it directly, so adding or removing entries from inside those loops would
            // make the enumeration throw.
            return bodys;
        }
    }
    /// <summary>
    /// 更新
    /// </summary>
    public void update()
    {
        // Contact handlers create bodies (hit effects, zones); those join from the next step, so
        // the step runs over the bodies it started with.
        List<PhysicsBody> stepBodys = bodys.Values.ToList();
        //非活动检测
        foreach (var bodyItem in stepBodys)
        {
            // Pass one ends contacts. A body that went inactive, or was flagged with ReCheck, has
            // every pair in its CollideBodys closed: both sides get onContactEnd with this body as
            // Body1, the partner forgets it, and this body's own map is then wiped. This runs
            // before the move pass, so a flagged body that is still active starts moving with an
            // empty map, and any overlap found then fires a fresh onContactBegin.
            if (!bodyItem.Active || bodyItem.ReCheck)          //物体为非活动物体
            {
                foreach (var item in bodyItem.CollideBodys.Values)
                {
                    // One ConcactInfo serves both handlers of the pair. Type and Dir are not set
                    // here, because this end event does not come from a shape test.
                    ConcactInfo concactInfo = new ConcactInfo();
                    concactInfo.Body1 = bodyItem;
                    concactInfo.Body2 = item;
                    IPhysicsEvent eventDispter = item.EventDispter;
                    if (eventDispter != null)
                    {
                        eventDispter.onContactEnd(concactInfo);
                        // The partner drops this body only when the partner has a dispatcher. This
                        // matches dispatchContactEvent, which records a partner only on a side
                        // that has one.
                        concactInfo.Body2.CollideBodys.Remove(bodyItem.Id);
                    }
                    eventDispter = bodyItem.EventDispter;
                    if (eventDispter != null)
                    {
                        eventDispter.onContactEnd(concactInfo);
                    }
                }
                // The map is cleared after the loop rather than entry by entry, because removing
                // from CollideBodys while enumerating its Values would throw.
                bodyItem.CollideBodys.Clear();
                if(bodyItem.ReCheck)
                {
                    // ReCheck is one-shot: once the contacts are torn down the flag drops, and the
                    // normal move pass rebuilds the contacts. Example: an active, non-static body
                    // touching B with ReCheck set gets onContactEnd for B here. In the move pass
                    // collisionCheck meets B again, and since neither map holds the pair any more,
                    // dispatchContactEvent sends onContactBegin.
                    bodyItem.ReCheck = false;
                }
            }
        }
        foreach (var bodyItem in stepBodys)
        {
            // Pass two replays onContactBegin without touching CollideBodys. For an active body
            // flagged BContactBeginRecheck, every active partner already in its map that passes
            // the bullet-category check gets the begin event again on both sides.
            if (bodyItem.Active && bodyItem.BContactBeginRecheck)          
            {
                foreach (var item in bodyItem.CollideBodys.Values)
                {
                    if (item.Active)
                    {
                        // The check reads item.Shapes[0].CategoryBit, so it is decided by the
                        // first shape's category compared with Constant.BulletBit. All on an empty
                        // Shapes list yields true without running the lambda.
                        var value= item.Shapes.All((BaseShape t) => { return item.Shapes[0].CategoryBit == Constant.BulletBit; });
                        if (value)
                        {
                            ConcactInfo concactInfo = new ConcactInfo();
                            concactInfo.Body1 = bodyItem;
                            concactInfo.Body2 = item;
                            IPhysicsEvent eventDispter = item.EventDispter;
                            if (eventDispter != null)
                            {
                                // The partner's handler hears the replay before this body's, the
                                // same order used for the end events in pass one.
                                eventDispter.onContactBegin(concactInfo);
                            }
                            eventDispter = bodyItem.EventDispter;
                            if (eventDispter != null)
                            {
                                eventDispter.onContactBegin(concactInfo);
                            }
                        }


                    }
                }
                // The flag is cleared even when no partner passed the check, so each request
                // replays at most once.
                bodyItem.BContactBeginRecheck = false;
            }
        }
        //正常移动物体
        foreach (var bodyItem in stepBodys)
        {
            // Pass three moves bodies. Static bodies never move and never start a check of their
            // own; they are met only as targets inside another body's collisionCheck, so two
            // static bodies are never tested against each other.
            if (!bodyItem.IsStatic && bodyItem.Active)
            {
                // X is advanced before Y, and the velocity is read only after both calls. The
                // one-step travel limits in check2Rect therefore use whatever velocity these calls
                // leave behind.
                bodyItem.updateX();
                bodyItem.updateY();
                Vector2 vec1 = bodyItem.Velocity;
                // Each shape pair found here can move this body's Pos and fire callbacks at once.
                // A body later in this loop is tested against positions already corrected earlier
                // in the same pass.
                collisionCheck(bodyItem, vec1);

                //更新游戏对象 
                bodyItem.updateGameObject();
            }
        }
        //检测完后  从物理世界删除
        removeBodys();
    }
    /// <summary>
    /// 最先进行碰撞检测 更新
    /// </summary>
    public void tryUpdate()
    {
        // This look-ahead works on the separate SPos/SVelocity state. Only Hero-tagged, active,
        // non-static bodies are stepped, and only against Ground-tagged bodies. The try checks
        // write back SPos and SVelocity but never call dispatchContactEvent, so contact maps stay
        // untouched. Because this loop enumerates the live dictionary, nothing reached from here
        // may create or remove bodies.
        foreach (var bodyItem in bodys.Values)
        {
            // MGameObject is tested for null before CompareTag, so bodies with no game object are
            // skipped instead of failing.
            if (null != bodyItem.MGameObject && bodyItem.MGameObject.CompareTag("Hero") && !bodyItem.IsStatic && bodyItem.Active)
            {
                bodyItem.tryUpdate();
                // SVelocity is read after tryUpdate, so the look-ahead checks use the speed that
                // call leaves.
                Vector2 vec1 = bodyItem.SVelocity;
                collisionTryCheck(bodyItem, vec1);
                //更新游戏对象 
                bodyItem.updateSGameObject();
            }
        }
    }
    //创建body
    public PhysicsBody createBody()
    {
        // The Id comes from PhysicsBody itself. Dictionary.Add throws on a repeated key, so the
        // world relies on each body's Id being distinct.
        PhysicsBody body = new PhysicsBody();
        bodys.Add(body.Id, body);
        return body;
    }
    //删除物体
    public void removeBodys()
    {
        // Each queued removal is applied in three steps: mark the body inactive, call destory,
        // then drop its dictionary entry. The ContainsKey guard skips bodies that were never added
        // or are already gone, so a stale request has no effect.
        for (int i = 0; i < preRemoveBodys.Count; i++)
        {
            if (bodys.ContainsKey(preRemoveBodys[i].Id))
            {
                preRemoveBodys[i].Active = false;
                preRemoveBodys[i].destory();
                bodys.Remove(preRemoveBodys[i].Id);
            }
        }
        // The queue is emptied even for skipped entries, so each request is handled exactly once.
        preRemoveBodys.Clear();
    }

    //预删除游戏物体
    public void preRemoveBody(PhysicsBody body)
    {
        // List.Contains does a linear scan that keeps the same body from being queued twice. The
        // actual removal waits for removeBodys.
        if (!preRemoveBodys.Contains(body))
        {
            preRemoveBodys.Add(body);
        }
    }
    /// <summary>
    /// 销毁
    /// </summary>
    public void destory()
    {
        // Every body gets destory and the map is emptied, but no contact-end events are sent.
        // preRemoveBodys is left as it is; those entries are later skipped by removeBodys'
        // ContainsKey check. The singleton stays in place, so later createBody calls fill this
        // same world again.
        foreach (var itemB in bodys.Values)
        {
            itemB.destory();
        }
        bodys.Clear();
    }

    //尝试碰撞
    public bool collisionTryCheck(PhysicsBody cbody, Vector2 cVel)
    {
        // For each shape of the Hero body, this scans every active Ground-tagged body except the
        // Hero itself. Only rectangle-against-rectangle and rectangle-against-line pairs are
        // resolved; other shape combinations are passed over. The return value is always true.
        for (int i = 0; i < cbody.Shapes.Count; i++)
        {
            BaseShape shape1 = cbody.Shapes[i];
            foreach (var item in Instance.Bodys.Values)
            {
                //只用和地板碰撞 
                if (null != item.MGameObject && item.MGameObject.CompareTag("Ground") && item.Id != cbody.Id && item.Active)      //物体不同 并且是活动物体
                {
                    for (int j = 0; j < item.Shapes.Count; j++)
                    {
                        BaseShape shape2 = item.Shapes[j];
                        // && binds tighter than ||, so a pair is skipped in two cases: when the
                        // target is not floor-category and the Hero's mask misses it, or whenever
                        // the target's mask misses the Hero's category. A FloorBit target
                        // therefore bypasses only the first of the two mask tests.
                        if (shape2.CategoryBit != Constant.FloorBit && (shape1.MaskBit & shape2.CategoryBit) == 0 || (shape1.CategoryBit & shape2.MaskBit) == 0)
                        {
                            continue;
                        }
                        // Shapes in the same non-zero group never collide: the first test rules
                        // out group 0 and the second requires equality. Example: groups 2 and 2
                        // are skipped; 2 and 3 are checked because they share no bits; 3 and 1
                        // share a bit but differ, so they are checked too.
                        if ((shape1.GroudBit & shape2.GroudBit) != 0 && shape1.GroudBit == shape2.GroudBit)
                        {
                            continue;
                        }
                        if (shape2.MShapeType == ShapeType.Rectangle && shape1.MShapeType == ShapeType.Rectangle)
                        {
                            RectShape rectShape1 = shape1 as RectShape;
                            RectShape rectShape2 = shape2 as RectShape;
                            tryCheck2Rect(rectShape1, rectShape2, cVel);
                        }
                        else if (shape2.MShapeType == ShapeType.Line && shape1.MShapeType == ShapeType.Rectangle)
                        {
                            RectShape rectShape1 = shape1 as RectShape;
                            LineShape lineShape2 = shape2 as LineShape;
                            //Rect与Line
                            tryCheckRectAndLine(rectShape1, lineShape2, cVel);
                        }
                    }
                }
            }
        }
        return true;
    }
    //碰撞检测
    public bool collisionCheck(PhysicsBody cbody, Vector2 cVel)
    {
        // Contact callbacks fired inside this loop may create bodies, so the loop walks a
        // snapshot. A body created earlier in the same step is already in this snapshot and can be
        // hit as a target.
        List<PhysicsBody> checkBodys = Instance.Bodys.Values.ToList();
        for (int i = 0; i < cbody.Shapes.Count; i++)
        {
            BaseShape shape1 = cbody.Shapes[i];
            foreach (var bodyItem in checkBodys)
            {
                // The moving body is skipped against itself. Inactive targets are ignored,
                // including any whose Active was turned off by a callback earlier in this loop.
                if (bodyItem.Id != cbody.Id && bodyItem.Active)      //物体不同 并且是活动物体
                {
                    for (int j = 0; j < bodyItem.Shapes.Count; j++)
                    {
                        BaseShape shape2 = bodyItem.Shapes[j];
                        // A pair is tested only when each side's MaskBit shares a bit with the
                        // other side's CategoryBit. Example: a mover with category 1 and mask 6
                        // against a target with category 4 and mask 1 gives 6&4=4 and 1&1=1, so it
                        // is tested; a target with mask 2 gives 1&2=0 and is skipped.
                        if ((shape1.MaskBit & shape2.CategoryBit) == 0 || (shape1.CategoryBit & shape2.MaskBit) == 0)
                        {
                            continue;
                        }
                        // This is the same group exclusion as in collisionTryCheck: equal non-zero
                        // GroudBit values never collide.
                        if ((shape1.GroudBit & shape2.GroudBit) != 0 && shape1.GroudBit == shape2.GroudBit)
                        {
                            continue;
                        }
                        // Each branch picks the test for one (target type, mover type) pair. Pairs
                        // not listed get no test and no events, for example a moving rectangle
                        // against a circle target or a moving circle against a half circle.
                        if (shape2.MShapeType == ShapeType.Rectangle && shape1.MShapeType == ShapeType.Rectangle)
                        {
                            RectShape rectShape1 = shape1 as RectShape;
                            RectShape rectShape2 = shape2 as RectShape;
                            check2Rect(rectShape1, rectShape2, cVel);
                        }
                        else if (shape2.MShapeType == ShapeType.Rectangle && shape1.MShapeType == ShapeType.Line)
                        {
                            // A moving line against a rectangle only reports overlap;
                            // checkLineAndRect never changes either body's position.
                            LineShape lineShape1 = shape1 as LineShape;
                            RectShape rectShape2 = shape2 as RectShape;
                            //Line与Rect
                            checkLineAndRect(lineShape1, rectShape2);
                        }
                        else if (shape2.MShapeType == ShapeType.Line && shape1.MShapeType == ShapeType.Rectangle)
                        {
                            // A rectangle mover against a line target is lifted onto the line by
                            // checkRectAndLine.
                            RectShape rectShape1 = shape1 as RectShape;
                            LineShape lineShape2 = shape2 as LineShape;
                            //Rect与Line
                            checkRectAndLine(rectShape1, lineShape2, cVel);
                        }
                        else if (shape2.MShapeType == ShapeType.Line && shape1.MShapeType == ShapeType.Line)
                        {
                            // Line against line is tested only when the mover's line is a trigger;
                            // see check2Line.
                            LineShape lineShape1 = shape1 as LineShape;
                            LineShape lineShape2 = shape2 as LineShape;
                            check2Line(lineShape1, lineShape2);
                        }
                        else if (shape2.MShapeType == ShapeType.Rectangle && shape1.MShapeType == ShapeType.Circle)
                        {
                            // The target's rectangle is passed first, but inside
                            // checkRectAndCircle the circle's body becomes Body1, so the mover is
                            // still the first body in its events.
                            CircleShape circleShape1 = shape1 as CircleShape;
                            RectShape rectShape2 = shape2 as RectShape;
                            checkRectAndCircle(rectShape2, circleShape1, cVel);
                        }
                        else if (shape2.MShapeType == ShapeType.Line && shape1.MShapeType == ShapeType.Circle)
                        {
                            // The target's line is passed first; the circle's body is still Body1
                            // inside checkLineAndCircle.
                            CircleShape circleShape1 = shape1 as CircleShape;
                            LineShape lineShape2 = shape2 as LineShape;
                            checkLineAndCircle(lineShape2, circleShape1);
                        }
                        else if (shape2.MShapeType == ShapeType.Rectangle && shape1.MShapeType == ShapeType.HalfCircle)
                        {
                            // The same argument order applies here: the target's rectangle first,
                            // with the half circle's body as Body1.
                            HalfCircleShape HcircleShape1 = shape1 as HalfCircleShape;
                            RectShape rectShape2 = shape2 as RectShape;
                            checkRectAndHalfCircle(rectShape2, HcircleShape1, cVel);
                        }
                        else if (shape2.MShapeType == ShapeType.Line && shape1.MShapeType == ShapeType.HalfCircle)
                        {
                            // The target's line goes first; only the half circle's trigger flag
                            // decides whether anything is tested.
                            HalfCircleShape HcircleShape1 = shape1 as HalfCircleShape;
                            LineShape lineShape2 = shape2 as LineShape;
                            checkLineAndHalfCircle(lineShape2, HcircleShape1);
                        }
                        else if (shape2.MShapeType == ShapeType.Circle && shape1.MShapeType == ShapeType.HalfCircle)
                        {
                            // The target circle goes first; inside checkCircleAndHalfCircle the
                            // half circle's body is Body1.
                            HalfCircleShape HcircleShape1 = shape1 as HalfCircleShape;
                            CircleShape circleShape2 = shape2 as CircleShape;
                            checkCircleAndHalfCircle(circleShape2, HcircleShape1);
                        }
                        else if (shape2.MShapeType == ShapeType.Circle && shape1.MShapeType == ShapeType.Circle)
                        {
                            // Here both arguments keep the mover-first order.
                            CircleShape circleShape1 = shape1 as CircleShape;
                            CircleShape circleShape2 = shape2 as CircleShape;
                            check2Circle(circleShape1, circleShape2);
                        }
                        else if (shape2.MShapeType == ShapeType.Other || shape1.MShapeType == ShapeType.Other)
                        {
                            // This is reached when either shape is ShapeType.Other and no earlier
                            // branch matched. The target's shape goes first, so in
                            // check2BodyCollider the target is Body1 and the mover is Body2, the
                            // reverse of every other branch.
                            check2BodyCollider(shape2, shape1);
                        }
                    }
                }
            }
        }
        return true;
    }
    //碰撞检测
    public bool tryCheck2Rect(RectShape rShape1, RectShape rShape2, Vector2 cVel)
    {
        // This is the look-ahead twin of check2Rect. The mover's box comes from getBoundRectS
        // while the target uses its normal box, and corrections go into SPos and SVelocity. A
        // ConcactInfo is filled but never dispatched, so contact maps are untouched.
        Rect bRect = rShape1.getBoundRectS();
        Rect bRect2 = rShape2.getBoundRect();
        PhysicsBody cbody = rShape1.Body;
        PhysicsBody jTarbody = rShape2.Body;
        bool isContact = false;
        Vector2 coverDeltaPos = cbody.SPos;
        Vector2 cVelocity = cVel;
        float deltaY = 0;
        float deltaX = 0;
        // isContact turns true as soon as the boxes overlap, even if none of the edge cases below
        // picks a push. For example, a mover that encloses the target on both axes counts as
        // touching with no correction.
        if (bRect.Overlaps(bRect2))
        {
            isContact = true;
            // Horizontal case A: the mover's left edge lies inside the target, its right edge
            // sticks out past the target's right edge, and one of its vertical edges is within the
            // target's height. The push is to the right, deltaX = target xMax - mover xMin.
            // Example: mover x 4.9..5.9 against target 3..5 gives deltaX = 0.1. Every comparison
            // uses a 0.00001 margin, so edges that exactly meet count as outside.
            if (bRect.xMin - bRect2.xMin > 0.00001f && bRect2.xMax - bRect.xMin > 0.00001f && bRect.xMax - bRect2.xMax > 0.00001f)
            {
                if (bRect.yMin - bRect2.yMin > 0.00001f && bRect2.yMax - bRect.yMin > 0.00001f ||
               bRect.yMax - bRect2.yMin > 0.00001f && bRect2.yMax - bRect.yMax > 0.00001f)
                {
                    isContact = true;
                    // Triggers never push. A CanCross target lets the mover through while its y
                    // velocity is upward; the overlap still counts as contact, with a zero delta.
                    if (rShape1.IsTrigger || rShape2.IsTrigger || (rShape2.CanCross && cVelocity.y > 0))
                    {           //触发器physics  不能穿越
                        deltaX = 0;
                    }
                    else
                    {
                        deltaX = bRect2.xMax - bRect.xMin;         //受影响地平面方块左边到玩家方块的位置  
                        isContact = true;
                    }
                }
            }
            else if (bRect.xMax - bRect2.xMin > 0.00001f && bRect2.xMax - bRect.xMax > 0.00001f && bRect2.xMin - bRect.xMin > 0.00001f)
            {
                // Mirror case B: the mover's right edge is inside the target and its left edge
                // sticks out to the left, so deltaX = target xMin - mover xMax is negative and
                // pushes left.
                if (bRect.yMin - bRect2.yMin > 0.00001f && bRect2.yMax - bRect.yMin > 0.00001f ||
               bRect.yMax - bRect2.yMin > 0.00001f && bRect2.yMax - bRect.yMax > 0.00001f)
                {

                    isContact = true;
                    if (rShape1.IsTrigger || rShape2.IsTrigger || (rShape2.CanCross && cVelocity.y > 0))
                    {           //触发器physics  不能穿越
                        deltaX = 0;
                    }
                    else
                    {
                        deltaX = bRect2.xMin - bRect.xMax;         //受影响地平面方块左边到玩家方块的位置  
                        isContact = true;
                    }
                }
            }

            // Vertical case C: the mover's bottom is inside the target and its top rises above it,
            // so deltaY = target yMax - mover yMin pushes up. Unlike the horizontal tests, the x
            // condition here also accepts a target whose width lies within the mover's. Example:
            // mover y 1.95..2.95 over target 0..2 gives deltaY = 0.05.
            if (bRect.yMin - bRect2.yMin > 0.00001f && bRect2.yMax - bRect.yMin > 0.00001f && bRect.yMax - bRect2.yMax > 0.00001f)
            {
                if (bRect.xMin - bRect2.xMin > 0.00001f && bRect2.xMax - bRect.xMin > 0.00001f ||
                bRect.xMax - bRect2.xMin > 0.00001f && bRect2.xMax - bRect.xMax > 0.00001f ||
                bRect2.xMin - bRect.xMin > -0.00001f && bRect.xMax - bRect2.xMax > -0.00001f)
                {
                    isContact = true;
                    if (rShape1.IsTrigger || rShape2.IsTrigger || (rShape2.CanCross && cVelocity.y > 0))
                    {           //触发器physics  不能穿越
                        deltaY = 0;
                    }
                    else
                    {
                        deltaY = bRect2.yMax - bRect.yMin;         //受影响地平面方块左边到玩家方块的位置  
                        isContact = true;
                    }
                }
            }
            else if (bRect.yMax - bRect2.yMin > 0.00001f && bRect2.yMax - bRect.yMax > 0.00001f && bRect2.yMin - bRect.yMin > 0.00001f)
            {
                // Case D: the mover's top is inside the target and its bottom hangs below, so
                // deltaY = target yMin - mover yMax is negative and pushes down.
                if (bRect.xMin - bRect2.xMin > 0.00001f && bRect2.xMax - bRect.xMin > 0.00001f ||
               bRect.xMax - bRect2.xMin > 0.00001f && bRect2.xMax - bRect.xMax > 0.00001f)
                {
                    isContact = true;
                    if (rShape1.IsTrigger || rShape2.IsTrigger || (rShape2.CanCross && cVelocity.y > 0))
                    {           //触发器physics  不能穿越
                        deltaY = 0;
                    }
                    else
                    {
                        deltaY = bRect2.yMin - bRect.yMax;         //受影响地平面方块左边到玩家方块的位置  
                        isContact = true;
                    }
                }
            }
            else if (bRect2.yMin - bRect.yMin > 0.00001f && bRect.yMax - bRect2.yMax > 0.00001f)
            {
                if (bRect.xMin - bRect2.xMin > 0.00001f && bRect2.xMax - bRect.xMin > 0.00001f ||
               bRect.xMax - bRect2.xMin > 0.00001f && bRect2.xMax - bRect.xMax > 0.00001f)
                {
                    isContact = true;
                    if (rShape1.IsTrigger || rShape2.IsTrigger || (rShape2.CanCross && cVelocity.y > 0))
                    {           //触发器physics  不能穿越
                        deltaY = 0;
                    }
                    else
                    {
                        // Case E: the target's whole height lies inside the mover's, so no edge
                        // shows the shorter way out, and the y velocity decides instead. A falling
                        // mover (vy < 0) is pushed onto the target's top; a mover with any other y
                        // velocity is pushed below the target's bottom.
                        if (cVelocity.y < 0)
                        {
                            deltaY = bRect2.yMax - bRect.yMin;
                        }
                        else
                        {
                            deltaY = bRect2.yMin - bRect.yMax;         //受影响地平面方块左边到玩家方块的位置  
                        }
                        isContact = true;
                    }
                }
            }
        }
        bool isMoveSkip = false;
        if (isContact)
        {
            //解决子弹速度过快问题（直接穿透或者不能很好的改变方块方向
            if (null != jTarbody.MGameObject && jTarbody.MGameObject.layer == 10)
            {
                // A target on layer 10 named "-1" or "-2" sets isMoveSkip, which lets the
                // horizontal correction apply at any size. The vertical limit is unaffected.
                if (jTarbody.MGameObject.gameObject.name == "-1" || jTarbody.MGameObject.gameObject.name == "-2")
                {
                    isMoveSkip = true;
                }
            }

        }
        //如果发生碰撞 清除碰撞方向的速度
        if (isContact)
        {
            ConcactInfo concactInfo = new ConcactInfo();
            concactInfo.Body1 = cbody;
            concactInfo.Body2 = jTarbody;
            concactInfo.Type = 1;
            // Dir stays 0 unless a push is applied. It is 1 for up, 2 for down, 3 for right and 4
            // for left, judged by the sign of the applied delta.
            concactInfo.Dir = 0;
            // A vertical push is taken only when it is no larger than the y speed divided by 60,
            // plus 0.001. Example: vy = -6 allows up to 0.101. A 0.08 upward push raises the
            // position by 0.08, zeroes the y speed and sets Dir 1; a 0.2 push is rejected, and the
            // horizontal correction is tried instead.
            if (deltaY != 0 && Mathf.Abs(cVelocity.y / 60) + 0.001f >= Mathf.Abs(deltaY))          //Y方向冲撞
            {
                // The push must oppose the motion; with vy = 0 either sign is accepted. When it
                // agrees with the motion, for example vy > 0 with deltaY > 0, the y push is
                // dropped and only an x push may apply.
                if ((cVelocity.y <= 0 && deltaY > 0) || (cVelocity.y >= 0 && deltaY < 0))
                {
                    //修正主角的角色位置
                    coverDeltaPos.y = coverDeltaPos.y + deltaY;
                    if (0 != deltaY)
                    {
                        //主角Y方向的速度清除
                        cVelocity.y = 0;
                    }
                    concactInfo.Dir = (deltaY > 0 ? 1 : 2);
                }
                else
                {
                    if (deltaX != 0)
                    {
                        // The horizontal limit is twice the x speed divided by 60, plus 0.001.
                        // Example: vx = 3 allows 0.101, so a 0.1 push is applied and larger ones
                        // are ignored unless isMoveSkip is set.
                        if (Mathf.Abs(cVelocity.x / 60) * 2 + 0.001f >= Mathf.Abs(deltaX) || isMoveSkip)          //X方向冲撞
                        {
                            //修正主角的角色位置
                            coverDeltaPos.x = coverDeltaPos.x + deltaX;
                            concactInfo.Dir = (deltaX > 0 ? 3 : 4);
                        }
                    }
                }
            }
            else
            {
                if (deltaX != 0)
                {
                    if (Mathf.Abs(cVelocity.x / 60) * 2 + 0.001f >= Mathf.Abs(deltaX) || isMoveSkip)          //X方向冲撞
                    {
                        coverDeltaPos.x = coverDeltaPos.x+deltaX;
                        concactInfo.Dir = (deltaX > 0 ? 3 : 4);
                    }
                }
            }
            // Both copies are written back even when no axis changed. A trigger overlap still
            // returns true, and separation returns false with no end event.
            cbody.SPos = coverDeltaPos;
            cbody.SVelocity = cVelocity;
            return true;
        }
        return false;
    }
    /// <summary>
    /// 矩形与线碰撞检测
    /// </summary>
    /// <returns></returns>
    public bool tryCheckRectAndLine(RectShape rShape1, LineShape lShape1, Vector2 cVel)
    {
        //被检测body 上一次位置修正
        if (lShape1.IsTrigger)
        {
            // In the look-ahead, trigger lines neither push nor report.
            return false;
        }
        PhysicsBody cbody = rShape1.Body;               //玩家
        PhysicsBody jTarbody = lShape1.Body;            //地面
        bool isContact = false;
        bool isNeedForceUpdate = false;
        Vector2 deltaPos = cbody.SPos;
        Vector2 cVelocity = cVel;
        Rect bRect = rShape1.getBoundRectS();
        // -10000 marks that no crossing has been found yet. Each edge that crosses the line
        // proposes a height, and the highest proposal wins.
        float deltaY = -10000;                  //Y值修正差值
                                                //判断需矫正坐标点状态
        for (int i = 0; i < 4; i++)
        {
            switch (i)
            {
                case 0:
                    {
                        // The four edges of the mover's look-ahead box (bottom, right, left, top)
                        // are each tested against the line. On a crossing, tempPos holds the
                        // crossing point, and the proposal is its y plus half the box height,
                        // which places the body half its height above that point. Example: with a
                        // box 1.0 high, a bottom-edge crossing at y 2.0 proposes 2.5, and a
                        // right-edge crossing at 2.3 proposes 2.8, which wins.
                        isContact = PhysicsUtil.GetCrossPoint(rShape1.getLBottomPosS(), rShape1.getRBottomPosS(), lShape1.getPoint1(), lShape1.getPoint2(), ref tempPos);
                        //true 为相交false不相交
                        if (isContact && !lShape1.IsTrigger)         //交点
                        {
                            //像交情况
                            float onCrossDeltaY = tempPos.y + bRect.height / 2;
                            if (onCrossDeltaY > deltaY)         //目前的Y移动位置
                            {
                                deltaY = onCrossDeltaY;
                            }
                        }
                        break;
                    }
                case 1:
                    {
                        isContact = PhysicsUtil.GetCrossPoint(rShape1.getRBottomPosS(), rShape1.getRTopPosS(), lShape1.getPoint1(), lShape1.getPoint2(), ref tempPos);//true 为相交false不相交
                        if (isContact && !lShape1.IsTrigger)         //交点
                        {
                            //像交情况
                            float onCrossDeltaY = tempPos.y + bRect.height / 2;
                            if (onCrossDeltaY > deltaY)         //目前的Y移动位置
                            {
                                deltaY = onCrossDeltaY;
                            }
                        }
                        break;
                    }
                case 2:
                    {
                        isContact = PhysicsUtil.GetCrossPoint(rShape1.getLBottomPosS(), rShape1.getLTopPosS(), lShape1.getPoint1(), lShape1.getPoint2(), ref tempPos);//true 为相交false不相交
                        if (isContact && !lShape1.IsTrigger)         //交点
                        {
                            //像交情况
                            float onCrossDeltaY = tempPos.y + bRect.height / 2;
                            if (onCrossDeltaY > deltaY)         //目前的Y移动位置
                            {
                                deltaY = onCrossDeltaY;
                            }
                        }
                        break;
                    }
                case 3:
                    {
                        isContact = PhysicsUtil.GetCrossPoint(rShape1.getLTopPosS(), rShape1.getRTopPosS(), lShape1.getPoint1(), lShape1.getPoint2(), ref tempPos);
                        if (isContact && !lShape1.IsTrigger)         //交点
                        {
                            //像交情况
                            float onCrossDeltaY = tempPos.y + bRect.height / 2;
                            if (onCrossDeltaY > deltaY)         //目前的Y移动位置
                            {
                                deltaY = onCrossDeltaY;
                            }

                        }
                        break;
                    }
            }
            // isContact is overwritten by each edge test, but isNeedForceUpdate stays set once any
            // edge has crossed.
            if (isContact)
            {
                isNeedForceUpdate = true;
            }

            if (lShape1.IsTrigger && isContact)           //触发器 剩下的折点就不做碰撞判断 包括运动方向的验证穿越行力
            {
                break;
            }
        }
        //如果发生碰撞 清除碰撞方向的速度
        if (isNeedForceUpdate)
        {
            ConcactInfo concactInfo = new ConcactInfo();
            concactInfo.Body1 = cbody;
            concactInfo.Body2 = jTarbody;
            concactInfo.Type = 1;
            if (deltaY != -10000)          //Y方向冲撞
            {
                // Dir is 1 when the new y is above the current SPos.y and 2 otherwise. SPos.y is
                // replaced outright, and SVelocity is written back as it was passed in.
                concactInfo.Dir = (deltaY > deltaPos.y ? 1 : 2);
                //修正主角的角色位置
                deltaPos.y = deltaY;
                cbody.SPos = deltaPos;
                cbody.SVelocity = cVelocity;
            }

            return true;
        }

        // With no crossing this returns false and sends nothing; the look-ahead never ends
        // contacts.
        return false;
    }
    /// <summary>
    /// Resolves a moving rectangle against a target rectangle on the real Pos, using the same
    /// overlap cases, trigger and CanCross rules and speed limits as tryCheck2Rect. A vertical hit
    /// zeroes the body's stored Velocity.y, and the corrected Pos is saved. The outcome goes
    /// through dispatchContactEvent, with an end event once the boxes stop overlapping.
    /// </summary>
    public bool check2Rect(RectShape rShape1, RectShape rShape2, Vector2 cVel)
    {
        Rect bRect = rShape1.getBoundRect();
        Rect bRect2 = rShape2.getBoundRect();
        PhysicsBody cbody = rShape1.Body;
        PhysicsBody jTarbody = rShape2.Body;
        bool isContact = false;
        // coverDeltaPos starts from the current Pos, so an axis with no push is written back
        // unchanged.
        Vector2 coverDeltaPos = cbody.Pos;
        Vector2 cVelocity = cVel;
        float deltaY = 0;
        float deltaX = 0;
        if (bRect.Overlaps(bRect2))
        {
            isContact = true;
            if (bRect.xMin - bRect2.xMin > 0.00001f && bRect2.xMax - bRect.xMin > 0.00001f && bRect.xMax - bRect2.xMax > 0.00001f)
            {
                if (bRect.yMin - bRect2.yMin > 0.00001f && bRect2.yMax - bRect.yMin > 0.00001f ||
               bRect.yMax - bRect2.yMin > 0.00001f && bRect2.yMax - bRect.yMax > 0.00001f)
                {
                    isContact = true;
                    if (rShape1.IsTrigger || rShape2.IsTrigger || (rShape2.CanCross && cVelocity.y > 0))
                    {           //触发器physics  不能穿越
                        deltaX = 0;
                    }
                    else
                    {
                        deltaX = bRect2.xMax - bRect.xMin;         //受影响地平面方块左边到玩家方块的位置  
                        isContact = true;
                    }
                }
            }
            else if (bRect.xMax - bRect2.xMin > 0.00001f && bRect2.xMax - bRect.xMax > 0.00001f && bRect2.xMin - bRect.xMin > 0.00001f)
            {
                if (bRect.yMin - bRect2.yMin > 0.00001f && bRect2.yMax - bRect.yMin > 0.00001f ||
               bRect.yMax - bRect2.yMin > 0.00001f && bRect2.yMax - bRect.yMax > 0.00001f)
                {

                    isContact = true;
                    if (rShape1.IsTrigger || rShape2.IsTrigger || (rShape2.CanCross && cVelocity.y > 0))
                    {           //触发器physics  不能穿越
                        deltaX = 0;
                    }
                    else
                    {
                        deltaX = bRect2.xMin - bRect.xMax;         //受影响地平面方块左边到玩家方块的位置  
                        isContact = true;
                    }
                }
            }

            if (bRect.yMin - bRect2.yMin > 0.00001f && bRect2.yMax - bRect.yMin > 0.00001f && bRect.yMax - bRect2.yMax > 0.00001f)
            {
                if (bRect.xMin - bRect2.xMin > 0.00001f && bRect2.xMax - bRect.xMin > 0.00001f ||
                bRect.xMax - bRect2.xMin > 0.00001f && bRect2.xMax - bRect.xMax > 0.00001f ||
                bRect2.xMin - bRect.xMin > -0.00001f && bRect.xMax - bRect2.xMax > -0.00001f)
                {
                    isContact = true;
                    if (rShape1.IsTrigger || rShape2.IsTrigger || (rShape2.CanCross && cVelocity.y > 0))
                    {           //触发器physics  不能穿越
                        deltaY = 0;
                    }
                    else
                    {
                        deltaY = bRect2.yMax - bRect.yMin;         //受影响地平面方块左边到玩家方块的位置  
                        isContact = true;
                    }
                }
            }
            else if (bRect.yMax - bRect2.yMin > 0.00001f && bRect2.yMax - bRect.yMax > 0.00001f && bRect2.yMin - bRect.yMin > 0.00001f)
            {
                if (bRect.xMin - bRect2.xMin > 0.00001f && bRect2.xMax - bRect.xMin > 0.00001f ||
               bRect.xMax - bRect2.xMin > 0.00001f && bRect2.xMax - bRect.xMax > 0.00001f)
                {
                    isContact = true;
                    if (rShape1.IsTrigger || rShape2.IsTrigger || (rShape2.CanCross && cVelocity.y > 0))
                    {           //触发器physics  不能穿越
                        deltaY = 0;
                    }
                    else
                    {
                        deltaY = bRect2.yMin - bRect.yMax;         //受影响地平面方块左边到玩家方块的位置  
                        isContact = true;
                    }
                }
            }
            else if ( bRect2.yMin - bRect.yMin > 0.00001f &&  bRect.yMax - bRect2.yMax > 0.00001f)
            {
                if (bRect.xMin - bRect2.xMin > 0.00001f && bRect2.xMax - bRect.xMin > 0.00001f ||
               bRect.xMax - bRect2.xMin > 0.00001f && bRect2.xMax - bRect.xMax > 0.00001f)
                {
                    isContact = true;
                    if (rShape1.IsTrigger || rShape2.IsTrigger || (rShape2.CanCross && cVelocity.y > 0))
                    {           //触发器physics  不能穿越
                        deltaY = 0;
                    }
                    else
                    {
                        if (cVelocity.y < 0)
                        {
                            deltaY = bRect2.yMax - bRect.yMin;
                        }
                        else
                        {
                            deltaY = bRect2.yMin - bRect.yMax;         //受影响地平面方块左边到玩家方块的位置  
                        }
                        isContact = true;
                    }
                }
            }
        }
        //解决子弹速度过快问题（直接穿透或者不能很好的改变方块方向)
        bool isMoveSkip = false;
        if (isContact)
        {
            
            if (null != jTarbody.MGameObject && jTarbody.MGameObject.layer == 10)
            {
                if (jTarbody.MGameObject.gameObject.name == "-1" || jTarbody.MGameObject.gameObject.name == "-2")
                {
                    isMoveSkip = true;
                }
            }
            
        }
        //如果发生碰撞 清除碰撞方向的速度
        if (isContact)
        {
            ConcactInfo concactInfo = new ConcactInfo();
            concactInfo.Body1 = cbody;
            concactInfo.Body2 = jTarbody;
            concactInfo.Type = 1;
            concactInfo.Dir = 0;
            // The limits use cVel, which update passes in as the velocity read after updateX and
            // updateY.
            if (deltaY != 0 && Mathf.Abs(cVelocity.y / 60) + 0.001f >= Mathf.Abs(deltaY))          //Y方向冲撞
            {
                if ((cVelocity.y <= 0 && deltaY > 0) || (cVelocity.y >= 0 && deltaY < 0))
                {
                    //修正主角的角色位置
                    coverDeltaPos.y = coverDeltaPos.y + deltaY;
                    if (0 != deltaY)
                    {
                        // The y component is cleared on the body's stored Velocity itself; the
                        // local cVelocity copy keeps its y value.
                        Vector2 vel2 = cbody.Velocity;

                        vel2.y = 0;
                        //主角Y方向的速度清除

                        cbody.Velocity = vel2;
                    }
                    concactInfo.Dir = (deltaY > 0 ? 1 : 2);
                }
                else
                {
                    if (deltaX != 0)
                    {
                        if (Mathf.Abs(cVelocity.x / 60) * 2 + 0.001f >= Mathf.Abs(deltaX) || isMoveSkip)          //X方向冲撞
                        {
                            //修正主角的角色位置
                            coverDeltaPos.x = coverDeltaPos.x + deltaX;
                            concactInfo.Dir = (deltaX > 0 ? 3 : 4);
                        }
                    }
                }
            }
            else
            {
                if (deltaX != 0)
                {
                    if (Mathf.Abs(cVelocity.x / 60) * 2 + 0.001f >= Mathf.Abs(deltaX) || isMoveSkip)          //X方向冲撞
                    {
                        coverDeltaPos.x = coverDeltaPos.x + deltaX;
                        concactInfo.Dir = (deltaX > 0 ? 3 : 4);
                    }
                }
            }
            cbody.Pos = coverDeltaPos;
            // This is dispatched even when no push was applied, so trigger overlaps and overlaps
            // too deep for the speed limits still produce begin and post events.
            dispatchContactEvent(concactInfo);
            return true;

        }
        //非碰撞事件
        IPhysicsEvent eventDispter = cbody.EventDispter;
        if (eventDispter != null)               //如果因为角色上升分离两个方块立刻回调事件 然后清除碰撞对象
        {
            // Separation is reported only when the mover has a dispatcher and already lists the
            // target. dispatchContactEvent then ends the pair on each side that recorded it.
            if (cbody.CollideBodys.ContainsKey(jTarbody.Id))
            {
                var contactInfo = new ConcactInfo();         //onContactPost 这个事件没有作用
                contactInfo.Body1 = cbody;
                contactInfo.Body2 = jTarbody;
                contactInfo.Type = 0;
                dispatchContactEvent(contactInfo);
            }
        }
        return false;
    }

    /// <summary>
    /// Only a trigger line on the moving body is tested. A segment intersection gives a Type 1
    /// event with Dir 0; otherwise a recorded pair is ended. A non-trigger mover returns false
    /// without any event, so a pair it already recorded is not ended by this method.
    /// </summary>
    public bool check2Line(LineShape lShape1, LineShape lShape2)
    {
        //被检测body 上一次位置修正
        PhysicsBody cbody = lShape1.Body;               //玩家
        PhysicsBody jTarbody = lShape2.Body;            //地面
        bool isContact = false;
        if (lShape1.IsTrigger)
        {
            isContact = PhysicsUtil.IsLineSegmentIntersect(lShape1.getPoint1(), lShape1.getPoint2(), lShape2.getPoint1(), lShape2.getPoint2());
            if (isContact)
            {
                //如果发生碰撞 清除碰撞方向的速度
                ConcactInfo concactInfo = new ConcactInfo();
                concactInfo.Body1 = cbody;
                concactInfo.Body2 = jTarbody;
                concactInfo.Type = 1;
                concactInfo.Dir = 0;
                dispatchContactEvent(concactInfo);
                return true;
            }


            IPhysicsEvent eventDispter = cbody.EventDispter;
            if (eventDispter != null)               //如果因为角色上升分离两个方块立刻回调事件 然后清除碰撞对象
            {
                if (cbody.CollideBodys.ContainsKey(jTarbody.Id))
                {
                    var contactInfo = new ConcactInfo();         //onContactPost 这个事件没有作用
                    contactInfo.Body1 = cbody;
                    contactInfo.Body2 = jTarbody;
                    contactInfo.Type = 0;
                    dispatchContactEvent(contactInfo);
                }
            }
        }
        return false;
    }
    //点相交
    public bool checkRectAndLine(RectShape rShape1, LineShape lShape1, Vector2 cVel)
    {
        //被检测body 上一次位置修正
        if (lShape1.IsTrigger)
        {
            // Trigger lines are skipped here with no event at all, not even an end.
            return false;
        }
        PhysicsBody cbody = rShape1.Body;               //玩家
        PhysicsBody jTarbody = lShape1.Body;            //地面
        bool isContact = false;
        bool isNeedForceUpdate = false;
        // This uses the same edge-crossing scheme as tryCheckRectAndLine, but on the real Pos and
        // getBoundRect. A crossing stores the new Pos.y and sends Type 1, and no crossing ends a
        // recorded pair. This test leaves the body's velocity alone.
        Vector2 deltaPos = cbody.Pos;
        Rect bRect = rShape1.getBoundRect();
        float deltaY = -10000;                  //Y值修正差值
        //判断需矫正坐标点状态
        for (int i = 0; i < 4; i++)
        {
            switch (i)
            {
                case 0:
                    {
                        isContact = PhysicsUtil.GetCrossPoint(rShape1.getLBottomPos(), rShape1.getRBottomPos(), lShape1.getPoint1(), lShape1.getPoint2(), ref tempPos);
                        //true 为相交false不相交
                        if (isContact && !lShape1.IsTrigger)         //交点
                        {
                            //像交情况
                            float onCrossDeltaY = tempPos.y + bRect.height / 2;
                            if (onCrossDeltaY > deltaY)         //目前的Y移动位置
                            {
                                deltaY = onCrossDeltaY;
                            }
                        }
                        break;
                    }
                case 1:
                    {
                        isContact = PhysicsUtil.GetCrossPoint(rShape1.getRBottomPos(), rShape1.getRTopPos(), lShape1.getPoint1(), lShape1.getPoint2(), ref tempPos);//true 为相交false不相交
                        if (isContact && !lShape1.IsTrigger)         //交点
                        {
                            //像交情况
                            float onCrossDeltaY = tempPos.y + bRect.height / 2;
                            if (onCrossDeltaY > deltaY)         //目前的Y移动位置
                            {
                                deltaY = onCrossDeltaY;
                            }
                        }
                        break;
                    }
                case 2:
                    {
                        isContact = PhysicsUtil.GetCrossPoint(rShape1.getLBottomPos(), rShape1.getLTopPos(), lShape1.getPoint1(), lShape1.getPoint2(), ref tempPos);//true 为相交false不相交
                        if (isContact && !lShape1.IsTrigger)         //交点
                        {
                            //像交情况
                            float onCrossDeltaY = tempPos.y + bRect.height / 2;
                            if (onCrossDeltaY > deltaY)         //目前的Y移动位置
                            {
                                deltaY = onCrossDeltaY;
                            }
                        }
                        break;
                    }
                case 3:
                    {
                        isContact = PhysicsUtil.GetCrossPoint(rShape1.getLTopPos(), rShape1.getRTopPos(), lShape1.getPoint1(), lShape1.getPoint2(), ref tempPos);
                        if (isContact && !lShape1.IsTrigger)         //交点
                        {
                            //像交情况
                            float onCrossDeltaY = tempPos.y + bRect.height / 2;
                            if (onCrossDeltaY > deltaY)         //目前的Y移动位置
                            {
                                deltaY = onCrossDeltaY;
                            }

                        }
                        break;
                    }
            }
            if (isContact)
            {
                isNeedForceUpdate = true;
            }

            if (lShape1.IsTrigger && isContact)           //触发器 剩下的折点就不做碰撞判断 包括运动方向的验证穿越行力
            {
                break;
            }
        }
        //如果发生碰撞 清除碰撞方向的速度
        if (isNeedForceUpdate)
        {
            ConcactInfo concactInfo = new ConcactInfo();
            concactInfo.Body1 = cbody;
            concactInfo.Body2 = jTarbody;
            concactInfo.Type = 1;
            if (deltaY != -10000)          //Y方向冲撞
            {
                // A crossing on any edge counts, the top one included. Example: a box centred at y
                // 5 and 2 high (4..6), cut by a line crossing its top at 6 and its left edge at
                // 5.9, proposes 7 and 6.9, so Pos.y jumps from 5 to 7.
                concactInfo.Dir = (deltaY > deltaPos.y ? 1 : 2);
                //修正主角的角色位置
                deltaPos.y = deltaY;

                cbody.Pos = deltaPos;
            }
            dispatchContactEvent(concactInfo);

            return true;
        }


        //非碰撞事件
        IPhysicsEvent eventDispter = cbody.EventDispter;
        if (eventDispter != null)               //如果因为角色上升分离两个方块立刻回调事件 然后清除碰撞对象
        {
            if (cbody.CollideBodys.ContainsKey(jTarbody.Id))
            {
                var contactInfo = new ConcactInfo();         //onContactPost 这个事件没有作用
                contactInfo.Body1 = cbody;
                contactInfo.Body2 = jTarbody;
                contactInfo.Type = 0;
                dispatchContactEvent(contactInfo);
            }
        }

        return false;
    }

    /// <summary>
    /// 线与矩形碰撞检测
    /// </summary>
    /// <returns></returns>
    public bool checkLineAndRect(LineShape lShape1, RectShape rShape1)
    {
        // This is a moving line against a rectangle, with the line's body as Body1. Only a trigger
        // line can touch: first one of its endpoints must be inside the rectangle's bounds, or
        // else one of the four edges must cross the segment. A non-trigger line never reports
        // contact and goes straight to the end check.
        PhysicsBody cbody = lShape1.Body;               //玩家
        PhysicsBody jTarbody = rShape1.Body;            //地面
        bool isContact = false;
        if (lShape1.IsTrigger)
        {
            //线的端点在矩形内  所有的OK
            if (rShape1.getBoundRect().Contains(lShape1.getV3Point1()) || rShape1.getBoundRect().Contains(lShape1.getV3Point2()))
            {
                isContact = true;
            }
            else
            {
                // The endpoint test comes first because a segment lying wholly inside the
                // rectangle crosses none of its edges. The loop stops at the first crossing edge.
                for (int i = 0; i < 4; i++)
                {
                    switch (i)
                    {
                        case 0:
                            {
                                isContact = PhysicsUtil.IsLineSegmentIntersect(rShape1.getLBottomPos(), rShape1.getRBottomPos(), lShape1.getPoint1(), lShape1.getPoint2());
                                break;
                            }
                        case 1:
                            {
                                isContact = PhysicsUtil.IsLineSegmentIntersect(rShape1.getRBottomPos(), rShape1.getRTopPos(), lShape1.getPoint1(), lShape1.getPoint2());
                                break;
                            }
                        case 2:
                            {
                                isContact = PhysicsUtil.IsLineSegmentIntersect(rShape1.getLBottomPos(), rShape1.getLTopPos(), lShape1.getPoint1(), lShape1.getPoint2());
                                break;
                            }
                        case 3:
                            {
                                isContact = PhysicsUtil.IsLineSegmentIntersect(rShape1.getLTopPos(), rShape1.getRTopPos(), lShape1.getPoint1(), lShape1.getPoint2());
                                break;
                            }
                    }
                    if (isContact)
                    {
                        break;
                    }
                }
            }

        }
        if (isContact)
        {
            //如果发生碰撞 清除碰撞方向的速度
            ConcactInfo concactInfo = new ConcactInfo();
            concactInfo.Body1 = cbody;
            concactInfo.Body2 = jTarbody;
            concactInfo.Type = 1;
            dispatchContactEvent(concactInfo);
            return true;
        }

        IPhysicsEvent eventDispter = cbody.EventDispter;
        if (eventDispter != null)               //如果因为角色上升分离两个方块立刻回调事件 然后清除碰撞对象
        {
            if (cbody.CollideBodys.ContainsKey(jTarbody.Id))
            {
                var contactInfo = new ConcactInfo();         //onContactPost 这个事件没有作用
                contactInfo.Body1 = cbody;
                contactInfo.Body2 = jTarbody;
                contactInfo.Type = 0;
                dispatchContactEvent(contactInfo);
            }
        }
        return false;
    }
    /// <summary>
    /// 线与圆触发器碰撞检测
    /// </summary>
    /// <returns></returns>
    public bool checkLineAndCircle(LineShape lShape1, CircleShape cShape1)
    {
        // The circle's body is the mover and Body1, and the line belongs to the target. Only a
        // trigger circle is tested, using the body's Pos as the centre and the shape's Radius.
        PhysicsBody cbody = cShape1.Body;               //玩家
        PhysicsBody jTarbody = lShape1.Body;            //地面
        bool isContact = false;
        if (cShape1.IsTrigger)
        {
            isContact = PhysicsUtil.IsCircleIntersectLineSeg(cbody.Pos, cShape1.Radius, lShape1.getPoint1(), lShape1.getPoint2());
        }
        if (isContact)
        {
            ConcactInfo concactInfo = new ConcactInfo();
            concactInfo.Body1 = cbody;
            concactInfo.Body2 = jTarbody;
            concactInfo.Type = 1;
            dispatchContactEvent(concactInfo);
            return true;
        }
        IPhysicsEvent eventDispter = cbody.EventDispter;
        if (eventDispter != null)               //如果因为角色上升分离两个方块立刻回调事件 然后清除碰撞对象
        {
            if (cbody.CollideBodys.ContainsKey(jTarbody.Id))
            {
                var contactInfo = new ConcactInfo();         //onContactPost 这个事件没有作用
                contactInfo.Body1 = cbody;
                contactInfo.Body2 = jTarbody;
                contactInfo.Type = 0;
                dispatchContactEvent(contactInfo);
            }
        }
        return false;
    }
    /// <summary>
    /// 线与半圆圆触发器碰撞检测
    /// </summary>
    /// <returns></returns>
    public bool checkLineAndHalfCircle(LineShape lShape1, HalfCircleShape cShape1)
    {
        PhysicsBody cbody = cShape1.Body;               //玩家
        PhysicsBody jTarbody = lShape1.Body;            //地面
        bool isContact = false;
        Vector2 curPos = cbody.Pos;
        if (cShape1.IsTrigger)
        {
            Vector2 pos1 = lShape1.getPoint1();
            Vector2 pos2 = lShape1.getPoint2();
            // Contact needs exactly one endpoint inside the full circle, and that endpoint must
            // lie above the centre's y. Example: centre (0,0), radius 1, ends (0.2,0.5) and (3,0)
            // touch. Both ends inside, both outside, or the inside end at or below the centre give
            // no contact.
            if (pos1.y > curPos.y && PhysicsUtil.IsPointInCircle(curPos, cShape1.Radius, pos1) && !PhysicsUtil.IsPointInCircle(curPos, cShape1.Radius, pos2))
            {
                isContact = true;
            }
            else if (pos2.y > curPos.y && PhysicsUtil.IsPointInCircle(curPos, cShape1.Radius, pos2) && !PhysicsUtil.IsPointInCircle(curPos, cShape1.Radius, pos1))
            {
                isContact = true;
            }
        }
        if (isContact)
        {
            ConcactInfo concactInfo = new ConcactInfo();
            concactInfo.Body1 = cbody;
            concactInfo.Body2 = jTarbody;
            concactInfo.Type = 1;
            dispatchContactEvent(concactInfo);
            return true;
        }
        IPhysicsEvent eventDispter = cbody.EventDispter;
        if (eventDispter != null)               //如果因为角色上升分离两个方块立刻回调事件 然后清除碰撞对象
        {
            if (cbody.CollideBodys.ContainsKey(jTarbody.Id))
            {
                var contactInfo = new ConcactInfo();         //onContactPost 这个事件没有作用
                contactInfo.Body1 = cbody;
                contactInfo.Body2 = jTarbody;
                contactInfo.Type = 0;
                dispatchContactEvent(contactInfo);
            }
        }
        return false;
    }

    /// <summary>
    /// 圆与半圆圆触发器碰撞检测
    /// </summary>
    /// <returns></returns>
    public bool checkCircleAndHalfCircle(CircleShape lShape1, HalfCircleShape cShape1)
    {
        // The half circle's body is Body1 and the circle's is Body2; nothing is tested unless the
        // half circle is a trigger.
        PhysicsBody cbody = cShape1.Body;               //玩家
        PhysicsBody jTarbody = lShape1.Body;            //地面
        bool isContact = false;
        Vector2 curPos = cbody.Pos;
        Vector2 curPos1 = jTarbody.Pos;
        if (cShape1.IsTrigger)
        {
            // The circle's top, its centre y plus radius, must reach at least the half circle's
            // centre height, so circles lying wholly below it are ignored.
            if (curPos1.y + lShape1.Radius >= curPos.y)
            {
                float deltap = Mathf.Sqrt(Mathf.Pow(curPos1.x - curPos.x, 2) + Mathf.Pow(curPos1.y - curPos.y, 2));
                // The centre distance d must satisfy R - r < d < R + r, meaning the two rims
                // cross. Example: R = 2 and r = 0.5 accept 1.5 < d < 2.5, so a circle sitting well
                // inside (d = 1) or just touching from outside (d = 2.5) does not count.
                if (deltap < cShape1.Radius + lShape1.Radius && deltap > cShape1.Radius - lShape1.Radius)
                {
                    isContact = true;
                }
            }
        }
        if (isContact)
        {
            ConcactInfo concactInfo = new ConcactInfo();
            concactInfo.Body1 = cbody;
            concactInfo.Body2 = jTarbody;
            concactInfo.Type = 1;
            dispatchContactEvent(concactInfo);
            return true;
        }
        IPhysicsEvent eventDispter = cbody.EventDispter;
        if (eventDispter != null)               //如果因为角色上升分离两个方块立刻回调事件 然后清除碰撞对象
        {
            if (cbody.CollideBodys.ContainsKey(jTarbody.Id))
            {
                var contactInfo = new ConcactInfo();         //onContactPost 这个事件没有作用
                contactInfo.Body1 = cbody;
                contactInfo.Body2 = jTarbody;
                contactInfo.Type = 0;
                dispatchContactEvent(contactInfo);
            }
        }
        return false;
    }
    /// <summary>
    /// 圆与圆触发器碰撞检测
    /// </summary>
    /// <returns></returns>
    public bool check2Circle(CircleShape cShape1, CircleShape cShape2)
    {

        PhysicsBody cbody = cShape1.Body;               //玩家
        PhysicsBody jTarbody = cShape2.Body;            //地面
        bool isContact = false;
        Vector2 curPos = cbody.Pos;
        Vector2 curPos1 = jTarbody.Pos;
        if (cShape1.IsTrigger)
        {
            // The test is inclusive: centres exactly r1 + r2 apart count. Example: radii 1 and 0.5
            // with centres 1.5 apart are in contact. Only the mover's trigger flag is read, not
            // the target's.
            if (Vector2.Distance(curPos, curPos1) <= cShape1.Radius + cShape2.Radius)
            {
                isContact = true;
            }
        }
        if (isContact)
        {
            ConcactInfo concactInfo = new ConcactInfo();
            concactInfo.Body1 = cbody;
            concactInfo.Body2 = jTarbody;
            concactInfo.Type = 1;
            dispatchContactEvent(concactInfo);
            return true;
        }
        IPhysicsEvent eventDispter = cbody.EventDispter;
        if (eventDispter != null)               //如果因为角色上升分离两个方块立刻回调事件 然后清除碰撞对象
        {
            if (cbody.CollideBodys.ContainsKey(jTarbody.Id))
            {
                var contactInfo = new ConcactInfo();         //onContactPost 这个事件没有作用
                contactInfo.Body1 = cbody;
                contactInfo.Body2 = jTarbody;
                contactInfo.Type = 0;
                dispatchContactEvent(contactInfo);
            }
        }
        return false;
    }


    /// <summary>
    /// 两Body 碰撞检测
    /// </summary>
    /// <returns></returns>
    public bool check2BodyCollider(BaseShape cShape1, BaseShape cShape2)
    {
        // Because of the argument order from collisionCheck, cbody is the target and jTarbody the
        // moving body. Body1 is therefore the target, and the separation check reads the target's
        // dispatcher and map.
        PhysicsBody cbody = cShape1.Body;               //玩家
        PhysicsBody jTarbody = cShape2.Body;            //地面
        bool isContact = false;
        // Both bodies need a BodyCollider2D; without one the pair can only end a recorded contact,
        // never start one.
        if (cbody.BodyCollider2D != null && jTarbody.BodyCollider2D != null)
        {
            // Unity's OverlapCollider fills at most the buffer's length, so only the first 20
            // overlaps are seen. Unfilled slots stay null and never equal the other body's
            // collider. A new buffer is allocated on every call.
            Collider2D[] collider2Ds = new Collider2D[20] ;
            cbody.BodyCollider2D.OverlapCollider(new ContactFilter2D(), collider2Ds);
            for (int i = 0; i < collider2Ds.Length; i++)
            {
                if (collider2Ds[i] == jTarbody.BodyCollider2D)
                {
                    isContact = true;
                    break;
                }
            }

        }
        if (isContact)
        {
            ConcactInfo concactInfo = new ConcactInfo();
            concactInfo.Body1 = cbody;
            concactInfo.Body2 = jTarbody;
            concactInfo.Type = 1;
            dispatchContactEvent(concactInfo);
            return true;
        }
        IPhysicsEvent eventDispter = cbody.EventDispter;
        if (eventDispter != null)               //如果因为角色上升分离两个方块立刻回调事件 然后清除碰撞对象
        {
            if (cbody.CollideBodys.ContainsKey(jTarbody.Id))
            {
                var contactInfo = new ConcactInfo();         //onContactPost 这个事件没有作用
                contactInfo.Body1 = cbody;
                contactInfo.Body2 = jTarbody;
                contactInfo.Type = 0;
                dispatchContactEvent(contactInfo);
            }
        }
        return false;
    }

    /// <summary>
    /// 矩形与圆碰撞检测
    /// </summary>
    /// <returns></returns>
    public bool checkRectAndCircle(RectShape rShape1, CircleShape cShape1, Vector2 cVel)
    {
        //被检测body 上一次位置修正
        PhysicsBody cbody = cShape1.Body;               //玩家
        // This tests a trigger circle against a rectangle, with the circle's body as Body1. It
        // checks the rectangle grown by the radius with rounded corners: the centre must lie
        // inside the rectangle widened by r on both sides, or heightened by r at top and bottom,
        // or within r of a corner.
        PhysicsBody jTarbody = rShape1.Body;            //地面
        bool isContact = false;
        Vector2 curPos = cbody.Pos;
        if (cShape1.IsTrigger)
        {
            //判断需矫正坐标点状态
            Vector2 LBotPos = rShape1.getLBottomPos();
            Vector2 LBotPos2 = new Vector2(LBotPos.x - cShape1.Radius, LBotPos.y);
            Vector2 LBotPos3 = new Vector2(LBotPos.x, LBotPos.y - cShape1.Radius);
            // Example: a rectangle from (0,0), 4 wide and 2 high, with r = 1 gives r1 over x
            // -1..5, y 0..2 and r2 over x 0..4, y -1..3. A centre at (4.5, 2.5) is in neither, but
            // it is about 0.71 from corner (4,2), so it touches. At (4.9, 2.9) that distance is
            // about 1.27, so it does not.
            Rect r1 = new Rect(LBotPos2, new Vector2(rShape1.Width + cShape1.Radius * 2, rShape1.Height));
            Rect r2 = new Rect(LBotPos3, new Vector2(rShape1.Width, rShape1.Height + cShape1.Radius * 2));
            Vector3 curPosV3 = new Vector3(curPos.x, curPos.y, 0);
            if (r1.Contains(curPosV3) || r2.Contains(curPosV3))
            {
                //没有判断准确 只判断是否处于
                //已经入内
                isContact = true;
            }
            else
            {
                // Corner distances are checked only when neither band holds the centre, and the
                // loop stops at the first corner within range.
                for (int i = 0; i < 4; i++)
                {
                    switch (i)
                    {
                        case 0:
                            {
                                Vector2 LBotPos4 = rShape1.getLBottomPos();
                                float distance = Mathf.Sqrt(Mathf.Pow(curPos.x - LBotPos4.x, 2) + Mathf.Pow(curPos.y - LBotPos4.y, 2));
                                if (distance <= cShape1.Radius)
                                {
                                    isContact = true;
                                }
                                break;
                            }
                        case 1:
                            {
                                Vector2 LBotPos4 = rShape1.getLTopPos();
                                float distance = Mathf.Sqrt(Mathf.Pow(curPos.x - LBotPos4.x, 2) + Mathf.Pow(curPos.y - LBotPos4.y, 2));
                                if (distance <= cShape1.Radius)
                                {
                                    isContact = true;
                                }
                                break;
                            }
                        case 2:
                            {
                                Vector2 LBotPos4 = rShape1.getRBottomPos();
                                float distance = Mathf.Sqrt(Mathf.Pow(curPos.x - LBotPos4.x, 2) + Mathf.Pow(curPos.y - LBotPos4.y, 2));
                                if (distance <= cShape1.Radius)
                                {
                                    isContact = true;
                                }
                                break;
                            }
                        case 3:
                            {
                                Vector2 LBotPos4 = rShape1.getRTopPos();
                                float distance = Mathf.Sqrt(Mathf.Pow(curPos.x - LBotPos4.x, 2) + Mathf.Pow(curPos.y - LBotPos4.y, 2));
                                if (distance <= cShape1.Radius)
                                {
                                    isContact = true;
                                }
                                break;
                            }
                    }
                    if (isContact)
                    {
                        break;
                    }
                }
            }
        }
        if (isContact)
        {
            //如果发生碰撞 清除碰撞方向的速度
            ConcactInfo concactInfo = new ConcactInfo();
            concactInfo.Body1 = cbody;
            concactInfo.Body2 = jTarbody;
            concactInfo.Type = 1;
            dispatchContactEvent(concactInfo);
            return true;
        }

        IPhysicsEvent eventDispter = cbody.EventDispter;
        if (eventDispter != null)               //如果因为角色上升分离两个方块立刻回调事件 然后清除碰撞对象
        {
            if (cbody.CollideBodys.ContainsKey(jTarbody.Id))
            {
                var contactInfo = new ConcactInfo();         //onContactPost 这个事件没有作用
                contactInfo.Body1 = cbody;
                contactInfo.Body2 = jTarbody;
                contactInfo.Type = 0;
                dispatchContactEvent(contactInfo);
            }
        }

        return false;
    }
    /// <summary>
    /// 矩形与半圆圆碰撞检测
    /// </summary>
    /// <returns></returns>
    public bool checkRectAndHalfCircle(RectShape rShape1, HalfCircleShape cShape1, Vector2 cVel)
    {
        //被检测body 上一次位置修正
        PhysicsBody cbody = cShape1.Body;               //玩家
        // This is the same rounded-rectangle test as checkRectAndCircle, with the half circle's
        // body as Body1. A rectangle whose top edge is below the centre's y is ignored before any
        // band or corner test runs.
        PhysicsBody jTarbody = rShape1.Body;            //地面
        bool isContact = false;
        Vector2 curPos = cbody.Pos;
        Vector2 velocity = cVel;
        if (cShape1.IsTrigger)
        {

            //判断需矫正坐标点状态
            if (rShape1.getLTopPos().y >= curPos.y)         //和矩形的最上边比较
            {
                Vector2 LBotPos = rShape1.getLBottomPos();
                Vector2 LBotPos2 = new Vector2(LBotPos.x - cShape1.Radius, LBotPos.y);
                Vector2 LBotPos3 = new Vector2(LBotPos.x, LBotPos.y - cShape1.Radius);
                Rect r1 = new Rect(LBotPos2, new Vector2(rShape1.Width + cShape1.Radius * 2, rShape1.Height));
                Rect r2 = new Rect(LBotPos3, new Vector2(rShape1.Width, rShape1.Height + cShape1.Radius * 2));
                Vector3 curPosV3 = new Vector3(curPos.x, curPos.y, 0);
                if (r1.Contains(curPosV3) || r2.Contains(curPosV3))
                {
                    //没有判断准确 只判断是否处于
                    //已经入内
                    isContact = true;
                }
                else
                {
                    for (int i = 0; i < 4; i++)
                    {
                        switch (i)
                        {
                            case 0:
                                {
                                    Vector2 LBotPos4 = rShape1.getLBottomPos();
                                    float distance = Mathf.Sqrt(Mathf.Pow(curPos.x - LBotPos4.x, 2) + Mathf.Pow(curPos.y - LBotPos4.y, 2));
                                    if (distance <= cShape1.Radius)
                                    {
                                        isContact = true;
                                    }
                                    break;
                                }
                            case 1:
                                {
                                    Vector2 LBotPos4 = rShape1.getLTopPos();
                                    float distance = Mathf.Sqrt(Mathf.Pow(curPos.x - LBotPos4.x, 2) + Mathf.Pow(curPos.y - LBotPos4.y, 2));
                                    if (distance <= cShape1.Radius)
                                    {
                                        isContact = true;
                                    }
                                    break;
                                }
                            case 2:
                                {
                                    Vector2 LBotPos4 = rShape1.getRBottomPos();
                                    float distance = Mathf.Sqrt(Mathf.Pow(curPos.x - LBotPos4.x, 2) + Mathf.Pow(curPos.y - LBotPos4.y, 2));
                                    if (distance <= cShape1.Radius)
                                    {
                                        isContact = true;
                                    }
                                    break;
                                }
                            case 3:
                                {
                                    Vector2 LBotPos4 = rShape1.getRTopPos();
                                    float distance = Mathf.Sqrt(Mathf.Pow(curPos.x - LBotPos4.x, 2) + Mathf.Pow(curPos.y - LBotPos4.y, 2));
                                    if (distance <= cShape1.Radius)
                                    {
                                        isContact = true;
                                    }
                                    break;
                                }
                        }
                        if (isContact)
                        {
                            break;
                        }
                    }
                }
            }
        }
        if (isContact)
        {
            //如果发生碰撞 清除碰撞方向的速度
            ConcactInfo concactInfo = new ConcactInfo();
            concactInfo.Body1 = cbody;
            concactInfo.Body2 = jTarbody;
            concactInfo.Type = 1;
            dispatchContactEvent(concactInfo);
            return true;
        }

        IPhysicsEvent eventDispter = cbody.EventDispter;
        if (eventDispter != null)               //如果因为角色上升分离两个方块立刻回调事件 然后清除碰撞对象
        {
            if (cbody.CollideBodys.ContainsKey(jTarbody.Id))
            {
                var contactInfo = new ConcactInfo();         //onContactPost 这个事件没有作用
                contactInfo.Body1 = cbody;
                contactInfo.Body2 = jTarbody;
                contactInfo.Type = 0;
                dispatchContactEvent(contactInfo);
            }
        }

        return false;

    }
    //调度碰撞事件
    public void dispatchContactEvent(ConcactInfo concactInfo)
    {
        // This keeps each side's CollideBodys in step with its callbacks. Both sides get the same
        // ConcactInfo, Body1's handler first. Each side is handled on its own, and a side without
        // a dispatcher neither records partners nor hears anything.
        PhysicsBody cbody = concactInfo.Body1;                  //玩家
        PhysicsBody jTarbody = concactInfo.Body2;               //地面
        if (concactInfo.Type == 1)          //发生碰撞的时候
        {
            IPhysicsEvent eventDispter = cbody.EventDispter;
            if (eventDispter != null)
            {
                // The first Type 1 report for a pair adds the partner and fires onContactBegin;
                // every later report while it stays recorded fires onContactPost. Example: three
                // steps of overlap give begin, post, post on each side that has a dispatcher.
                if (!cbody.CollideBodys.ContainsKey(jTarbody.Id))
                {
                    cbody.CollideBodys.Add(jTarbody.Id, jTarbody);
                    eventDispter.onContactBegin(concactInfo);
                }
                else
                {
                    eventDispter.onContactPost(concactInfo);
                }

            }
            // Body2's side is updated even when Body1 has no dispatcher, so a pair can end up
            // recorded on one side only.
            eventDispter = jTarbody.EventDispter;
            if (eventDispter != null)
            {
                if (!jTarbody.CollideBodys.ContainsKey(cbody.Id))
                {
                    jTarbody.CollideBodys.Add(cbody.Id, cbody);
                    eventDispter.onContactBegin(concactInfo);
                }
                else
                {
                    eventDispter.onContactPost(concactInfo);
                }
            }
        }
        else if (concactInfo.Type == 0)             //没有碰撞 但是之前存在碰撞关系 现在分离
        {
            // For Type 0, onContactEnd runs before the entry is removed, so the handler can still
            // find the partner in its map. A side that never recorded the pair gets no end event.
            // Any Type other than 0 or 1 does nothing.
            IPhysicsEvent eventDispter = cbody.EventDispter;
            if (eventDispter != null)
            {

                if (cbody.CollideBodys.ContainsKey(jTarbody.Id))
                {
                    eventDispter.onContactEnd(concactInfo);
                    cbody.CollideBodys.Remove(jTarbody.Id);
                }
            }
            eventDispter = jTarbody.EventDispter;
            if (eventDispter != null)
            {
                if (jTarbody.CollideBodys.ContainsKey(cbody.Id))
                {
                    eventDispter.onContactEnd(concactInfo);
                    jTarbody.CollideBodys.Remove(cbody.Id);
                }
            }
        }
    }
    #region  方法
    /// <summary>
    /// 区域矩形和物体矩形重叠
    /// </summary>
    /// <param name="rect">矩形位置</param>
    /// <param name="categoryBit">1</param>
    /// <param name="maskBit">2</param>
    /// <param name="groupBit">3</param>
    /// <returns>矩形重叠物体</returns>
    public List<PhysicsBody> OverlapRectAndRectOne(Rect rect, int categoryBit, int maskBit, int groupBit = 0)
    {
        // This returns null, not an empty list, when nothing matches, and otherwise a one-element
        // list with the first match found while enumerating the bodies.
        List<PhysicsBody> list = null;
        foreach (var item in Instance.Bodys.Values)
        {
            if (item.Active)
            {
                for (int i = 0; i < item.Shapes.Count; i++)
                {
                    BaseShape shape2 = item.Shapes[i];
                    if (shape2.MShapeType == ShapeType.Rectangle)
                    {
                        RectShape rectShape2 = shape2 as RectShape;
                        // Filtering here differs from collisionCheck. The target's CategoryBit
                        // must equal maskBit exactly, the caller's categoryBit must share a bit
                        // with the target's MaskBit, and GroudBit must equal groupBit, so the
                        // default 0 matches only ungrouped shapes. Example: maskBit 4 matches
                        // category 4 but not category 6.
                        if (shape2.CategoryBit != maskBit ||
                                   (categoryBit & shape2.MaskBit) == 0 ||
                                 shape2.GroudBit != groupBit)      //掩码过滤

                        //完全不相关过滤
                        {
                            continue;
                        }
                        Rect r2 = rectShape2.getBoundRect();            //小组来掩码来
                        if (rect.Overlaps(r2))
                        {
                            if (list == null)
                            {
                                list = new List<PhysicsBody>();
                            }
                            list.Add(item);
                            // The method returns at once, so later shapes and bodies are never
                            // examined.
                            return list;
                        }
                    }
                }
            }
        }
        return list;
    }
    /// <summary>
    /// 区域矩形和物体矩形重叠  所有
    /// </summary>
    /// <param name="rect">矩形位置</param>
    /// <param name="categoryBit">1</param>
    /// <param name="maskBit">2</param>
    /// <returns>矩形重叠物体</returns>
    public List<PhysicsBody> OverlapRectAndRectAll(Rect rect, int categoryBit, int maskBit)
    {
        // This applies the same filtering without the group test and collects every overlap. The
        // result is null when empty, and a body is added once per matching rectangle shape, so it
        // can appear more than once.
        List<PhysicsBody> list = null;
        foreach (var item in Instance.Bodys.Values)
        {
            if (item.Active)
            {
                for (int i = 0; i < item.Shapes.Count; i++)
                {
                    BaseShape shape2 = item.Shapes[i];
                    if (shape2.MShapeType == ShapeType.Rectangle)
                    {
                        RectShape rectShape2 = shape2 as RectShape;
                        if (shape2.CategoryBit != maskBit ||
                                   (categoryBit & shape2.MaskBit) == 0)      //掩码过滤

                        //完全不相关过滤
                        {
                            continue;
                        }
                        Rect r2 = rectShape2.getBoundRect();            //小组来掩码来
                        if (rect.Overlaps(r2))
                        {
                            if (list == null)
                            {
                                list = new List<PhysicsBody>();
                            }
                            list.Add(item);
                        }
                    }
                }
            }
        }
        return list;
    }
    /// <summary>
    /// 区域圆形和物体矩形重叠
    /// </summary>
    /// <param name="pos">圆心位置</param>
    /// <param name="r">半径</param>
    /// <param name="categoryBit">1</param>
    /// <param name="maskBit">2</param>
    /// <returns>矩形重叠物体</returns>
    public List<PhysicsBody> OverlapCircleAll(Vector2 pos, float r, int categoryBit, int maskBit)
    {
        List<PhysicsBody> list = null;
        foreach (var item in Instance.Bodys.Values)
        {
            if (item.Active)
            {
                for (int i = 0; i < item.Shapes.Count; i++)
                {
                    BaseShape shape2 = item.Shapes[i];
                    if (shape2.MShapeType == ShapeType.Rectangle)
                    {
                        RectShape rectShape2 = shape2 as RectShape;

                        // Unlike the other queries, both filters here are bitwise: maskBit only
                        // has to share a bit with the target's CategoryBit, so maskBit 6 matches
                        // category 4 or category 2.
                        if ((maskBit &shape2.CategoryBit) == 0 ||
                                    (categoryBit & shape2.MaskBit) == 0)      //掩码过滤

                        //完全不相关过滤
                        {
                            continue;
                        }
                        bool isContact = false;                  
                        // Only rectangle shapes are considered, using the same band-and-corner
                        // test as checkRectAndCircle with pos as the centre and r as the radius.
                        Vector2 RectAndPos = rectShape2.getLBottomPos();   
                        Vector2 LBotPos2 = new Vector2(RectAndPos.x - r, RectAndPos.y);
                        Vector2 LBotPos3 = new Vector2(RectAndPos.x, RectAndPos.y - r);
                        Rect r1 = new Rect(LBotPos2, new Vector2(rectShape2.Width + r * 2, rectShape2.Height));
                        Rect r2 = new Rect(LBotPos3, new Vector2(rectShape2.Width, rectShape2.Height + r * 2));
                        Vector3 curPosV3 = new Vector3(pos.x, pos.y, 0);
                        if (r1.Contains(curPosV3) || r2.Contains(curPosV3))
                        {
                            //没有判断准确 只判断是否处于
                            //已经入内
                            isContact = true;
                        }
                        else
                        {
                            for (int j = 0; j < 4; j++)
                            {
                                switch (j)
                                {
                                    case 0:
                                        {
                                            Vector2 LBotPos4 = rectShape2.getLBottomPos();
                                            float distance = Mathf.Sqrt(Mathf.Pow(pos.x - LBotPos4.x, 2) + Mathf.Pow(pos.y - LBotPos4.y, 2));
                                            if (distance <= r)
                                            {
                                                isContact = true;
                                            }
                                            break;
                                        }
                                    case 1:
                                        {
                                            Vector2 LBotPos4 = rectShape2.getLTopPos();
                                            float distance = Mathf.Sqrt(Mathf.Pow(pos.x - LBotPos4.x, 2) + Mathf.Pow(pos.y - LBotPos4.y, 2));
                                            if (distance <= r)
                                            {
                                                isContact = true;
                                            }
                                            break;
                                        }
                                    case 2:
                                        {
                                            Vector2 LBotPos4 = rectShape2.getRBottomPos();
                                            float distance = Mathf.Sqrt(Mathf.Pow(pos.x - LBotPos4.x, 2) + Mathf.Pow(pos.y - LBotPos4.y, 2));
                                            if (distance <= r)
                                            {
                                                isContact = true;
                                            }
                                            break;
                                        }
                                    case 3:
                                        {
                                            Vector2 LBotPos4 = rectShape2.getRTopPos();
                                            float distance = Mathf.Sqrt(Mathf.Pow(pos.x - LBotPos4.x, 2) + Mathf.Pow(pos.y - LBotPos4.y, 2));
                                            if (distance <= r)
                                            {
                                                isContact = true;
                                            }
                                            break;
                                        }
                                }
                                if (isContact)
                                {
                                    break;
                                }
                            }
                        }


                        // A body is added once per rectangle shape that matches, and the list
                        // stays null when nothing matched.
                        if (isContact)
                        {
                            if (list == null)
                            {
                                list = new List<PhysicsBody>();
                            }
                            list.Add(item);
                        }
                    }
                }
            }
        }
        return list;
    }
    /// <summary>
    /// 物理世界中和矩形相交的物理对象
    /// </summary>
    /// <param name="rect">表示区域的一个矩形</param>
    /// <param name="categoryBit">物体种类的Bitmask</param>
    /// <param name="maskBit">物体掩码的Bitmask</param>
    /// <returns>是否有物体与矩形区域重叠</returns>
    public bool OverlapRect(Rect rect, int categoryBit, int maskBit)
    {
        // Returns true at the first hit. The filters match OverlapRectAndRectAll. Rectangles match
        // on bound overlap, while lines match only when they are triggers and either have an
        // endpoint inside rect or cross one of its edges. Other shape types never match.
        foreach (var item in Instance.Bodys.Values)
        {
            if (item.Active)
            {
                for (int i = 0; i < item.Shapes.Count; i++)
                {
                    BaseShape shape2 = item.Shapes[i];
                    if ((categoryBit & shape2.MaskBit) == 0 ||
                                 shape2.CategoryBit != maskBit)      //掩码过滤

                    //完全不相关过滤
                    {
                        continue;
                    }

                    if (shape2.MShapeType == ShapeType.Rectangle)
                    {
                        RectShape rectShape2 = shape2 as RectShape;
                        Rect r2 = rectShape2.getBoundRect();
                        if (rect.Overlaps(r2))
                        {
                            return true;
                        }
                    }
                    else if (shape2.MShapeType == ShapeType.Line)
                    {
                        LineShape lineShape2 = shape2 as LineShape;
                        // Non-trigger lines are never tested here, which is the reverse of
                        // RayTest: that method looks only at non-trigger shapes.
                        if (lineShape2.IsTrigger)
                        {
                            //线的端点在矩形内  所有的OK
                            if (rect.Contains(lineShape2.getV3Point1()) || rect.Contains(lineShape2.getV3Point2()))
                            {
                                return true;
                            }
                            //线在矩形边线内的情况
                            Vector2 crossPos = new Vector2(0, 0);
                            // The edges are bottom (min to xMax,yMin), right (xMax,yMin to max),
                            // left (min to xMin,yMax) and top (xMin,yMax to max). crossPos is
                            // rewritten for each edge, so one vector serves all four.
                            for (int j = 0; j < 4; j++)
                            {
                                switch (j)
                                {
                                    case 0:
                                        {
                                            crossPos.x = rect.xMax;
                                            crossPos.y = rect.yMin;
                                            bool isContact = PhysicsUtil.IsLineSegmentIntersect(rect.min, crossPos, lineShape2.getPoint1(), lineShape2.getPoint2());
                                            if (isContact)
                                            {
                                                return true;
                                            }
                                            break;
                                        }
                                    case 1:
                                        {
                                            crossPos.x = rect.xMax;
                                            crossPos.y = rect.yMin;
                                            bool isContact = PhysicsUtil.IsLineSegmentIntersect(crossPos, rect.max, lineShape2.getPoint1(), lineShape2.getPoint2());
                                            if (isContact)
                                            {
                                                return true;
                                            }
                                            break;
                                        }
                                    case 2:
                                        {
                                            crossPos.x = rect.xMin;
                                            crossPos.y = rect.yMax;
                                            bool isContact = PhysicsUtil.IsLineSegmentIntersect(rect.min, crossPos, lineShape2.getPoint1(), lineShape2.getPoint2());
                                            if (isContact)
                                            {
                                                return true;
                                            }
                                            break;
                                        }
                                    case 3:
                                        {
                                            crossPos.x = rect.xMin;
                                            crossPos.y = rect.yMax;
                                            bool isContact = PhysicsUtil.IsLineSegmentIntersect(crossPos, rect.max, lineShape2.getPoint1(), lineShape2.getPoint2());
                                            if (isContact)
                                            {
                                                return true;
                                            }
                                            break;
                                        }
                                }
                            }
                        }
                    }
                }
            }
        }
        return false;
    }

    //关卡地点事件 线碰撞 检测射线穿越
    //射线碰撞检测
    public bool RayTest(Vector2 fo, Vector2 to, int filterCateg)
    {
        // Tests the segment from fo to to against every active shape whose CategoryBit shares a
        // bit with filterCateg, and returns true on the first hit. It reports neither the body nor
        // the point, and trigger rectangles and trigger lines are passed over.
        foreach (var item in Instance.Bodys.Values)
        {
            if (item.Active)
            {
                for (int i = 0; i < item.Shapes.Count; i++)
                {
                    BaseShape shape2 = item.Shapes[i];
                    //筛选碰撞分类
                    if ((shape2.CategoryBit & filterCateg) == 0)      //掩码过滤  
                    {
                        continue;
                    }
                    if (shape2.MShapeType == ShapeType.Rectangle)        //矩形矩形
                    {
                        RectShape rectShape2 = shape2 as RectShape;
                        bool isContact = false;
                        if (!rectShape2.IsTrigger)
                        {
                            Rect r = rectShape2.getBoundRect();
                            // A rectangle counts only when the segment crosses one of its edges,
                            // so a segment lying wholly inside it does not register. GetCrossPoint
                            // writes the crossing into the shared tempPos, which is not used
                            // afterwards here.
                            for (int j = 0; j < 4; j++)
                            {
                                switch (j)
                                {
                                    case 0:
                                        {
                                            isContact = PhysicsUtil.GetCrossPoint(rectShape2.getLBottomPos(), rectShape2.getRBottomPos(), fo, to, ref tempPos);
                                            break;
                                        }
                                    case 1:
                                        {
                                            isContact = PhysicsUtil.GetCrossPoint(rectShape2.getRBottomPos(), rectShape2.getRTopPos(), fo, to, ref tempPos);
                                            break;
                                        }
                                    case 2:
                                        {
                                            isContact = PhysicsUtil.GetCrossPoint(rectShape2.getLBottomPos(), rectShape2.getLTopPos(), fo, to, ref tempPos);
                                            break;
                                        }
                                    case 3:
                                        {
                                            isContact = PhysicsUtil.GetCrossPoint(rectShape2.getLTopPos(), rectShape2.getRTopPos(), fo, to, ref tempPos);
                                            break;
                                        }
                                    default:
                                        break;
                                }
                                if (isContact)
                                {
                                    return true;
                                }
                            }

                        }
                    }
                    else if (shape2.MShapeType == ShapeType.Line) //矩形线
                    {
                        LineShape lineShape2 = shape2 as LineShape;
                        // Lines are tested with IsLineSegmentIntersect, which gives no crossing
                        // point and leaves tempPos alone.
                        if (!lineShape2.IsTrigger)            //不是触发器才做检测
                        {
                            //线相交计算 相交不保存 直接返回true
                            bool isContact = PhysicsUtil.IsLineSegmentIntersect(lineShape2.getPoint1(), lineShape2.getPoint2(), fo, to);
                            if (isContact)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
        }
        return false;
    }
    #endregion
}
