/*
 * Defines the Tikki Tooki god. The constructor passes localized name and description text and the
 * TikkiTookiHandler type to GodBase, and sets the sprite, portrait, glow colour and punishment
 * codex text. It then builds five boons into boons and fills in the inherited worshipBoon. Each
 * boon holds a cost, an event type and a BoonEffectManager of display effects. InvokePunishment
 * sets the punishment message and runs the base punishment. It then gives every enemy on every
 * grid level first strike and weaken strike, and strips the player's poison strike, poison stack
 * strike and dodge effects.
 */
using System.Collections.Generic;
using UnityEngine;

public class GodTikkiTooki : GodBase
{
    /// <summary>
    /// Allocated empty in the constructor, as is enemyPoisoned, so neither list is null once the
    /// god exists.
    /// </summary>
    public List<EnemyBase> enemyDealtDamage;
    public List<EnemyBase> enemyPoisoned;

    public GodTikkiTooki()
        : base(TextManager.getTextManager().GetText("GodName_TikkiTooki"), TextManager.getTextManager().GetText("GodDesc_TikkiTooki"), typeof(TikkiTookiHandler))
    {
        enemyDealtDamage = new List<EnemyBase>();
        enemyPoisoned = new List<EnemyBase>();
        spriteNumber = 16390;
        portraitNum = 18435;
        glowColor = new Color(0.9255f, 0.8745f, 0.00784f, 1f);
        punishCodex = TextManager.getTextManager().GetText("GodPunishCodex_TikkiTooki");

        // Tribute costs nothing and is repeatable. Its -15 GoldBoonEffect selects the gold-loss
        // text and shows 15, and it is paired with a 10 piety effect.
        BoonInfo tributeBoon = new BoonInfo();
        tributeBoon.cost = 0;
        tributeBoon.boonEventType = typeof(BoonTributeEvent);
        tributeBoon.displayEffects = new BoonEffectManager();
        tributeBoon.displayEffects.AddEffectInstance(typeof(GoldBoonEffect), new GoldBoonEffect(tributeBoon.displayEffects, -15));
        tributeBoon.displayEffects.AddEffectInstance(typeof(PietyBoonEffect), new PietyBoonEffect(tributeBoon.displayEffects, 10));
        tributeBoon.name = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Tribute_Name");
        tributeBoon.description = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Tribute_Description");
        tributeBoon.used = false;
        tributeBoon.repeatable = true;
        boons.Add(tributeBoon);

        BoonInfo learningBoon = new BoonInfo();
        // Learning and poison are the only boons here that set costIncrease, to 25 and 10.
        learningBoon.cost = 25;
        learningBoon.boonEventType = typeof(BoonLearningEvent);
        learningBoon.displayEffects = new BoonEffectManager();
        learningBoon.displayEffects.AddEffectInstance(typeof(GoldBoonEffect), new GoldBoonEffect(learningBoon.displayEffects, 10));
        learningBoon.displayEffects.AddEffect(typeof(LearningEffect));
        learningBoon.name = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Learning_Name");
        learningBoon.description = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Learning_Description");
        learningBoon.used = false;
        learningBoon.repeatable = true;
        learningBoon.costIncrease = 25;
        boons.Add(learningBoon);

        // Dodging is the only one of the five boons marked non-repeatable.
        BoonInfo dodgingBoon = new BoonInfo();
        dodgingBoon.cost = 25;
        dodgingBoon.boonEventType = typeof(BoonDodgingEvent);
        dodgingBoon.displayEffects = new BoonEffectManager();
        dodgingBoon.displayEffects.AddEffectInstance(typeof(GoldBoonEffect), new GoldBoonEffect(dodgingBoon.displayEffects, 10));
        dodgingBoon.displayEffects.AddEffectInstance(typeof(DodgeEffect), new DodgeEffect(dodgingBoon.displayEffects, 10));
        dodgingBoon.name = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Dodging_Name");
        dodgingBoon.description = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Dodging_Description");
        dodgingBoon.used = false;
        dodgingBoon.repeatable = false;
        boons.Add(dodgingBoon);

        BoonInfo poisonBoon = new BoonInfo();
        poisonBoon.cost = 15;
        poisonBoon.boonEventType = typeof(BoonPoisonEvent);
        poisonBoon.displayEffects = new BoonEffectManager();
        poisonBoon.displayEffects.AddEffectInstance(typeof(PoisonStackStrikeEffect), new PoisonStackStrikeEffect(poisonBoon.displayEffects, 1));
        poisonBoon.name = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Poison_Name");
        poisonBoon.description = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Poison_Description");
        poisonBoon.used = false;
        poisonBoon.repeatable = true;
        poisonBoon.costIncrease = 10;
        boons.Add(poisonBoon);

        BoonInfo reflexBoon = new BoonInfo();
        reflexBoon.cost = 35;
        reflexBoon.boonEventType = typeof(BoonReflexEvent);
        reflexBoon.displayEffects = new BoonEffectManager();
        // Reflex shows the loss of a health potion alongside a gain of the item whose name key and
        // sprite number are passed in.
        reflexBoon.displayEffects.AddEffect(typeof(LoseHealthPotionBoonEffect));
        reflexBoon.displayEffects.AddEffectInstance(typeof(GainItemBoonEffect), new GainItemBoonEffect(reflexBoon.displayEffects, "InvItemName_ReflexPlusDodge", 52310));
        reflexBoon.name = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Reflex_Name");
        reflexBoon.description = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Reflex_Description");
        reflexBoon.used = false;
        reflexBoon.repeatable = true;
        boons.Add(reflexBoon);

        // worshipBoon is inherited, is not added to boons, and gets a null event type, unlike the
        // five boons above.
        worshipBoon.cost = 0;
        worshipBoon.boonEventType = null;
        worshipBoon.displayEffects = new BoonEffectManager();
        worshipBoon.displayEffects.AddEffectInstance(typeof(GodWorshipBoonEffect), new GodWorshipBoonEffect(worshipBoon.displayEffects, 52238));
        worshipBoon.displayEffects.AddEffect(typeof(FirstStrikeGlyphBoonEffect));
        worshipBoon.name = TextManager.getTextManager().GetText("God_Worship");
        worshipBoon.description = TextManager.getTextManager().GetText("GodWorship_TikkiTooki");
        worshipBoon.used = false;
    }

