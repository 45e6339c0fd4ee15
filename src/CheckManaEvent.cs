/// <summary>
/// Event carrying a player and a mana cost, together with a success event and a fail event that go
/// with that check.
/// </summary>
public class CheckManaEvent : GameEvent {

	public PlayerObject player;
	public int manaCost;
	public GameEvent successEvent;
	public GameEvent failEvent;

	public CheckManaEvent(PlayerObject _player, int _manaCost, GameEvent _successEvent, GameEvent _failEvent) {

		player = _player;
		manaCost = _manaCost;
		successEvent = _successEvent;
		failEvent = _failEvent;
	}
}
