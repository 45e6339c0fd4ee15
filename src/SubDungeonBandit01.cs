/// <summary>
/// Bandit lurking in a tower sub-dungeon floor; carries a health potion.
/// </summary>
public class SubDungeonBandit01 : EnemyBase
{
    public SubDungeonBandit01(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_Bandit");
        spriteNumber = 5134;
        dropItem = new HealthPotionItem();
        Effects.AddEffect(typeof(CurseStrikeEffect));
    }

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 1.2f);
		Health = HealthMax;
	}
}
