/*
 * Builds the spider temple set piece: a generated level with the necro tileset and a registered
 * sub-dungeon handler. The 13 by 13 area is partly revealed, with one cell fully revealed. It also
 * spawns a fixed layout of potions, seals, a sign and a quest trigger.
 */
using System;

public class SpiderTempleSetPiece : DungeonBuilderBase
{
    public SpiderTempleSetPiece()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.BuildLevel(_gridManager, new SpiderTempleSetPieceGenerator(), new NecroTileset(), _isRoot);

        EventManager.AddHandler(new SpiderTempleSubDungeonHandler());

        // Partially reveals cells 0 to 12 on both axes, then fully reveals (6, 4), where
        // FinalisePickups places the quest trigger.
        for (int i = 0; i < 13; i++){
            for (int j = 0; j < 13; j++){
                myGrid.PartiallyRevealGrid(i, j);
            }
        }

        myGrid.RevealGrid(6, 4);
    }

    protected override void FinalisePickups()
    {
        // Items stand in mirrored pairs at columns 1 and 11, on rows 9, 6, 4 and 1.
        AddItemEvent(typeof(ItemSpawnEvent), new Object[] { MakeTypeChooser(typeof(HealthPotionItem)) }, new GridPos(1, 9));//p1
        AddItemEvent(typeof(ItemSpawnEvent), new Object[] { MakeTypeChooser(typeof(ManaPotionItem)) }, new GridPos(11, 9));//p1

        AddItemEvent(typeof(ItemSpawnEvent), new Object[] { MakeTypeChooser(typeof(ManaFortitudePotionItem)) }, new GridPos(11, 6));//p2
        AddItemEvent(typeof(ItemSpawnEvent), new Object[] { MakeTypeChooser(typeof(AntidotePotionItem)) }, new GridPos(1, 6));//p2

        AddItemEvent(typeof(ItemSpawnEvent), new Object[] { MakeTypeChooser(typeof(CompressionSealItem)) }, new GridPos(11, 4));//p3
        AddItemEvent(typeof(ItemSpawnEvent), new Object[] { MakeTypeChooser(typeof(TranslocationSealItem)) }, new GridPos(1, 4));//p3
        
        AddItemEvent(typeof(ItemSpawnEvent), new Object[] { MakeTypeChooser(typeof(StrengthPotionItem)) }, new GridPos(11, 1));
        AddItemEvent(typeof(ItemSpawnEvent), new Object[] { MakeTypeChooser(typeof(CrushingPotionItem)) }, new GridPos(1, 1));

        AddItemEvent(typeof(SignpostSpawnEvent), new Object[] { TextManager.getTextManager().GetText("DungeonSign_SpiderTemple_Intro") }, new GridPos(6, 10));

        // Spawns a trigger tied to SpiderTempleEvent on the fully revealed cell (6, 4).
        AddItemEvent(typeof(QuestTriggerSpawnEvent), new Object[] { typeof(SpiderTempleEvent), 16402 }, new GridPos(6, 4));

        // The base step runs last, after these spawn events have been added.
        base.FinalisePickups();
    }
}
