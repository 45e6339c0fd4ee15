/// <summary>
/// Event carrying the QuestTrigger that ends the Glowing Guardian trial, with storeEvent false.
/// </summary>
public class FindGlowingGuardianEndEvent : GameEvent 
{
    public QuestTrigger item;
    
    public FindGlowingGuardianEndEvent( QuestTrigger _item )
    {
        item = _item;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "found Glwoing Guardian ";
    }
}
