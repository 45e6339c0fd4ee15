/// <summary>
/// Carries the player and the crystal ball for one use, which CrystalBallHandler then checks and
/// carries out.
/// </summary>
public class CrystalBallUseEvent : GameEvent
{
	public PlayerObject player;
	public CrystalBallItem crystalBall;

	public CrystalBallUseEvent(PlayerObject _player, CrystalBallItem _ball)
	{
		player = _player;
		crystalBall = _ball;
	}
}
