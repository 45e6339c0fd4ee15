/// <summary>
/// An enemy with a corrosive effect whose health setup keeps the base maximum and fills health to
/// it.
/// </summary>
public class Rusalka : EnemyBase 
{
	// Constructor 
	public Rusalka(int _level) : base(_level) 
	{
		name = textManager.GetText("EnemyName_Rusalka");
		spriteNumber = 8202;
		Effects.AddEffect(typeof(CorrosiveEffect));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		// The 1.0 factor keeps the base maximum, for example 40 stays 40, and the next line sets
		// current health to that full value.
		HealthMax = (int)(HealthMax * 1.0f);
		Health = HealthMax;
	}
}
