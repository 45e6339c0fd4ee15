/// <summary>
/// Base inventory item for potions; using one queues QuaffAnyPotionEvent and then runs the base
/// item use.
/// </summary>
public class PotionBaseItem : InventoryItem
{
    public PotionBaseItem(int _value, int _conversionValue, string _name, string _spriteName, InventoryItemType _itemType)
        : base(_value, _conversionValue, _name, _spriteName, _itemType)
    {

    }

    public override void UseItem()
    {
        EventManager.AddEvent(new QuaffAnyPotionEvent(this));

        base.UseItem();
    }

}
