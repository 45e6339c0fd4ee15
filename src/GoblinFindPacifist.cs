/// <summary>
/// Goblin thief portrait enemy whose only effect is a PacifistEffect holding a FindGoblinsEvent for
/// this enemy.
/// </summary>
public class GoblinFindPacifist : EnemyBase
{
	public GoblinFindPacifist(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyName_GoblinFind");
		spriteNumber = 61441;
		spriteName = "textures/Portraits/Goblin/Thief";
		spriteFlip = true;
        Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(Effects, new FindGoblinsEvent(this)));
	}
}
