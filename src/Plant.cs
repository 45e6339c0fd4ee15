/// <summary>
/// Plant enemy built on PlantBase that also carries the no-experience and bloodless effects.
/// </summary>
public class Plant : PlantBase
{
	public Plant(int _level) : base(_level)
	{
		this.name = textManager.GetText("EnemyName_Plant");
		this.spriteNumber = 5127;
		this.Effects.AddEffect(typeof(NoExperienceEffect));
		this.Effects.AddEffect(typeof(BloodlessEffect));
	}
}
