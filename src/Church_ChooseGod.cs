/*
 * Base church preparation slot for choosing a god, costing 50. Its tooltip joins the list text and
 * the description. ForceGod is called by subclasses during pickup generation to make sure the
 * builder's altar for the given god sits near the player. If altars of that god type exist, each
 * one is moved to a corner spot two tiles from the player. Otherwise, the first altar in the list
 * is switched to that god and placed the same way.
 */
using UnityEngine;

public class Church_ChooseGod : OccupiedSlot {

    public Church_ChooseGod() : base()
    {

        listText = TextManager.getTextManager().GetText("Church_PrepName_ChooseGod");
        toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_ChooseGod");
        cost = 50;
    }

    public override string ToolTip
    {
        get
        {
            return listText + "\n!#m#!" + toolTip;
        }
    }

    public override int GetSpriteNumber()
    {
        return 3087;
    }

    protected void ForceGod(DungeonBuilderBase _builder,GodBase _forcedGod)
    {

        bool foundIt = false;

        // The loop does not stop at the first match, so every altar of the forced god's type is
        // moved.
        foreach (SpawnPickupEventBase curItem in _builder.ItemList)
        {
            if (curItem.GetType() == typeof(AltarSpawnEvent))
            {
                AltarSpawnEvent castClass = (AltarSpawnEvent)curItem;

                if (castClass.god.GetType() == _forcedGod.GetType())
                {
                    foundIt = true;
                    // Range(0,2) yields 0 or 1, which maps to -2 or +2: (0 - 0.5) * 4 = -2 and (1
                    // - 0.5) * 4 = 2. This puts the altar on one of the four diagonal corners two
                    // tiles from the player.
                    int xRand = UnityEngine.Random.Range(0, 2);
                    xRand = Mathf.FloorToInt((xRand - 0.5f) * 4) + GameManager.player.GridPosX;
                    int yRand = UnityEngine.Random.Range(0, 2);
                    yRand = Mathf.FloorToInt((yRand - 0.5f) * 4) + GameManager.player.GridPosY;

                    int attempts = 0;

                    // Retries while the tile refuses items, for up to 25 counted attempts.
                    // Out-of-bounds candidates undo their increment, so they are not counted.
                    // After 25 attempts, the last candidate is used even if it refuses items.
                    while (!_builder.MyGrid.AllowsItems(xRand, yRand) && attempts < 25)
                    {

                        if (attempts < 25)
                        {
                            attempts++;
                        }

                        xRand = UnityEngine.Random.Range(0, 2);
                        xRand = Mathf.FloorToInt((xRand - 0.5f) * 4) + GameManager.player.GridPosX;
                        yRand = UnityEngine.Random.Range(0, 2);
                        yRand = Mathf.FloorToInt((yRand - 0.5f) * 4) + GameManager.player.GridPosY;

                        if (!_builder.MyGrid.InBounds(xRand, yRand))
                        {
                            attempts--;
                        }
                    }

                    castClass.gridX = xRand;
                    castClass.gridY = yRand;

                }
            }
        }

        // Fallback when no altar of the forced god exists: the first altar found is converted to
        // that god. If the list has no altars, nothing changes.
        if (!foundIt)
        {
            foreach (SpawnPickupEventBase curItem in _builder.ItemList)
            {
                if (curItem.GetType() == typeof(AltarSpawnEvent))
                {
                    AltarSpawnEvent castClass = (AltarSpawnEvent)curItem;

                    castClass.god = _forcedGod;

                    int xRand = UnityEngine.Random.Range(0, 2);
                    xRand = Mathf.FloorToInt((xRand - 0.5f) * 4);
                    int yRand = UnityEngine.Random.Range(0, 2);
                    yRand = Mathf.FloorToInt((yRand - 0.5f) * 4);

                    // Only bounds are checked here, not whether the tile allows items. The offsets
                    // stay relative and are added to the player's position afterwards.
                    while (!_builder.MyGrid.InBounds(GameManager.player.GridPosX + xRand, GameManager.player.GridPosY + yRand))
                    {

                        xRand = UnityEngine.Random.Range(0, 2);
                        xRand = Mathf.FloorToInt((xRand - 0.5f) * 4);
                        yRand = UnityEngine.Random.Range(0, 2);
                        yRand = Mathf.FloorToInt((yRand - 0.5f) * 4);
                    }

                    castClass.gridX = GameManager.player.GridPosX + xRand;
                    castClass.gridY = GameManager.player.GridPosY + yRand;
                    break;
                }
            }
        }
    }
}
