/// <summary>
/// An enemy whose portrait folder is the player's race PortraitName, or Human when there is no
/// player or that name is Monster; it carries a PacifistEffect wrapping a FindTinkerEvent.
/// </summary>
public class TinkerFindPacifist : EnemyBase {

	public TinkerFindPacifist( int _level ) : base ( _level )
	{
		name = textManager.GetText( "EnemyName_TinkerFind" );
		string raceName = "Human";
		if( GameManager.player != null && GameManager.player.Race.PortraitName != "Monster" )
		{
			raceName = GameManager.player.Race.PortraitName;
		}

		spriteName = "textures/Portraits/" + raceName + "/Tinker";
		spriteNumber = 4109;
		spriteFlip = true;

		Effects.AddEffectInstance( typeof( PacifistEffect ), new PacifistEffect( Effects, new FindTinkerEvent( this ) ) );
	}

}
