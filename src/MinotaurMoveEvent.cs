/// <summary>
/// Carries the boss and its target cell from kill handling to the move handler.
/// </summary>
public class MinotaurMoveEvent : GameEvent
{
	public GridPos pos;
	public EnemyBoss minos;

	public MinotaurMoveEvent(EnemyBoss _minos, GridPos _pos)
	{
		minos = _minos;
		pos = _pos;
	}

	public override string ToString ()
	{
		return base.ToString () + " minotaur moved to " + pos.ToString();
	}
}
