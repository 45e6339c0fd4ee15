/// <summary>
/// A game event with no data whose instances have storeEvent set to false.
/// </summary>
public class TestRoboCopEvent : GameEvent
{
    public TestRoboCopEvent()
        : base()
    {
        storeEvent = false;
    }
}
