/// <summary>
/// A church prep slot costing 17. Once placed, it partially reveals every in-bounds cell within
/// 5.25 of the player position held by the builder.
/// </summary>
public class Church_ScoutPlayer : Church_ScoutBase
{
    public Church_ScoutPlayer()
    {
        this.listText = TextManager.getTextManager().GetText("Church_PrepName_ScoutPlayer");
        this.toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_ScoutPlayer");
        this.cost = 17;
    }

    public override int GetSpriteNumber()
    {
        return 1025;
    }

    public override void PostPlacementEffect(DungeonBuilderBase _builder)
    {
        for (int i = _builder.PlayerPos.x - 5; i <= _builder.PlayerPos.x + 5; i++)
        {
            for (int j = _builder.PlayerPos.y - 5; j <= _builder.PlayerPos.y + 5; j++)
            {
                // The 5.25 limit reaches past the whole radius 5. Offset (5,1) at about 5.10 and
                // (4,3) at exactly 5 are revealed, while (5,2) at about 5.39 and (4,4) at about
                // 5.66 are not.
                if (_builder.MyGrid.InBounds(new GridPos(i, j))
                    && this.CheckDistance(_builder.PlayerPos.x, _builder.PlayerPos.y, i, j) <= 5.25f)
                {
                    EventManager.AddEvent(new PartiallyRevealEvent(_builder.MyGrid, i, j));
                }
            }
        }
    }
}
