/// <summary>
/// Lockerable physical item that raises the holder's maximum mana by 2 while held. On removal it
/// lowers the maximum by 2 and then clamps current mana to the new maximum, so 9 of 10 mana becomes
/// 8 of 8.
/// </summary>
public class ManaPendantItem : InventoryItem {

    public ManaPendantItem()
        : base( 13, 35, TextManager.getTextManager().GetText("InvItemName_ManaPendant"), "textures/Bang", InventoryItemType.Physical ) {

            itemType |= InventoryItemType.Lockerable;

            description = TextManager.getTextManager().GetText( "InvItemDescription_ManaPendant" );
            explanation = TextManager.getTextManager().GetText( "InvItemExplanation_ManaPendant" );
        SetAllSpriteNumbers( 9217 );
    }

    public override void AddedToInventory( PlayerObject _player ) {
        _player.ManaMax += 2;
        base.AddedToInventory( _player );
    }


    public override void RemovedFromInventory( PlayerObject _player ) {
        _player.ManaMax -= 2;
        if ( _player.Mana > _player.ManaMax ) {
            _player.Mana = _player.ManaMax;
        }
        base.RemovedFromInventory( _player );
    }
}
