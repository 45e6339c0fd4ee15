/// <summary>
/// An event carrying an item count, with a ToString that adds a fixed phrase after the type name.
/// </summary>
public class GambleBackpackEvent : GameEvent
{
    public int numItems;

    public GambleBackpackEvent(  int _numItems)
    {
        numItems = _numItems;
    }

    public override string ToString()
    {
        return base.ToString() + " Lets GAMBLE!!!";
    }
	
}
