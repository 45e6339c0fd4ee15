/// <summary>
/// Builds the GoldRogueDungeon boss with a MidasGloveItem drop, a DeathGazeStrikeEffect built with
/// 1.01, and magic retaliation, at six times base health.
/// </summary>
public class GoldRogueBoss : EnemyBoss
{

				public GoldRogueBoss(int _level) : base(_level)
				{
								//Rogue
								this.description = textManager.GetText("EnemyBossDescription_SilverRogue");
								this.location = textManager.GetText("EnemyBossLocation_SilverRogue");
								this.name = textManager.GetText("EnemyBossName_GoldRogue");
								this.speech = textManager.GetText("EnemyBossSpeech_GoldRogue");

								spriteNumber = 5134;

								hueShift=0.12f;

								this.dropItem = new MidasGloveItem();
								this.effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(this.effects, 1.01f));
								this.Effects.AddEffect(typeof(MagicRetaliationEffect));

				}

				//More health...

				protected override void SetupLife()
				{
								base.SetupLife();
								// A base of 30 becomes 180, and current health is reset to match.
								this.HealthMax = (int)(this.HealthMax * 6.0f);
								this.Health = this.HealthMax;
				}
}
