/*
 * Turns simulated combat events into the prediction text shown on an EnemyInfoPanel and drives a
 * shared imminent-death warning. Events in simulatedTypeList reach the ProcessSimulatedGameEvent
 * overloads, which set flags when the event concerns the panel's enemy. Events in typeList reach
 * the ProcessGameEvent overloads. A UIProcessAttackInfoEvent then fills the health bar's current,
 * preview and marker values, builds the text with GetPredictionText, updates the warning and
 * clears most flags. The death and dp flags survive that reset until the next MouseOverGridEvent,
 * and one static ImminentDeathPanel is shared by every handler instance.
 */
using UnityEngine;
using System.Collections.Generic;

public class EnemyInfoPanelHandler : GameEventHandler
{
    protected EnemyInfoPanel panel;

    protected TextManager textManager;
    protected string prediction01;
    protected string prediction02;

    /// <summary>
    /// These flags are collected across the simulated events of one prediction. dp means player
    /// death protection is involved: a stack is used, or the player has DeathProtectionEffect when
    /// petrified.
    /// </summary>
    protected bool win;
    protected bool dp;
    protected bool death;
    protected bool dodge;
    protected bool weaken;
    protected bool curse;
    protected bool corrode;
    protected bool petrify;
    protected bool poison;
    protected bool manaburn;

    /// <summary>
    /// The warning panel is static, so every handler shows and hides the same instance. It is
    /// created by the first constructor that finds it null.
    /// </summary>
    protected static ImminentDeathPanel imminentDeathPanel;

    public EnemyInfoPanelHandler(EnemyInfoPanel _panel) :base(1000)
    {
        panel = _panel;
     
        typeList.Add(typeof(PlayerHealthEvent));

        simulatedTypeList.Add(typeof(PlayerDodgeEvent));
        simulatedTypeList.Add(typeof(PlayerDealMeleeDamageEvent));
        simulatedTypeList.Add(typeof(AssassinateEvent));
        simulatedTypeList.Add(typeof(EnemyDealMeleeDamageEvent));
        simulatedTypeList.Add(typeof(PlayerWeakenEvent));
        simulatedTypeList.Add(typeof(PlayerCursedEvent));
        simulatedTypeList.Add(typeof(PlayerCorrosionEvent));
        simulatedTypeList.Add(typeof(PlayerPetrificationEvent));
        simulatedTypeList.Add(typeof(PlayerPoisonedEvent));
        simulatedTypeList.Add(typeof(PlayerManaBurnedEvent));
        simulatedTypeList.Add(typeof(PlayerDealSpellDamageEvent));
        simulatedTypeList.Add(typeof(PlayerInteractWithEnemyEvent));
        simulatedTypeList.Add(typeof(EnemyKnockBackEvent));

        // Melee and spell damage events are in both lists. The simulated ones set prediction
        // flags, and the real ones animate the health bar.
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        typeList.Add(typeof(PlayerDealSpellDamageEvent));
        typeList.Add(typeof(UIProcessAttackInfoEvent));
        typeList.Add(typeof(MouseOverGridEvent));
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(UINoPredictionEvent));
        

        //special prediction cases
        textManager = TextManager.getTextManager();
        // This call must follow the textManager assignment, because ClearPredictionText reads
        // localized text through it.
        ClearPredictionText();

        win = false;
        dp = false;
        death = false;
        dodge = false;
        weaken = false;
        curse = false;
        corrode = false;
        petrify = false;
        poison = false;
        manaburn = false;

