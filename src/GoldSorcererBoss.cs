/// <summary>
/// Builds the GoldSorcererDungeon boss with a BlueBeadItem drop, magic damage and magic
/// retaliation, at 1.8 times base health.
/// </summary>
public class GoldSorcererBoss : EnemyBoss
{

				public GoldSorcererBoss(int _level) : base(_level)
				{
								this.description = textManager.GetText("EnemyBossDescription_SilverSorcerer");
								this.location = textManager.GetText("EnemyBossLocation_SilverSorcerer");
								this.name = textManager.GetText("EnemyBossName_GoldSorcerer");
								this.speech = textManager.GetText("EnemyBossSpeech_GoldSorcerer");

								spriteNumber = 8192 + 3;

								this.dropItem = new BlueBeadItem();

								this.Effects.AddEffect(typeof(MagicDamageEffect));
								this.Effects.AddEffect(typeof(MagicRetaliationEffect));
				}

				//More health...

				protected override void SetupLife()
				{
								base.SetupLife();
								// Truncated after scaling, so a base of 11 gives 19.8 and then 19.
								this.HealthMax = (int)(this.HealthMax * 1.8f);
								this.Health = this.HealthMax;
				}
}
