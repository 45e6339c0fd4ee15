/// <summary>
/// Builds the GoldThiefDungeon boss with a ThiefQuestTeddyItem drop and magic retaliation. Health
/// is fixed at 150 and damage at 120 whatever the level, and its spawn event sets off
/// GoldThiefHandler's reset of the player.
/// </summary>
public class GoldThiefBoss : EnemyBoss
{

				public GoldThiefBoss(int _level) : base(_level)
				{
								this.description = textManager.GetText("EnemyBossDescription_GoldThief");
								this.location = textManager.GetText("EnemyBossLocation_GoldThief");
								this.name = textManager.GetText("EnemyBossName_GoldThief");
								this.speech = textManager.GetText("EnemyBossSpeech_GoldThief");

								spriteNumber = 5123;

								this.dropItem = new ThiefQuestTeddyItem();
								this.Effects.AddEffect(typeof(MagicRetaliationEffect));
				}

				//More health...

				protected override void SetupLife()
				{
								base.SetupLife();
								this.HealthMax = 150;
								this.Health = this.HealthMax;
				}

				//More damage...

				protected override void SetupDamage()
				{
								base.SetupDamage();
								this.Damage = 120;
				}
}
