/// <summary>
/// Builds a bandit enemy with a weaken-strike effect, using spriteNumber 5134 like GoldRogueBoss.
/// </summary>
public class GoldThiefBandit : EnemyBase
{
		public GoldThiefBandit(int _level) : base(_level) {
				this.name = textManager.GetText("EnemyName_GoldThiefBandit");
				spriteNumber = 5134;

				this.Effects.AddEffect(typeof(WeakenStrikeEffect));
		}

}
