/*
 * Last stage of the chain: strikes first, gives no experience, and has no ReviveEffect of its own.
 */
using UnityEngine;

public class TikkiTooki05 : EnemyBase
{
    public TikkiTooki05(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_TikkiTooki_Avatar");

        spriteNumber = 8196;

        effects.AddEffect(typeof(FirstStrikeEffect));
        effects.AddEffect(typeof(NoExperienceEffect));
    }
}
