/// <summary>
/// Choose-god slot for Dracul, costing 10 and enabled only when the kingdom has that god. Pickup
/// generation forces a Dracul altar, then walks every grid in the stack and makes every fourth
/// eligible enemy bloodless. Plants and enemies that are already bloodless are skipped. The
/// leftover countdown is passed to a new DraculBloodlessHandler.
/// </summary>
public class Church_ChooseGod_Dracul : Church_ChooseGod {

    public Church_ChooseGod_Dracul() {

        listText = TextManager.getTextManager().GetText("Church_PrepName_ChooseGod_Dracul");
        toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_ChooseGod_Dracul");
        cost = 10;
    }

    public override int GetSpriteNumber()
    {
        return 16398;
    }

    public override bool CheckToggle()
    {
        bool toReturn = false;

        if (KingdomManager.kingdom.Gods.Contains(typeof(GodDracul)))
        {
            toReturn = true;
        }

        return toReturn;
    }

    public override void PickupGeneration(DungeonBuilderBase _builder)
    {

        ForceGod(_builder, new GodDracul());

        int numTimes = 4;

        foreach (GridLevel grid in GameManager.gridManager.GridStack)
        {
            for (int x = 0; x < grid.xBlocks; x++)
            {
                for (int y = 0; y < grid.yBlocks; y++)
                {
                    EnemyBase tempEnemy = grid.GetEnemy(x, y);

                    // For example, with 9 eligible enemies, the 4th and 8th become bloodless and
                    // numTimes ends at 3.
                    if(tempEnemy != null && !tempEnemy.GetType().IsSubclassOf(typeof(PlantBase)) && !tempEnemy.Effects.CheckEffect(typeof(BloodlessEffect))) {

                        numTimes--;
                        if(numTimes == 0) {
                            tempEnemy.Effects.AddEffect(typeof(BloodlessEffect));
                            numTimes = 4;
                        }

                    }
                }
            }

        }

        EventManager.AddHandler(new DraculBloodlessHandler(numTimes));

    }
}
