/// <summary>
/// Choose-god slot for Taurog, costing 10 and enabled only when the kingdom has that god. Pickup
/// generation forces a Taurog altar, gives the cowardly effect to enemies, and registers a
/// TaurogCowardiceHandler.
/// </summary>
public class Church_ChooseGod_Taurog : Church_ChooseGod {

    public Church_ChooseGod_Taurog() {

        listText = TextManager.getTextManager().GetText("Church_PrepName_ChooseGod_Taurog");
        toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_ChooseGod_Taurog");
        cost = 10;
    }

    public override int GetSpriteNumber()
    {
        return 16396;
    }

    public override bool CheckToggle()
    {
        bool toReturn = false;

        if (KingdomManager.kingdom.Gods.Contains(typeof(GodTaurog)))
        {
            toReturn = true;
        }

        return toReturn;
    }

    public override void PickupGeneration(DungeonBuilderBase _builder)
    {

        ForceGod(_builder, new GodTaurog());

        // Only the root dungeon's grid is scanned here. Every enemy on it that lacks the cowardly
        // effect receives it, including plants.
        GridLevel grid = GameManager.gridManager.RootDungeon.MyGrid;

        for (int x = 0; x < grid.xBlocks; x++)
        {
            for (int y = 0; y < grid.yBlocks; y++)
            {
                EnemyBase tempEnemy = grid.GetEnemy(x, y);

                if(tempEnemy != null && !tempEnemy.Effects.CheckEffect(typeof(CowardlyEffect))) {
                    tempEnemy.Effects.AddEffect(typeof(CowardlyEffect));
                }
                
            }
        }

        EventManager.AddHandler(new TaurogCowardiceHandler());

    }
}
