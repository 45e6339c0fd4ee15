/// <summary>
/// Builds a boss with GoldPriest text, a WraithHead drop, and undead, bloodless, first-strike and
/// magic-immunity effects. Its stat overrides then fix it at one hit point and 450 damage whatever
/// its level.
/// </summary>
public class GoldPriestBoss : EnemyBoss
{

				public GoldPriestBoss(int _level) : base(_level)
				{
								this.description = textManager.GetText("EnemyBossDescription_GoldPriest");
								this.location = textManager.GetText("EnemyBossLocation_GoldPriest");
								this.name = textManager.GetText("EnemyBossName_GoldPriest");
								this.speech = textManager.GetText("EnemyBossSpeech_GoldPriest");

								spriteNumber = 8192 + 2 + 4;

								this.dropItem = new WraithHead();
								this.Effects.AddEffect(typeof(UndeadEffect));

								this.Effects.AddEffect(typeof(BloodlessEffect));
								this.Effects.AddEffect(typeof(FirstStrikeEffect));

								this.Effects.AddEffect(typeof(ImmuneMagicEffect));
				}

				//Less health...

				protected override void SetupLife()
				{
								base.SetupLife();
								this.HealthMax = 1;
								// Current health is reset to the new maximum of 1.
								this.Health = this.HealthMax;
				}

				//More damage...

				protected override void SetupDamage()
				{
								base.SetupDamage();
								this.Damage = 450;
				}
}
