/// <summary>
/// Choose-god slot for Mystera, costing 10 and enabled only when the kingdom has GodMysteraAnnur.
/// Pickup generation forces that altar near the player and registers a new MysteraResistHandler.
/// </summary>
public class Church_ChooseGod_Mystera : Church_ChooseGod {

    public Church_ChooseGod_Mystera() {

        listText = TextManager.getTextManager().GetText("Church_PrepName_ChooseGod_Mystera");
        toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_ChooseGod_Mystera");
        cost = 10;
    }

    public override int GetSpriteNumber()
    {
        return 16392;
    }

    public override bool CheckToggle()
    {
        bool toReturn = false;

        if (KingdomManager.kingdom.Gods.Contains(typeof(GodMysteraAnnur)))
        {
            toReturn = true;
        }

        return toReturn;
    }

    public override void PickupGeneration(DungeonBuilderBase _builder)
    {

        ForceGod(_builder, new GodMysteraAnnur());

        EventManager.AddHandler(new MysteraResistHandler());

    }
}
