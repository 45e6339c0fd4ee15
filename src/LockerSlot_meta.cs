/*
 * A slot with a fixed localized name and tooltip, a cost of 25 and a fixed sprite number; it sets
 * no item.
 */
using UnityEngine;

public class LockerSlot_meta : OccupiedSlot
{
    public LockerSlot_meta()
    {
        listText = TextManager.getTextManager().GetText("AdventurersGuild_PrepName_Locker");
        toolTip = TextManager.getTextManager().GetText("AdventurersGuild_PrepDesc_Locker");
        cost = 25;
    }

    public override int GetSpriteNumber()
    {
        return 3078;
    }
}
