/*
 * Checks that EventDispatcher calls a type's handlers in ascending priority order, passes the
 * event's data to them, skips handlers that were removed, and ignores event types that have no
 * listeners.
 */
using System.Collections.Generic;
using Xunit;

public class EventDispatcherTests
{
    [Fact]
    public void DispatchRunsLowerPriorityFirstAndSkipsRemovedHandlers()
    {
        var dispatcher = new EventDispatcher();
        var order = new List<string>();
        VelvitroEvent late = e => order.Add("late");
        VelvitroEvent early = e => order.Add("early:" + e.data);
        VelvitroEvent gone = e => order.Add("gone");
        dispatcher.addEventListener("Login", late, 1);
        dispatcher.addEventListener("Login", early, -1);
        dispatcher.addEventListener("Login", gone, 0);
        dispatcher.removeEventListener("Login", gone);

        dispatcher.dispatchEvent(new GameEventArgs("Login", 7));
        // This event type has no listener, so dispatching it must add nothing to the recorded
        // order.
        dispatcher.dispatchEvent(new GameEventArgs("Other"));

        Assert.Equal(new[] { "early:7", "late" }, order);
    }
}
