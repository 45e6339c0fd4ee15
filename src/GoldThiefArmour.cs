/// <summary>
/// Builds an armour enemy with a corrosive effect, sharing spriteNumber 8199 with GoldRogueArmour.
/// </summary>
public class GoldThiefArmour : EnemyBase
{
		public GoldThiefArmour(int _level) : base(_level) {
				this.name = textManager.GetText("EnemyName_SilverThiefArmour" );
				spriteNumber = 8192 + 2 + 5;

				this.Effects.AddEffect(typeof(CorrosiveEffect));

		}

}
