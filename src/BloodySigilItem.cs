/// <summary>
/// Sigil item that, while held, raises max health by 5, lowers bonus damage percentage by 10 and
/// adds one health regen bonus, with removal undoing each change.
/// </summary>
public class BloodySigilItem : InventoryItem
{
	public BloodySigilItem() : base(8, 45, TextManager.getTextManager().GetText("InvItemName_BloodySigil"), "textures/Bang", InventoryItemType.Sigil)
	{
        // Lockerable is OR'd in, so the Sigil type given to the base constructor stays set.
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_BloodySigil");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_BloodySigil");
        SetAllSpriteNumbers(9219);
	}
    public override void AddedToInventory(PlayerObject _player)
    {
        _player.HealthMax += 5;
        _player.BonusDamagePercentage -= 10;
        _player.HealthRegenBonus++;
        base.AddedToInventory(_player);
    }
    public override void RemovedFromInventory(PlayerObject _player)
    {
        // Exact inverse of AddedToInventory; both must change together or the stats drift after
        // repeated add and remove cycles.
        _player.HealthMax -= 5;
        _player.BonusDamagePercentage += 10;
        _player.HealthRegenBonus--;
        base.RemovedFromInventory(_player);
    }
}
