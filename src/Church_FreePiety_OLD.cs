/// <summary>
/// Church slot costing 23 that, after placement, queues a piety event giving the player 25 piety.
/// </summary>
public class Church_FreePiety_OLD : OccupiedSlot {

    public Church_FreePiety_OLD() : base ()
    {

        listText = TextManager.getTextManager().GetText("Church_PrepName_FreePiety");
        toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_FreePiety");
        cost = 23;
    }

    public override int GetSpriteNumber()
    {
        return 3087;
    }

    public override void PostPlacementEffect(DungeonBuilderBase _builder)
    {

        // The player is found through PlayerObject.GetPlayer rather than GameManager.player.
        EventManager.AddEvent(new PlayerPietyEvent(PlayerObject.GetPlayer(), 25));

    }

}
