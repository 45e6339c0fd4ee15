/*
 * Keeps the number of applied plate steps, bonus, equal to the player's level divided by two and
 * rounded up. Each step lowers BonusDamagePercentage by 5 and raises ManaMax by 1. Calculate
 * reruns on level-up and level-number-change events. A RemoveMagePlateEvent undoes every step at
 * once and unregisters the handler. Each handler is built for one MagePlateItem and refreshes that
 * item's explanation text.
 */
using UnityEngine;

public class MagePlateHandler : GameEventHandler
{
    public int bonus;
    private MagePlateItem item;

    public MagePlateHandler(MagePlateItem _item)
        : base(99)
    {
        item = _item;
        typeList.Add(typeof(RemoveMagePlateEvent));
        typeList.Add(typeof(LevelUpEvent));
        typeList.Add(typeof(ChangeLevelNumberEvent));

        bonus = 0;
    }

    public void Calculate()
    {
        // At level 5 the target is CeilToInt(2.5) = 3, so from bonus 0 this loop runs three times:
        // damage falls by 15 and ManaMax rises by 3.
        while (bonus < Mathf.CeilToInt(GameManager.player.Level / 2f))
        {
            GameManager.player.BonusDamagePercentage -= 5;
            GameManager.player.ManaMax++;
            bonus++;
        }
        // If the level drops, say from 5 to 3, the target becomes 2 and one step is undone.
        // ManaMax is kept at 1 or more, and Mana is lowered to fit.
        while (bonus > Mathf.CeilToInt(GameManager.player.Level / 2f))
        {
            GameManager.player.BonusDamagePercentage += 5;
            GameManager.player.ManaMax--;
            if (GameManager.player.ManaMax < 1)
            {
                GameManager.player.ManaMax = 1;
            }
            if (GameManager.player.Mana > GameManager.player.ManaMax)
            {
                GameManager.player.Mana = GameManager.player.ManaMax;
            }
            bonus--;
        }

        // Refreshes the item's explanation so it shows the new bonus.
        item.UpdateDescription();
    }

    public void ProcessGameEvent(LevelUpEvent _event)
    {
        Calculate();
    }

    public void ProcessGameEvent(ChangeLevelNumberEvent _event)
    {
        Calculate();
    }

    public void ProcessGameEvent(RemoveMagePlateEvent _event)
    {
        // Undoes all steps together; a bonus of 3 gives back 15 damage percent and takes 3 from
        // ManaMax, with the same clamps as Calculate.
        GameManager.player.BonusDamagePercentage += bonus * 5;
        GameManager.player.ManaMax -= bonus;
        if (GameManager.player.ManaMax < 1)
        {
            GameManager.player.ManaMax = 1;
        }
        if (GameManager.player.Mana > GameManager.player.ManaMax)
        {
            GameManager.player.Mana = GameManager.player.ManaMax;
        }
        EventManager.RemoveHandler(this);
    }


}
