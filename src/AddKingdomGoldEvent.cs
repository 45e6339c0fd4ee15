/// <summary>
/// Event carrying a gold amount, built with storeEvent set to false.
/// </summary>
public class AddKingdomGoldEvent : GameEvent
{
    public int gold;

    public AddKingdomGoldEvent(int _gold)
    {
        this.gold = _gold;
        this.storeEvent = false;
    }
}