        //special analysis
        if (imminentDeathPanel == null)
        {
            imminentDeathPanel = ImminentDeathPanel.CreateNew();
            imminentDeathPanel.Visible = true;
        }
    }

    public void ProcessGameEvent(PlayerHealthEvent _event)
    {
        panel.RefreshPanel();
    }
    #region EnemyInfionPanelHandler SimulatedEvent handling
    public void ProcessSimulatedGameEvent(PlayerDodgeEvent _event)
    {
        dodge = true;
    }

    public void ProcessSimulatedGameEvent(PlayerInteractWithEnemyEvent _event)
    {
        // The QUEST text is written straight to the panel instead of through a flag. A later
        // UIProcessAttackInfoEvent for the same enemy replaces it with GetPredictionText's result.
        if (_event.enemy == panel.Enemy)
        {
            panel.PredictionText = textManager.GetText("UI_CombatPrediction_QUEST");
        }
    }

    public void ProcessSimulatedGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        // A win needs the enemy's health to end at or below 0 with no enemy death protection
        // stacks left. For example, an end health of 0 with 1 stack is not a win.
        if (_event.enemy == panel.Enemy && _event.attackInfo.attackCount == 0)
        {
            //account for death protection
            if (_event.attackInfo.enemyHealthEnd <= 0 && _event.attackInfo.enemyDeathProtectionStacks <= 0)
            {
                win = true;
                // A negative stack change means the player used death protection, so both death
                // and dp are set. GetPredictionText then shows PROTECTED_VICTORY rather than
                // DEATH.
                if (_event.attackInfo.playerDeathProtectionStacksMod < 0)
                {
                    death = true; //kinda wierd situation if you win after being protected from death, but Im not sure there's a better way to handle it
                    dp = true;
                }
            }

            //magpies aren't getting simulated because they don't have experience mats
            if (!_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
            {
                EventManager.AddSimulatedEvent(new EnemyDeathEvent(_event.player, _event.enemy));
            }
        }
    }

    public void ProcessSimulatedGameEvent(PlayerDealSpellDamageEvent _event)
    {
        if (_event.enemy == panel.Enemy && _event.attackInfo.attackCount == 0)
        {
            //account for death protection
            if (_event.attackInfo.enemyHealthEnd <= 0 && _event.attackInfo.enemyDeathProtectionStacks <= 0)
            {
                // Unlike melee and knockback, the spell path sets only win and never death or dp.
                win = true;
            }

            //magpies aren't getting simulated because they don't have experience mats
            if (!_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
            {
                EventManager.AddSimulatedEvent(new EnemyDeathEvent(_event.player, _event.enemy));
            }
        }
    }

    public void ProcessSimulatedGameEvent(EnemyDealMeleeDamageEvent _event)
    {
        if (_event.enemy == panel.Enemy && _event.attackInfo.attackCount == 0)
        {
            // Either the player's health ending at or below 0 or a used protection stack marks
            // death. Only the stack case also sets dp.
            if (_event.attackInfo.playerHealthEnd <= 0)
            {
                death = true;
            }

            //account for player death protection
            if (_event.attackInfo.playerDeathProtectionStacksMod < 0)
            {
                death = true;
                dp = true;
            }
        }
    }

    public void ProcessSimulatedGameEvent(PlayerPetrificationEvent _event)
    {
        if (_event.enemy != panel.Enemy)
        {
            return;
        }

        petrify = true;

        // Here dp comes from the player's current DeathProtectionEffect rather than from a stack
        // change, so petrification with protection shows PROTECTED.
        if (GameManager.player.Effects.CheckEffect(typeof(DeathProtectionEffect)))
        {
            dp = true;
        }
    }

    public void ProcessSimulatedGameEvent(PlayerWeakenEvent _event)
    {
        if (_event.enemy != panel.Enemy)
        {
            return;
        }

        // Weaken is counted only when attackCount is 0, while curse, corrosion, poison and mana
        // burn count at any attackCount.
        if (_event.attackInfo.attackCount == 0)
        {
            weaken = true;
        }
    }

    public void ProcessSimulatedGameEvent(PlayerCursedEvent _event)
    {
        if (_event.enemy != panel.Enemy)
        {
            return;
        }

        curse = true;
    }

    public void ProcessSimulatedGameEvent(PlayerCorrosionEvent _event)
    {
        if (_event.enemy != panel.Enemy)
        {
            return;
        }

        corrode = true;
    }

    public void ProcessSimulatedGameEvent(PlayerPoisonedEvent _event)
    {
        if (_event.enemy != panel.Enemy)
        {
            return;
        }

        poison = true;
    }

    public void ProcessSimulatedGameEvent(PlayerManaBurnedEvent _event)
    {
        if (_event.enemy != panel.Enemy)
        {
            return;
        }

        manaburn = true;
    }
    #endregion
    #region EnemyInfionPanelHandler GameEvent handling
    public void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        if (_event.enemy == panel.Enemy)
        {
            // The bar animates from enemyHealthEnd to max(enemyHealthEnd - damage, 0). For
            // example, an end of 7 with damage 10 animates from 7 to 0.
            EventManager.AddEvent(new AnimLoseHealthBarEvent(panel.HealthBar, _event.attackInfo.enemyHealthEnd, Mathf.Max(_event.attackInfo.enemyHealthEnd - _event.damage, 0)));
        }
    }

    public void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
    {
        if (_event.enemy == panel.Enemy)
        {
            EventManager.AddEvent(new AnimLoseHealthBarEvent(panel.HealthBar, _event.attackInfo.enemyHealthEnd, Mathf.Max(_event.attackInfo.enemyHealthEnd - _event.damage, 0)));
        }
    }

    public void ProcessSimulatedGameEvent(EnemyKnockBackEvent _event)
    {
        // This mirrors the melee case. The knockback event has no player field, so
        // GameManager.player goes into the posted EnemyDeathEvent.
        if (_event.enemy == panel.Enemy && _event.attackInfo.attackCount == 0)
        {
            //account for death protection
            if (_event.attackInfo.enemyHealthEnd <= 0 && _event.attackInfo.enemyDeathProtectionStacks <= 0)
            {
                win = true;
                
                //account for player death protection
                if (_event.attackInfo.playerDeathProtectionStacksMod < 0)
                {
                    death = true;
                    dp = true;
                }
            }

            //magpies aren't getting simulated because they don't have experience mats
            if (!_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
            {
                EventManager.AddSimulatedEvent(new EnemyDeathEvent(GameManager.player, _event.enemy));
            }
        }
    }

    public void ProcessGameEvent(UIProcessAttackInfoEvent _event)
    {
        if (_event.enemy != panel.Enemy)
        {
            return;
        }

        // The loop walks the nextAttack chain and records every non-zero enemyHealthEnd, including
        // the last link's. For ends of 6, 2 and 0, markers become [6, 2]. Out-of-order damage adds
        // one more marker when it still falls below the start: with start 12, end 2 and
        // out-of-order 3, 12 > 5, so 5 is added.
        List<int> markers = new List<int>();
        AttackInfoObject aio = _event.attackInfo;
        while (aio.nextAttack != null)
        {
            if (aio.enemyHealthEnd != 0)
            {
                markers.Add(aio.enemyHealthEnd);
            }
            aio = aio.nextAttack;
        }
        if (aio.enemyHealthEnd != 0)
        {
            markers.Add(aio.enemyHealthEnd);
        }
        if (_event.attackInfo.playerOutOfOrderDamage > 0 && _event.attackInfo.enemyHealthStart > _event.attackInfo.enemyHealthEnd + _event.attackInfo.playerOutOfOrderDamage)
        {
            markers.Add(_event.attackInfo.enemyHealthEnd + _event.attackInfo.playerOutOfOrderDamage);
        }

        // Current and preview come from the first attackInfo in the chain, while the markers show
        // the steps between them.
        panel.HealthBar.CurrentValue = _event.attackInfo.enemyHealthStart;
        panel.HealthBar.PreviewValue = _event.attackInfo.enemyHealthEnd;
        panel.HealthBar.SetCutstomMarkers(markers);
        panel.PredictionText = GetPredictionText();

        // The warning is set before the flags are cleared, so it reflects this prediction's death
        // and dp.
        SetImminentDeathPanel();

        // Death and protection flags stay for the warning until the next grid hover.
        ClearPredictionText();
        win = false;
        dodge = false;
        weaken = false;
        curse = false;
        corrode = false;
        petrify = false;
        poison = false;
        manaburn = false;
    }

    //special prediction to announce there will not be an attack
    public void ProcessGameEvent(UINoPredictionEvent _event)
    {
        // Current and preview both show the enemy's actual health, so no loss is previewed. Only
        // death is cleared here; dp keeps its value.
        panel.HealthBar.CurrentValue = panel.Enemy.Health;
        panel.HealthBar.PreviewValue = panel.Enemy.Health;
        panel.PredictionText = "N/A";
        death = false;

        SetImminentDeathPanel();
    }

    public void ProcessGameEvent(MouseOverGridEvent _event)
    {
        // The warning is set from the previous prediction's death and dp before they are cleared.
        // Hovering the enemy's own cell therefore keeps a pending death warning visible.
        SetImminentDeathPanel();
        death = false;
        dp = false;
    }

    public void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (imminentDeathPanel != null)
        {
            // Any EnemyDeathEvent received here hides the shared warning, not only one for this
            // panel's enemy.
            imminentDeathPanel.SendOut();
        }
    }

    #endregion
    private void SetImminentDeathPanel()
    {
        // The warning shows only while the mouse is on this panel's enemy cell and death is
        // predicted without protection. Every other case hides it.
        if (GameManager.interfaceManager.MouseGridX == panel.Enemy.GridPosX && GameManager.interfaceManager.MouseGridY == panel.Enemy.GridPosY)
        {
            if (death && !dp)
            {
                imminentDeathPanel.SendIn();
            }
            else
            {
                imminentDeathPanel.SendOut();
            }
        }
        else
        {
            imminentDeathPanel.SendOut();
        }
    }

    public void ClearPredictionText()
    {
        // These are the defaults: SAFE on the first line and no second line, so a prediction that
        // sets no flags returns SAFE.
        prediction01 = textManager.GetText("UI_CombatPrediction_SAFE");
        prediction02 = string.Empty;
    }

    /// <summary>
    /// Each later block overwrites earlier text, so the last flag that is true in code order
    /// decides the result. With win and poison, the result is VICTORY, a newline, then POISONED.
    /// With win and corrode, it is CORROSION alone. With dodge, a win keeps the dodge on the second
    /// line; without a win, DODGE replaces everything.
    /// </summary>
    public string GetPredictionText()
    {
        //--- priority escalation ---
        //order
        //-the most severe/otherwise complicated prediction you can get (death, petrified, corrode, manaBurn)
        //-status
        //-win

        if (win)
        {
            prediction01 = textManager.GetText("UI_CombatPrediction_VICTORY");

            if (dodge)
            {
                prediction02 = textManager.GetText("UI_CombatPrediction_DODGE");
            }

            if (dp)
            {
                prediction01 = textManager.GetText("UI_CombatPrediction_PROTECTED_VICTORY");
                prediction02 = string.Empty; //shouldn't be any dodges here
            }
        }

        if (weaken)
        {
            prediction02 = textManager.GetText("UI_CombatPrediction_WEAKEN");
        }

        if (curse)
        {
            prediction02 = textManager.GetText("UI_CombatPrediction_CURSED");
        }

        if (poison)
        {
            prediction02 = textManager.GetText("UI_CombatPrediction_POISONED");
        }

        if (corrode)
        {
            prediction01 = textManager.GetText("UI_CombatPrediction_CORROSION");
            prediction02 = string.Empty;
        }

        if (manaburn)
        {
            prediction01 = textManager.GetText("UI_CombatPrediction_MANABURN");
            prediction02 = string.Empty;
        }

        if (death)
        {
            if (!dp)
            {
                prediction01 = textManager.GetText("UI_CombatPrediction_DEATH");
                prediction02 = string.Empty;
            }

            if (dp && !win)
            {
                prediction01 = textManager.GetText("UI_CombatPrediction_PROTECTED");
                prediction02 = string.Empty;
            }

            if (dp && win)
            {
                prediction01 = textManager.GetText("UI_CombatPrediction_PROTECTED_VICTORY");
                prediction02 = string.Empty; //shouldn't be any dodges here
            }
        }

        if (petrify)
        {
            prediction01 = textManager.GetText("UI_CombatPrediction_PETRIFIED");
            prediction02 = string.Empty;

            if (dp)
            {
                prediction01 = textManager.GetText("UI_CombatPrediction_PROTECTED");
            }
            if (dp & win)
            {
                prediction01 = textManager.GetText("UI_CombatPrediction_PROTECTED_VICTORY");
            }
        }

        if (dodge && !win)
        {
            prediction01 = textManager.GetText("UI_CombatPrediction_DODGE");
            prediction02 = string.Empty; //shouldn't be any kills here
        }

        string retString = prediction01;
        // The newline is added only when a second line exists.
        if (prediction02 != string.Empty)
        {
            retString = prediction01 + "\n" + prediction02;
        }

        return retString;
    }

    public override void PostRemovalHook()
    {
        base.PostRemovalHook();
        // Removing any handler hides the shared warning.
        imminentDeathPanel.SendOut();
    }
}//end of EnemyInfoPanelHandler Class
