using UnityEngine;

/// <summary>
/// A swamp kitchen where a vampire cooks: it guards a meal, with a signpost warning at the door.
/// </summary>
public class VampChefSetPiece : DungeonBuilderBase
{
    public VampChefSetPiece()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new OpenAreaGenerator(4, 6, 6, 2, 3, false), new SwampRuinTileset(), _isRoot);
        RevealGrid();
    }

    protected override void FinalisePickups()
    {
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("SubDungeonSign_VampChef") });
        AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(MeatItem)) });
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Vampire), GameManager.player.Level, myGrid, new GridPos(), new HealthPotionItem()));
        base.FinalisePickups();
    }
}
