/// <summary>
/// Builds a warlock enemy whose strikes poison and burn mana, and which has first strike.
/// </summary>
public class GoldThiefWarlock : EnemyBase
{
		public GoldThiefWarlock(int _level) : base(_level) {
				this.name = textManager.GetText("EnemyName_GoldThiefWarlock");
				spriteNumber = 5124;

				this.Effects.AddEffect(typeof(PoisonStrikeEffect));
			    this.Effects.AddEffect(typeof(ManaBurnStrikeEffect));

				this.Effects.AddEffect(typeof(FirstStrikeEffect));
		}

}
