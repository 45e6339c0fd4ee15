/// <summary>
/// Counts enemy deaths in the main dungeon and escalates MeatMan enemies at two thresholds. The
/// handler passes 5 to its base and lists EnemyDeathEvent in typeList; deaths on other levels are
/// ignored. killNum lives on this handler instance. On exactly the 10th counted kill, every cell of
/// the dead enemy's level is scanned, and each enemy whose type is exactly MeatMan (subclasses
/// excluded) gains PoisonStrikeEffect; the 20th kill adds CorrosiveEffect the same way. Each
/// threshold also shows a speech bubble at the dead enemy's cell centre (+0.5), offset by the
/// current grid's world position. Equality checks mean later kills trigger nothing further.
/// </summary>
public class SlimePitHandler : GameEventHandler
{
    private int killNum;

    public SlimePitHandler()
        : base(5)
    {
        typeList.Add(typeof(EnemyDeathEvent));
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (_event.enemy.ParentLevel.IsMainDungeon)
        {
            killNum++;

            if (killNum == 10)
            {
                for (int xx = 0; xx < _event.enemy.ParentLevel.xBlocks; xx++)
                {
                    for (int yy = 0; yy < _event.enemy.ParentLevel.yBlocks; yy++)
                    {
                        EnemyBase target = _event.enemy.ParentLevel.GetEnemy(xx, yy);
                        if (target != null && target.GetType() == typeof(MeatMan))
                        {
                            target.Effects.AddEffect(typeof(PoisonStrikeEffect));
                        }
                    }
                }

                SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_SlimePit_01"), null, ImageAlign.left, new UnityEngine.Vector2(_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
            }

            if (killNum == 20)
            {
                for (int xx = 0; xx < _event.enemy.ParentLevel.xBlocks; xx++)
                {
                    for (int yy = 0; yy < _event.enemy.ParentLevel.yBlocks; yy++)
                    {
                        EnemyBase target = _event.enemy.ParentLevel.GetEnemy(xx, yy);
                        if (target != null && target.GetType() == typeof(MeatMan))
                        {
                            target.Effects.AddEffect(typeof(CorrosiveEffect));
                        }
                    }
                }

                SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_SlimePit_02"), null, ImageAlign.left, new UnityEngine.Vector2(_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
            }
        }
    }
}