    public override void InvokePunishment()
    {
        // Set before the base call, so anything the base implementation reads from punishMessage
        // already holds this god's text.
        punishMessage = TextManager.getTextManager().GetText("GodPunish_TikkiTooki");
        base.InvokePunishment();

        // Walks every grid level in the stack, not only the current one, and checks each cell for
        // an enemy.
        foreach (GridLevel grid in GameManager.gridManager.GridStack)
        {
            for (int i = 0; i < grid.xBlocks; i++)
            {
                for (int j = 0; j < grid.yBlocks; j++)
                {
                    EnemyBase enemy = grid.GetEnemy(i, j);
                    if (enemy != null)
                    {
                        // Each check keeps an enemy that already has the effect from getting a
                        // second copy.
                        if (!enemy.Effects.CheckEffect(typeof(FirstStrikeEffect)))
                        {
                            enemy.Effects.AddEffect(typeof(FirstStrikeEffect));
                        }
                        if (!enemy.Effects.CheckEffect(typeof(WeakenStrikeEffect)))
                        {
                            enemy.Effects.AddEffect(typeof(WeakenStrikeEffect));
                        }
                    }
                }
            }
        }

        // Each removal is guarded by CheckEffect, so an effect the player lacks is left alone.
        if (GameManager.player.Effects.CheckEffect(typeof(PoisonStrikeEffect)))
        {
            GameManager.player.Effects.RemoveEffect(typeof(PoisonStrikeEffect));
        }

        if (GameManager.player.Effects.CheckEffect(typeof(PoisonStackStrikeEffect)))
        {
            GameManager.player.Effects.RemoveEffect(typeof(PoisonStackStrikeEffect));
        }

        if (GameManager.player.Effects.CheckEffect(typeof(DodgeEffect)))
        {
            // The live instance is read first, so the instance passed for removal carries the
            // player's current dodgePercentage.
            DodgeEffect effect = (DodgeEffect)GameManager.player.Effects.GetEffectInstance(typeof(DodgeEffect));
            GameManager.player.Effects.RemoveEffectInstance(typeof(DodgeEffect), new DodgeEffect(GameManager.player.Effects, effect.dodgePercentage));
        }
    }
}
