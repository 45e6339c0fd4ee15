/*
 * Defines the Tikki Tooki avatar boss, with its own speech line, BlinkEffect and repeated
 * DeathProtectionEffect.
 */
using UnityEngine;

public class TikkiTookiAvatar : EnemyBoss
{
    public TikkiTookiAvatar(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_TikkiTooki_Avatar");
        speech = textManager.GetText("EnemySpeech_TikkiTooki_Avatar");

        spriteNumber = 8196;
        Effects.AddEffect(typeof(BlinkEffect));

        // The same AddEffect call is made ten times in a row; changing how often it is applied
        // means adding or removing lines here.
        effects.AddEffect(typeof(DeathProtectionEffect));
        effects.AddEffect(typeof(DeathProtectionEffect));
        effects.AddEffect(typeof(DeathProtectionEffect));
        effects.AddEffect(typeof(DeathProtectionEffect));
        effects.AddEffect(typeof(DeathProtectionEffect));
        effects.AddEffect(typeof(DeathProtectionEffect));
        effects.AddEffect(typeof(DeathProtectionEffect));
        effects.AddEffect(typeof(DeathProtectionEffect));
        effects.AddEffect(typeof(DeathProtectionEffect));
        effects.AddEffect(typeof(DeathProtectionEffect));
    }
}
