/// <summary>
/// Tracks a temporary melee bonus for a TriSwordItem through game events. Quaffing any potion tops
/// the bonus up to maxBonus and adds it to the player's BaseDamage, and each melee hit spends one
/// point. RemoveTriSwordEvent takes back whatever is left and unregisters the handler.
/// </summary>
public class TriSwordHandler : GameEventHandler
{
	private int bonus;

	private TriSwordItem item;

	private int maxBonus = 5;

	public TriSwordHandler(TriSwordItem _item) : base(5)
	{
		this.typeList.Add(typeof(RemoveTriSwordEvent));
		this.typeList.Add(typeof(QuaffAnyPotionEvent));
		this.typeList.Add(typeof(PlayerDealMeleeDamageEvent));
		this.bonus = 0;
		this.item = _item;
	}

	public void ProcessGameEvent(QuaffAnyPotionEvent _event)
	{
		// Adds only the shortfall, so this handler never adds more than maxBonus to BaseDamage.
		// With bonus at 2, it adds 3.
		int num = this.maxBonus - this.bonus;
		GameManager.player.BaseDamage += num;
		this.bonus = this.maxBonus;
		this.item.ConversionValue += 3;
		this.item.SetAllSpriteNumbers(25614);
		this.item.SetExplanation(string.Format(TextManager.getTextManager().GetText("InvItemExplanation_TriSword"), this.bonus + 2));
		EventManager.AddEvent(new AudioItemChargeEvent(0.01f));
	}

	public void ProcessGameEvent(RemoveTriSwordEvent _event)
	{
		GameManager.player.BaseDamage -= this.bonus;
		EventManager.RemoveHandler(this);
	}

	public void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
	{
		if (this.bonus > 0)
		{
			GameManager.player.BaseDamage--;
			this.bonus--;
			this.item.SetExplanation(string.Format(TextManager.getTextManager().GetText("InvItemExplanation_TriSword"), this.bonus + 2));
		}
		if (this.bonus <= 0)
		{
			this.item.SetAllSpriteNumbers(25613);
		}
	}
}
