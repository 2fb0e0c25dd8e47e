using UnityEngine;

/// <summary>
/// The game's static dispatchers outlive EngineLoop.Reset: a new start must not reach the listeners of the
/// objects a test before it destroyed.
/// </summary>
static class GameReset
{
    public static void Run()
    {
        EngineLoop.Reset();
        Model.eventManager.removeAllEvent(null);
        MsgManager.Instance.removeAllEvent(null);
    }
}
