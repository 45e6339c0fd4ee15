/// <summary>
/// Choose-god slot for Jehora, costing 10 and enabled only when the kingdom has GodJehoraJeheyu.
/// Pickup generation only forces that god's altar near the player. Inventory generation removes the
/// player's shield slot.
/// </summary>
public class Church_ChooseGod_Jehora : Church_ChooseGod {

    public Church_ChooseGod_Jehora() {

        listText = TextManager.getTextManager().GetText("Church_PrepName_ChooseGod_Jehora");
        toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_ChooseGod_Jehora");
        cost = 10;
    }

    public override int GetSpriteNumber()
    {
        return 16400;
    }

    public override bool CheckToggle()
    {
        bool toReturn = false;

        if (KingdomManager.kingdom.Gods.Contains(typeof(GodJehoraJeheyu)))
        {
            toReturn = true;
        }

        return toReturn;
    }

    public override void PickupGeneration(DungeonBuilderBase _builder)
    {

        ForceGod(_builder, new GodJehoraJeheyu());

    }

    public override void InventoryGeneration()
    {
        GameManager.player.Inventory.RemoveSlot(InventoryItemType.Shield);
    }
}
