/// <summary>
/// A church prep slot costing 15. After placement it scans every grid cell for an enemy whose type
/// derives from EnemyBoss, then partially reveals all in-bounds cells within distance 4 of that
/// cell.
/// </summary>
public class Church_ScoutBoss_OLD : Church_ScoutBase
{
    public Church_ScoutBoss_OLD()
    {
        this.listText = TextManager.getTextManager().GetText("Church_PrepName_ScoutBoss");
        this.toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_ScoutBoss");
        this.cost = 15;
    }

    public override int GetSpriteNumber()
    {
        return 5124;
    }

    public override void PostPlacementEffect(DungeonBuilderBase _builder)
    {
        for (int i = 0; i < _builder.MyGrid.xBlocks; i++)
        {
            for (int j = 0; j < _builder.MyGrid.yBlocks; j++)
            {
                EnemyBase enemy = _builder.MyGrid.GetEnemy(i, j);
                if (enemy != null)
                {
                    // IsSubclassOf is false for EnemyBoss itself, so only types derived from it
                    // trigger a reveal.
                    if (enemy.GetType().IsSubclassOf(typeof(EnemyBoss)))
                    {
                        // The loops cover the 9 by 9 box around the boss. Offset (3,2) is about
                        // 3.61 and revealed, (3,3) is about 4.24 and not, and (4,0) sits exactly
                        // on the limit and is revealed.
                        for (int k = i - 4; k <= i + 4; k++)
                        {
                            for (int l = j - 4; l <= j + 4; l++)
                            {
                                if (_builder.MyGrid.InBounds(new GridPos(k, l))
                                    && this.CheckDistance(i, j, k, l) <= 4f)
                                {
                                    EventManager.AddEvent(new PartiallyRevealEvent(_builder.MyGrid, k, l));
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
