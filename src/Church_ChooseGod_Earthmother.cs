/// <summary>
/// Choose-god slot for Earthmother, costing 10 and enabled only when the kingdom has that god.
/// Pickup generation forces an Earthmother altar near the player and then registers a new
/// EarthmotherCorrodeHandler.
/// </summary>
public class Church_ChooseGod_Earthmother : Church_ChooseGod {

    public Church_ChooseGod_Earthmother() {

        listText = TextManager.getTextManager().GetText("Church_PrepName_ChooseGod_Earthmother");
        toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_ChooseGod_Earthmother");
        cost = 10;
    }

    public override int GetSpriteNumber()
    {
        return 16388;
    }

    public override bool CheckToggle()
    {
        bool toReturn = false;

        if (KingdomManager.kingdom.Gods.Contains(typeof(GodEarthmother)))
        {
            toReturn = true;
        }

        return toReturn;
    }

    public override void PickupGeneration(DungeonBuilderBase _builder)
    {

        ForceGod(_builder, new GodEarthmother());

        EventManager.AddHandler(new EarthmotherCorrodeHandler());

    }
}
