/// <summary>
/// Choose-god slot for Tikki Tooki, costing 10 and enabled only when the kingdom has that god.
/// Pickup generation forces its altar near the player and registers a new TikkiProtectionHandler.
/// </summary>
public class Church_ChooseGod_TikkiTooki : Church_ChooseGod {

	public Church_ChooseGod_TikkiTooki() {

		listText = TextManager.getTextManager().GetText("Church_PrepName_ChooseGod_TikkiTooki");
		toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_ChooseGod_TikkiTooki");
		cost = 10;
	}

	public override int GetSpriteNumber() {
		return 16390;
	}

    public override bool CheckToggle()
    {
        bool toReturn = false;

        if (KingdomManager.kingdom.Gods.Contains(typeof(GodTikkiTooki)))
        {
            toReturn = true;
        }

        return toReturn;
    }

    public override void PickupGeneration(DungeonBuilderBase _builder)
    {

        ForceGod(_builder, new GodTikkiTooki());

        EventManager.AddHandler(new TikkiProtectionHandler());

    }
}
