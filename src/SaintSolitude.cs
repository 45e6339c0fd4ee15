/// <summary>
/// An enemy whose look follows the player's race portrait when there is one, and which carries a
/// PacifistEffect tied to a SolitudeSubDungeonEvent for this enemy.
/// </summary>
public class SaintSolitude : EnemyBase 
{
	public SaintSolitude(int _level) : base(_level) 
	{
		name = textManager.GetText("EnemyName_SaintSolitude");

		string portrait = "Human";
		
		spriteNumber = 36871;
		
		// The Human portrait and sprite 36871 are used when there is no player or the race
		// portrait is "Monster". Otherwise the race portrait is used with sprite 4103.
		if (GameManager.player != null && GameManager.player.Race.PortraitName != "Monster")
		{
			portrait = GameManager.player.Race.PortraitName;
			spriteNumber = 4103;
		}
		
		spriteName = "textures/Portraits/" + portrait + "/Monk";
		
		spriteFlip = true;
		
		Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(effects, new SolitudeSubDungeonEvent(this)));
	}
}
