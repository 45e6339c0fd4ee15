/// <summary>
/// Usable item that slows every revealed EasyCrusaderBoss on the root dungeon's grid. UseItem scans
/// all cells of that grid and skips any that are not revealed. It matches the exact type, so
/// subclasses are untouched. Each match gets SlowedEffect and queues an illusion-kill animation
/// with a random delay between 0.01 and 0.5. Only when at least one match was found is the item
/// removed from its owner and a conversion sound queued; base.UseItem runs either way.
/// </summary>
public class SlowOrbItem : InventoryItem
{
    public SlowOrbItem()
        : base(1, 1, TextManager.getTextManager().GetText("InvItemName_SlowOrb"), "textures/Bang", (InventoryItemType)3)
    {
        showCodex = false;

        description = TextManager.getTextManager().GetText("InvItemDescription_SlowOrb");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_IllusionOrb");

        hueShift = 0.33f;
        SetAllSpriteNumbers(9226);
        usable = true;
        useType = (InventoryItemUseInfo)68;
    }

    public override void UseItem()
    {
        bool found = false;
        GridLevel _level = GameManager.gridManager.RootDungeon.MyGrid;
        for (int xx = 0; xx < _level.xBlocks; xx++)
        {
            for (int yy = 0; yy < _level.yBlocks; yy++)
            {
                if (_level.IsRevealed(xx, yy))
                {
                    EnemyBase target = _level.GetEnemy(xx, yy);
                    if (target != null && target.GetType() == typeof(EasyCrusaderBoss))
                    {
                        found = true;
                        target.Effects.AddEffect(typeof(SlowedEffect));
                        EventManager.AddEvent(new AnimIllusionKillEvent(new GridPos(xx, yy), UnityEngine.Random.Range(0.01f, 0.5f)));
                    }
                }
            }
        }

        if (found)
        {
            EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
            EventManager.AddEvent(new AudioConvertItemEvent(0f));
        }

        base.UseItem();
    }
}
