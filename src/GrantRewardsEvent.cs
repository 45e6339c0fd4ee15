/// <summary>
/// Game event with no data whose text appends a note about handing out piled up quest rewards.
/// </summary>
public class GrantRewardsEvent : GameEvent
{
    public GrantRewardsEvent()
    {

    }

    public override string ToString()
    {
        string ret = base.ToString();
        ret += " fianlly give out piled up quest rewards";
        return ret;
    }

}
