/*
 * Drives PhysicsWorld step by step with hand-built bodies and checks positions, velocities and the
 * contact callbacks that a Recorder writes down. floor builds a static 10-by-1 rectangle at the
 * origin, with its top at y 0.5, that collides with the hero category, and box builds a 1-by-1
 * hero body that collides with the floor category. newWorld and Dispose both call destory, so each
 * test starts from an empty singleton world and leaves one behind. The tests cover landing, mask
 * filtering, triggers, a line against a circle, bodies created inside a contact callback, the
 * fall-speed clamp and a one-way floor.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The battle's own 2D physics as the lock-step battle uses it: PhysicsWorld.update steps every
/// body (X then Y, gravity, Velocity/60) and reports contacts to the bodies' IPhysicsEvent.
/// </summary>
public class PhysicsTests : IDisposable
{
    // the world is one per process (the battle's singleton): leave it empty for the next test
    public void Dispose()
    {
        PhysicsWorld.Instance.destory();
    }

    /// <summary>
    /// Records contact callbacks in order as text; pre-contact calls are ignored, and each end
    /// entry carries no direction.
    /// </summary>
    class Recorder : IPhysicsEvent
    {
        public List<string> events = new List<string>();
        public void onContactBegin(ConcactInfo info) { events.Add("begin:" + info.Dir); }
        public void onContactPre(ConcactInfo info) { }
        public void onContactPost(ConcactInfo info) { events.Add("post:" + info.Dir); }
        public void onContactEnd(ConcactInfo info) { events.Add("end"); }
    }

    static PhysicsWorld newWorld()
    {
        PhysicsWorld.Instance.destory();
        return PhysicsWorld.Instance;
    }

    static PhysicsBody floor(PhysicsWorld world)
    {
        PhysicsBody body = world.createBody();
        body.IsStatic = true;
        body.Pos = new Vector2(0, 0);
        body.createShape(new ShapeInfo { type = ShapeType.Rect, width = 10, height = 1, categoryBit = Constant.FloorBit, maskBit = Constant.HeroBit });
        return body;
    }

    static PhysicsBody box(PhysicsWorld world, float y, bool trigger, Recorder recorder)
    {
        PhysicsBody body = world.createBody();
        body.Pos = new Vector2(0, y);
        // A GameObject is attached so the tests can check that the world copies the body's
        // position to its transform.
        body.MGameObject = new GameObject("box");
        body.EventDispter = recorder;
        body.createShape(new ShapeInfo { type = ShapeType.Rect, width = 1, height = 1, isTrigger = trigger, categoryBit = Constant.HeroBit, maskBit = Constant.FloorBit });
        return body;
    }

    [Fact]
    public void BodyFallsLandsOnTheFloorAndReportsTheContactBelow()
    {
        PhysicsWorld world = newWorld();
        PhysicsBody ground = floor(world);
        Recorder recorder = new Recorder();
        PhysicsBody body = box(world, 3, false, recorder);

        world.update();
        // One step: gravity -10 gives vy -10/60, and the body moves vy/60.
        Assert.Equal(-10f / 60, body.Velocity.y, 4);
        // Worked numbers: velocity -10/60 ≈ -0.1667 after the first step, so y moves by -0.1667/60
        // ≈ -0.00278, from 3 to about 2.99722.
        Assert.Equal(3 - 10f / 60 / 60, body.Pos.y, 4);

        for (int i = 0; i < 120; i++)
        {
            world.update();
        }
        // It rests on the floor's top (0.5) with its half height above it, and stops falling.
        Assert.Equal(1f, body.Pos.y, 3);
        Assert.Equal(0f, body.Velocity.y);
        Assert.Equal(body.Pos.y, body.MGameObject.transform.position.y);
        // Landing must raise begin with direction DOWN as the first callback, and post-contact
        // calls with DOWN must follow while the body rests on the floor.
        Assert.Equal("begin:" + ContactDir.DOWN, recorder.events[0]);
        Assert.Contains("post:" + ContactDir.DOWN, recorder.events);
        // The resting contact is kept in the body's CollideBodys under the floor's Id.
        Assert.True(body.CollideBodys.ContainsKey(ground.Id));
    }

    [Fact]
    public void BodyAsWideAsTheFloorLandsOnItToo()
    {
        PhysicsWorld world = newWorld();
        floor(world);
        PhysicsBody body = world.createBody();
        body.Pos = new Vector2(0, 3);
        body.createShape(new ShapeInfo { type = ShapeType.Rect, width = 10, height = 1, categoryBit = Constant.HeroBit, maskBit = Constant.FloorBit });

        for (int i = 0; i < 120; i++)
        {
            world.update();
        }
        // Its sides flush with the floor's, it rests on the floor's top as a narrower body does.
        Assert.Equal(1f, body.Pos.y, 3);
        Assert.Equal(0f, body.Velocity.y);
    }

    [Fact]
    public void BodyWithoutTheFloorInItsMaskFallsThrough()
    {
        PhysicsWorld world = newWorld();
        floor(world);
        Recorder recorder = new Recorder();
        PhysicsBody body = box(world, 3, false, recorder);
        // With a mask of 0 the box matches no category, so it falls through the floor with no
        // callbacks at all.
        body.Shapes[0].MaskBit = 0;

        for (int i = 0; i < 120; i++)
        {
            world.update();
        }
        Assert.True(body.Pos.y < -1);
        Assert.Empty(recorder.events);
    }

    [Fact]
    public void TriggerReportsTheFloorWithoutStopping()
    {
        PhysicsWorld world = newWorld();
        floor(world);
        Recorder recorder = new Recorder();
        PhysicsBody body = box(world, 3, true, recorder);

        for (int i = 0; i < 180; i++)
        {
            world.update();
        }
        Assert.True(body.Pos.y < -1);
        // A trigger's begin carries direction 0 rather than DOWN, and because the box keeps
        // falling past the floor, the last callback is end.
        Assert.Equal("begin:0", recorder.events[0]);
        Assert.Equal("end", recorder.events[recorder.events.Count - 1]);
    }

    [Fact]
    public void LineCrossesACircleTriggerAndLeavesIt()
    {
        PhysicsWorld world = newWorld();
        PhysicsBody line = world.createBody();
        line.IsStatic = true;
        line.Pos = new Vector2(0, 0);
        line.createShape(new ShapeInfo { type = ShapeType.Line, offsetXp1 = -2, offsetYp1 = 1, offsetXp2 = 2, offsetYp2 = -1, categoryBit = Constant.FloorBit, maskBit = Constant.BulletBit });
        // The line's points are the body's position plus the two offsets given in the ShapeInfo.
        Assert.Equal(new Vector2(-2, 1), ((LineShape)line.Shapes[0]).getPoint1());

        Recorder recorder = new Recorder();
        PhysicsBody ball = world.createBody();
        // With gravity and the speed limit off, a velocity of -60 moves the ball exactly 1 unit
        // per step, so each step's position is known.
        ball.GravitySacel = 0;
        ball.LimitSpeed = false;
        ball.Pos = new Vector2(0, 2);
        ball.Velocity = new Vector2(0, -60);
        ball.EventDispter = recorder;
        ball.createShape(new ShapeInfo { type = ShapeType.Circle, radius = 0.5f, isTrigger = true, categoryBit = Constant.BulletBit, maskBit = Constant.FloorBit });

        // Steps of 1 unit: y 1 (distance to the line 0.89, apart), y 0 (on it), y -1, y -2 (apart).
        world.update();
        Assert.Empty(recorder.events);
        world.update();
        Assert.Equal(new[] { "begin:0" }, recorder.events);
        world.update();
        world.update();
        Assert.Equal(new[] { "begin:0", "end" }, recorder.events);
        Assert.Equal(-2f, ball.Pos.y, 4);
    }

    class Spawner : IPhysicsEvent
    {
        public PhysicsBody spawned;
        public void onContactBegin(ConcactInfo info)
        {
            spawned = PhysicsWorld.Instance.createBody();
            spawned.Pos = new Vector2(5, 5);
        }
        public void onContactPre(ConcactInfo info) { }
        public void onContactPost(ConcactInfo info) { }
        public void onContactEnd(ConcactInfo info) { }
    }

    [Fact]
    public void BodyMadeByAContactHandlerMovesFromTheNextStep()
    {
        PhysicsWorld world = newWorld();
        floor(world);
        Spawner spawner = new Spawner();
        PhysicsBody body = world.createBody();
        // Placed 0.001 above its resting height, so the first step already touches the floor and
        // begin fires during that step.
        body.Pos = new Vector2(0, 1.001f);
        body.EventDispter = spawner;
        body.createShape(new ShapeInfo { type = ShapeType.Rect, width = 1, height = 1, categoryBit = Constant.HeroBit, maskBit = Constant.FloorBit });

        world.update();
        Assert.NotNull(spawner.spawned);
        // A body created inside a callback is not moved in the step that created it, so it is
        // still at y 5; it is moved from the next step on and stays in Bodys.
        Assert.Equal(5f, spawner.spawned.Pos.y);
        world.update();
        Assert.True(spawner.spawned.Pos.y < 5f);
        Assert.True(world.Bodys.ContainsKey(spawner.spawned.Id));
    }

    [Fact]
    public void FallingSpeedIsClampedUnlessTheLimitIsLifted()
    {
        PhysicsWorld world = newWorld();
        PhysicsBody body = world.createBody();
        body.Velocity = new Vector2(3, -30);
        world.update();
        // A downward speed of 30 is clamped to MaxFallSpeed, while the sideways speed of 3 is kept
        // and moves x by 3/60 = 0.05 in one step.
        Assert.Equal(-PhysicsBody.MaxFallSpeed, body.Velocity.y);
        Assert.Equal(3f / 60, body.Pos.x, 5);

        body.LimitSpeed = false;
        body.Velocity = new Vector2(0, -30);
        world.update();
        // With the limit lifted, one step of gravity is added to -30: -30 - 10/60 ≈ -30.1667.
        Assert.Equal(-30 - 10f / 60, body.Velocity.y, 4);
    }

    [Fact]
    public void OneWayFloorLetsARisingBodyThroughAndHoldsItComingDown()
    {
        PhysicsWorld world = newWorld();
        PhysicsBody ground = floor(world);
        ground.Shapes[0].CanCross = true;
        Recorder recorder = new Recorder();
        // Starts with its top at -0.7, below the floor's bottom at -0.5, rising at 14.5; the floor
        // marked CanCross lets it pass on the way up and holds it at y 1 once it comes down.
        PhysicsBody body = box(world, -1.2f, false, recorder);
        body.Velocity = new Vector2(0, 14.5f);

        for (int i = 0; i < 300; i++)
        {
            world.update();
        }
        Assert.Equal(1f, body.Pos.y, 3);
        Assert.Contains("post:" + ContactDir.DOWN, recorder.events);
    }
}
