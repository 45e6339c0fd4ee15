/// <summary>
/// Event carrying a destination grid position; ToString labels it as travel to the assassin arena.
/// </summary>
public class AssassinGoldTravelEvent : GameEvent {
	public GridPos destPos;

	public AssassinGoldTravelEvent (GridPos _destPos){
		destPos = _destPos;
	}

	public override string ToString ()
	{
		return base.ToString() + "travelled to assassin arena ";
	}
}
