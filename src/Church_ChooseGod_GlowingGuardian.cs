/// <summary>
/// Choose-god slot for the Glowing Guardian, costing 10 and enabled only when the kingdom has that
/// god. Pickup generation forces its altar near the player and then registers a new
/// GlowingGuardianPietyHandler.
/// </summary>
public class Church_ChooseGod_GlowingGuardian : Church_ChooseGod {

    public Church_ChooseGod_GlowingGuardian() {

        listText = TextManager.getTextManager().GetText("Church_PrepName_ChooseGod_GlowingGuardian");
        toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_ChooseGod_GlowingGuardian");
        cost = 10;
    }

    public override int GetSpriteNumber()
    {
        return 16384;
    }

    public override bool CheckToggle()
    {
        bool toReturn = false;

        if (KingdomManager.kingdom.Gods.Contains(typeof(GodGlowingGuardian)))
        {
            toReturn = true;
        }

        return toReturn;
    }

    public override void PickupGeneration(DungeonBuilderBase _builder)
    {
        ForceGod(_builder, new GodGlowingGuardian());

        EventManager.AddHandler(new GlowingGuardianPietyHandler());
    }
}
