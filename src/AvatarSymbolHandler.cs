/*
 * Handler that, on each enemy death, adds 10 charges to its item, capped at 100, refreshes the
 * item's explanation and sets its conversion value to half the charges, clamped to 1 through 50.
 */
using UnityEngine;

public class AvatarSymbolHandler : GameEventHandler
{
    private AvatarSymbolItem_old item;


    public AvatarSymbolHandler(AvatarSymbolItem_old _item) : base(5)
    {
        typeList.Add(typeof(EnemyDeathEvent));
        item = _item;
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        item.damageCharges += 10;
        if (item.damageCharges > 100)
        {
            item.damageCharges = 100;
        }
        item.SetExplanation();
        // Integer division, e.g. 35 charges give 17 and the 100 cap gives exactly 50.
        item.ConversionValue = item.damageCharges / 2;
        if (item.ConversionValue > 50)
        {
            item.ConversionValue = 50;
        }        
        if (item.ConversionValue < 1)
        {
            item.ConversionValue = 1;
        }
    }
}
