/// <summary>
/// Cast-failure event carrying the player and the grid position where the swap failed.
/// </summary>
public class PlayerSwapFailEvent : PlayerCastFailEvent
{
    public GridPos pos;

    public PlayerObject player;

    public PlayerSwapFailEvent(PlayerObject _player, GridPos _pos)
    {
        player = _player;

        pos = _pos;
    }
}
