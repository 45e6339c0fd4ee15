/// <summary>
/// Builds a hue-shifted armour enemy with corrosive and weaken-strike effects and no experience
/// reward. It has double its base health and damage fixed at 1, and GoldRogueHandler drops 5 gold
/// where it dies.
/// </summary>
public class GoldRogueArmour : EnemyBase
{
		public GoldRogueArmour(int _level) : base(_level) {
				this.name = textManager.GetText("EnemyName_GoldRogueArmour");

				spriteNumber = 8192 + 2 + 5;
				this.hueShift = 0.5f;

				this.Effects.AddEffect(typeof(CorrosiveEffect));

				this.Effects.AddEffect(typeof(WeakenStrikeEffect));

				this.Effects.AddEffect(typeof(NoExperienceEffect));
		}

		protected override void SetupLife() {
				base.SetupLife();
				this.HealthMax = (int)(this.HealthMax*2f);
				this.Health = this.HealthMax;
		}

		protected override void SetupDamage() {
				base.SetupDamage();
				this.Damage = 1;
		}

}
