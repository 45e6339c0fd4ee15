/// <summary>
/// Payload-free event with storeEvent false. Its ToString reuses the Glowing Guardian text.
/// </summary>
public class FindGlowingGuardianPotionEvent : GameEvent 
{
    public FindGlowingGuardianPotionEvent( )
    {
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "found Glwoing Guardian ";
    }
}
