/// <summary>
/// First Q103 boss, a human bloodmage portrait with base life and damage. Its ReviveEffect holds an
/// EnemySpawnEvent for TripleQuestBoss_Q103_2, the fixed-stat second form.
/// </summary>
public class TripleQuestBoss_Q103 : EnemyBoss
{
	public TripleQuestBoss_Q103(int _level) : base(_level)
	{
		this.description = this.textManager.GetText("EnemyBossDescription_TripleQuest103");
		this.location = this.textManager.GetText("EnemyBossLocation_TripleQuest103");
		this.name = this.textManager.GetText("EnemyBossName_TripleQuest103");
		this.speech = this.textManager.GetText("EnemyBossSpeech_TripleQuest103");
		string race = "Human";
		this.spriteName = "textures/Portraits/" + race + "/Bloodmage";
		this.spriteNumber = 36874;
		this.spriteFlip = true;
		this.dropItem = null;
		// The spawn event is given no grid and a default GridPos here.
		this.Effects.AddEffectInstance(typeof(ReviveEffect), new ReviveEffect(this.Effects, new EnemySpawnEvent(typeof(TripleQuestBoss_Q103_2), 10, null, new GridPos(), null)));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		this.Damage *= 1;
	}
}
