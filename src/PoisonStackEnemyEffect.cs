/*
 * Keeps a count of poison stacks on an enemy, adding or subtracting counts as further effects are
 * combined or split off. Apply plays the enemy poison sound, queues a codex entry and registers
 * one EnemyPoisonStackEffectHandler, which Remove unregisters. setDescriptions rebuilds the texts
 * and corner label from the stacks and a tile estimate.
 */
using System;

public class PoisonStackEnemyEffect : AppliedEffect
{
    public int poisonStacks;

    public int numTiles;

    public EnemyBase enemy;

    protected SpriteBase poisonEffectSprite;

    /// <summary>
    /// Created at most once per instance in Apply; while InGameObject is null, no handler is
    /// registered.
    /// </summary>
    protected EnemyPoisonStackEffectHandler handler;

    public PoisonStackEnemyEffect(EffectManager _effectManager) : base(_effectManager)
    {
        // Default of 10 stacks with no enemy, so numTiles stays 0 in the texts.
        poisonStacks = 10;

        enemy = null;

        setDescriptions();

        spriteNum = 47158;

        borderStyle = 1;

        codexDescription = TextManager.getTextManager().GetText("EffectDescription_PoisonStackEnemyEffect_codex");

        codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PoisonStackEnemyEffect_codex");
    }

    public PoisonStackEnemyEffect(EffectManager _effectManager, int _poisonStacks, EnemyBase _enemy) : base(_effectManager)
    {
        poisonStacks = _poisonStacks;

        enemy = _enemy;

        setDescriptions();

        spriteNum = 47158;

        borderStyle = 1;
    }

    public override void Apply()
    {
        base.Apply();

        if ((effectManager.AffectedEntity & Affects.Enemy) > 0)
        {
            EventManager.AddEvent(new AudioPoisonEvent(0, false));
        }

        EventManager.AddEvent(new CodexAddEffectEnemyEntryEvent(ToString()));

        setDescriptions();

        if (effectManager.InGameObject != null && handler == null)
        {
            handler = new EnemyPoisonStackEffectHandler(effectManager.InGameObject,this);

            EventManager.AddHandler(handler);
        }
    }

    public override void Remove()
    {
        base.Remove();

        if (handler != null)
        {
            EventManager.RemoveHandler(handler);
        }
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        // The sound needs an enemy host and a positive incoming count, but the stacks are summed
        // in every case.
        if ((effectManager.AffectedEntity & Affects.Enemy) > 0 && ((PoisonStackEnemyEffect)_effect).poisonStacks > 0)
        {
            EventManager.AddEvent(new AudioPoisonEvent(0, false));
        }

        poisonStacks += ((PoisonStackEnemyEffect)_effect).poisonStacks;

        setDescriptions();
    }

    public override void SplitEffect(AppliedEffect _effect)
    {
        poisonStacks -= ((PoisonStackEnemyEffect)_effect).poisonStacks;

        setDescriptions();

        // Reaching zero or below removes the whole effect, for example 10 minus 10.
        if (poisonStacks <= 0)
        {
            Remove();
        }
    }

    /// <summary>
    /// Divides the stacks by a per-tile factor: the enemy's level, minus 1 if it is burning,
    /// doubled with FastRegenEffect. For 10 stacks at level 3, burning and fast-regenerating, the
    /// factor is (3-1)*2 = 4, giving 10/4 = 2 tiles by integer division. A factor of 0 shows 999
    /// instead of dividing.
    /// </summary>
    private void setDescriptions()
    {
        int poisonFactor = 1;

        numTiles = 0;

        if (enemy != null)
        {
            int burnAdjust = 0;

            if (enemy.Effects.CheckEffect(typeof(BurningEffect)))
            {
                burnAdjust = 1;
            }

            poisonFactor = enemy.Level - burnAdjust;
            
            if (enemy.Effects.CheckEffect(typeof(FastRegenEffect)))
            {
                poisonFactor = poisonFactor + poisonFactor;
            }

            if (poisonFactor == 0)
            {
                numTiles = 999;
            }
            else
            {
                numTiles = poisonStacks / poisonFactor;
            }

        }

        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_PoisonStackEnemyEffect"), poisonStacks, numTiles);

        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_PoisonStackEnemyEffect"), poisonStacks, numTiles);

        // CornerText is assigned only when there is more than one stack.
        if (poisonStacks > 1)
        {
            CornerText = poisonStacks + "|" + numTiles;
        }
    }
}
