/// <summary>
/// Event carrying the QuestTrigger whose grid position anchors the Glowing Guardian speech bubbles,
/// with storeEvent false.
/// </summary>
public class FindGlowingGuardianStartEvent : GameEvent 
{
    public QuestTrigger item;
    
    public FindGlowingGuardianStartEvent( QuestTrigger _item )
    {
        item = _item;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "found Glwoing Guardian ";
    }
}
