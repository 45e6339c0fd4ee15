/*
 * Manages burn stacks on enemies, tracking only the most recently burned enemy and one shared
 * flame-and-smoke particle effect. BurnEnemyEvent adds stacks up to twice the player level. When
 * the player then damages a different enemy by melee, spell or a damaging knockback, the stored
 * stacks go off as spell damage reduced by magic resist, and a BurnRemoveEvent strips them. Death
 * of the tracked enemy drops tracking and particles without damage, and level changes refresh the
 * burning effect.
 */
using UnityEngine;

public class BurnDamageHandler : GameEventHandler
{
    /// <summary>
    /// The one enemy whose stacks can detonate; null means no burn is tracked, and it is cleared
    /// right after each detonation.
    /// </summary>
    public EnemyBase lastBurnedEnemy;
    /// <summary>
    /// A single shared emitter, so flames show on one enemy at a time; it is rebuilt lazily after
    /// DestroyBurnParticles.
    /// </summary>
    protected AnimParticles burn;
	/// <summary>
	/// Registers the eight event types handled here, each matching one ProcessGameEvent overload
	/// below.
	/// </summary>
	public BurnDamageHandler() : base(15) 
    {
        lastBurnedEnemy = null;
        burn = null;
        typeList.Add(typeof(BurnEnemyEvent));
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        typeList.Add(typeof(PlayerDealSpellDamageEvent));
        typeList.Add(typeof(EnemyKnockBackEvent));
        typeList.Add(typeof(LevelUpEvent));
        typeList.Add(typeof(ChangeLevelNumberEvent));
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(BurnRemoveEvent));
    }

    private void BurnDescriptionUpdate()
    {
        //The burning effect caps but can only update descriptions while it is applied, so refresh it to update its description
        if (lastBurnedEnemy != null)
        {
            if (lastBurnedEnemy.Effects.CheckEffect(typeof(BurningEffect)))
            {
                lastBurnedEnemy.Effects.RemoveEffect(typeof(BurningEffect));
                lastBurnedEnemy.Effects.AddEffect(typeof(BurningEffect));
            }
        }
    }
		
    /// <summary>
    /// Player level sets the 2×level stack cap, so both level events refresh the effect.
    /// </summary>
    public virtual void ProcessGameEvent(LevelUpEvent _event)
	{
        BurnDescriptionUpdate();
	}

    public virtual void ProcessGameEvent(ChangeLevelNumberEvent _event)
    {
        BurnDescriptionUpdate();
    }

    /// <summary>
    /// Stacks grow by one per event until they reach the cap; at level 3 the cap is 6, so a seventh
    /// burn on the same enemy adds nothing. A first stack also moves the particles onto the enemy.
    /// </summary>
    public virtual void ProcessGameEvent(BurnEnemyEvent _event)
    {
        lastBurnedEnemy = _event.enemy;
        if (lastBurnedEnemy.Effects.CheckEffect(typeof(BurningEffect)))
        {
            BurningEffect myEffect = (BurningEffect)lastBurnedEnemy.Effects.GetEffectInstance(typeof(BurningEffect));
            if(myEffect.EffectCount < _event.player.Level * 2)
            {
                lastBurnedEnemy.Effects.AddEffect(typeof(BurningEffect));
            }
        }
        else
        {
            lastBurnedEnemy.Effects.AddEffect(typeof(BurningEffect));
            MoveBurnParticles(lastBurnedEnemy);
        }
        if(lastBurnedEnemy.Effects.CheckEffect(typeof(PoisonStackEnemyEffect)))
        {
            // Each burn also adds a PoisonStackEnemyEffect instance when the enemy already has
            // one.
            lastBurnedEnemy.Effects.AddEffectInstance(typeof(PoisonStackEnemyEffect), new PoisonStackEnemyEffect(lastBurnedEnemy.Effects, 0, lastBurnedEnemy));
        }
        // With HeavyFireballEffect, the stacks are topped up to the full cap in one go.
        if(_event.player.Effects.CheckEffect(typeof(HeavyFireballEffect)))
        {
            BurningEffect myEffect = (BurningEffect)lastBurnedEnemy.Effects.GetEffectInstance(typeof(BurningEffect));
            while (myEffect.EffectCount < _event.player.Level * 2)
            {
                lastBurnedEnemy.Effects.AddEffect(typeof(BurningEffect));
            }
        }
    }

    public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        // A dead player triggers nothing, not even the BurningStrike reapply below.
        if(_event.player.Health <= 0)
        {
            return;
        }
        if (lastBurnedEnemy != null)
        {
            // Hitting another enemy detonates the tracked one. Damage = stacks - floor(stacks ×
            // magic resist / 100), so 6 stacks at 25 resist give 6 - floor(1.5) = 5.
            if(_event.enemy != lastBurnedEnemy)
            {
                if (lastBurnedEnemy.Effects.CheckEffect(typeof(BurningEffect)) && lastBurnedEnemy.Health > 0)
                {
                    AttackInfoObject myAttack = new AttackInfoObject(_event.player, lastBurnedEnemy);
                    BurningEffect myEffect = (BurningEffect)lastBurnedEnemy.Effects.GetEffectInstance(typeof(BurningEffect));
                    int myDamage = myEffect.EffectCount - (int)Mathf.Floor(myEffect.EffectCount * (lastBurnedEnemy.GetMagicResist() / 100f));
                    EventManager.AddEvent(new PlayerDealSpellDamageEvent(_event.player, lastBurnedEnemy, myDamage, false, myAttack));
                    EventManager.AddEvent(new BurnRemoveEvent(_event.player, lastBurnedEnemy));
                    EventManager.AddEvent(new AnimEnemyBurnEvent(lastBurnedEnemy, new GridPos(lastBurnedEnemy.GridPosX, lastBurnedEnemy.GridPosY), true));
                    DestroyBurnParticles();
                }
                // With lastBurnedEnemy null, the spell damage event queued above finds nothing to
                // detonate if it reaches this handler.
                lastBurnedEnemy = null;
            }
            else if(!_event.player.Effects.CheckEffect(typeof(BurningStrikeEffect)))
            {
                // Meleeing the tracked enemy itself without BurningStrike removes its stacks
                // without dealing burn damage.
                EventManager.AddEvent(new BurnRemoveEvent(_event.player, lastBurnedEnemy));
                EventManager.AddEvent(new AnimEnemyBurnEvent(lastBurnedEnemy, new GridPos(lastBurnedEnemy.GridPosX, lastBurnedEnemy.GridPosY), true));
                lastBurnedEnemy = null;
                DestroyBurnParticles();
            }
            else
            {
                // With BurningStrike, the stacks stay and only the burn animation plays.
                EventManager.AddEvent(new AnimEnemyBurnEvent(lastBurnedEnemy, new GridPos(lastBurnedEnemy.GridPosX, lastBurnedEnemy.GridPosY), true));
            }
        }
        // BurningStrike queues a new burn on the target just hit, and that target becomes
        // lastBurnedEnemy when the event is handled.
        if(_event.player.Effects.CheckEffect(typeof(BurningStrikeEffect)))
        {
            EventManager.AddEvent(new BurnEnemyEvent(_event.player, _event.enemy));
        }
    }

    /// <summary>
    /// Same detonation as in melee, but only when the player is alive and a different enemy is hit;
    /// BurnSetMarkerEvent is queued before the damage.
    /// </summary>
    public virtual void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
    {
        if(lastBurnedEnemy != null)
        {
            if (_event.enemy != lastBurnedEnemy && _event.player.Health > 0)
            {
                if (lastBurnedEnemy.Effects.CheckEffect(typeof(BurningEffect)) && lastBurnedEnemy.Health > 0)
                {
                    AttackInfoObject myAttack = new AttackInfoObject(_event.player, lastBurnedEnemy);
                    BurningEffect myEffect = (BurningEffect)lastBurnedEnemy.Effects.GetEffectInstance(typeof(BurningEffect));
                    int myDamage = myEffect.EffectCount - (int)Mathf.Floor(myEffect.EffectCount * (lastBurnedEnemy.GetMagicResist() / 100f));
                    EventManager.AddEvent(new BurnSetMarkerEvent(lastBurnedEnemy));
                    EventManager.AddEvent(new PlayerDealSpellDamageEvent(_event.player, lastBurnedEnemy, myDamage, false, myAttack));
                    EventManager.AddEvent(new BurnRemoveEvent(_event.player, lastBurnedEnemy));
                    EventManager.AddEvent(new AnimEnemyBurnEvent(lastBurnedEnemy, new GridPos(lastBurnedEnemy.GridPosX, lastBurnedEnemy.GridPosY), true));
                    DestroyBurnParticles();
                }
                lastBurnedEnemy = null;
            }
        }
    }

    /// <summary>
    /// Only knockbacks that dealt damage count. Unlike melee and spell hits, knocking back the
    /// tracked enemy itself also detonates its stacks, using the knockback's attack info and
    /// GameManager.player.
    /// </summary>
    public virtual void ProcessGameEvent(EnemyKnockBackEvent _event)
    {
        if (lastBurnedEnemy != null)
        {
            if (_event.enemy != lastBurnedEnemy && GameManager.player.Health > 0 && _event.didDamage)
            {
                if (lastBurnedEnemy.Effects.CheckEffect(typeof(BurningEffect)) && lastBurnedEnemy.Health >0)
                {
                    
                    BurningEffect myEffect = (BurningEffect)lastBurnedEnemy.Effects.GetEffectInstance(typeof(BurningEffect));
                    int myDamage = myEffect.EffectCount - (int)Mathf.Floor(myEffect.EffectCount * (lastBurnedEnemy.GetMagicResist() / 100f));
                    EventManager.AddEvent(new BurnSetMarkerEvent(lastBurnedEnemy));
                    EventManager.AddEvent(new PlayerDealSpellDamageEvent(GameManager.player, lastBurnedEnemy, myDamage, false, _event.attackInfo));
                    EventManager.AddEvent(new BurnRemoveEvent(GameManager.player, lastBurnedEnemy));
                    EventManager.AddEvent(new AnimEnemyBurnEvent(lastBurnedEnemy, new GridPos(lastBurnedEnemy.GridPosX, lastBurnedEnemy.GridPosY), true));
                    DestroyBurnParticles();
                }
                lastBurnedEnemy = null;
            }
            // After the first block lastBurnedEnemy is null, so this branch runs only when the
            // knocked-back enemy is the tracked one.
            if (_event.enemy == lastBurnedEnemy && _event.didDamage)
            {
                if (lastBurnedEnemy.Effects.CheckEffect(typeof(BurningEffect)) && lastBurnedEnemy.Health > 0)
                {

                    BurningEffect myEffect = (BurningEffect)lastBurnedEnemy.Effects.GetEffectInstance(typeof(BurningEffect));
                    int myDamage = myEffect.EffectCount - (int)Mathf.Floor(myEffect.EffectCount * (lastBurnedEnemy.GetMagicResist() / 100f));
                    EventManager.AddEvent(new BurnSetMarkerEvent(lastBurnedEnemy));
                    EventManager.AddEvent(new PlayerDealSpellDamageEvent(GameManager.player, lastBurnedEnemy, myDamage, false, _event.attackInfo));
                    EventManager.AddEvent(new BurnRemoveEvent(GameManager.player, lastBurnedEnemy));
                    EventManager.AddEvent(new AnimEnemyBurnEvent(lastBurnedEnemy, new GridPos(lastBurnedEnemy.GridPosX, lastBurnedEnemy.GridPosY), true));
                    DestroyBurnParticles();
                }
                lastBurnedEnemy = null;
            }
        }
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // A dead tracked enemy loses its tracking and particles without dealing burn damage.
        if(_event.enemy == lastBurnedEnemy)
        {
            DestroyBurnParticles();
            lastBurnedEnemy = null;
        }
    }

    public virtual void ProcessGameEvent(BurnRemoveEvent _event)
    {
        // Removes stacks one RemoveEffect call at a time until none remain, adding a poison stack
        // instance per removal while the enemy has poison stacks.
        while(_event.enemy.Effects.CheckEffect(typeof(BurningEffect)))
        {
            _event.enemy.Effects.RemoveEffect(typeof(BurningEffect));
            if(_event.enemy.Effects.CheckEffect(typeof(PoisonStackEnemyEffect)))
            {
                _event.enemy.Effects.AddEffectInstance(typeof(PoisonStackEnemyEffect), new PoisonStackEnemyEffect(_event.enemy.Effects, 0, _event.enemy));
            }
        }
    }

    protected void MoveBurnParticles(EnemyBase _burningEnemy)
    {
        // Dead enemies get no particles.
        if(_burningEnemy.Health <= 0)
        {
            return;
        }
        if (burn == null)
        {
            // Built on first use: a fire emitter with a second fire layer and a smoke layer as
            // child animations, all held by burn.
            burn = AnimParticles.CreateNew("textures/particles/fireParticle01", 0.2f, 0.25f, -5f / 10f, 6f / 10f, 8f / 10f, 1 / 10f, 20, 20, new Color[] { new Color(25f / 100f, 11f / 100f, 5f / 100f), new Color(50f / 100f, 22f / 100f, 11f / 100f), new Color(100f / 100f, 45f / 100f, 23f / 100f), new Color(50f / 100f, 22f / 100f, 11f / 100f), new Color(25f / 100f, 11f / 100f, 5f / 100f) }, true, new Vector3(0.0f / 30, 1f / 10f, 0f), new Vector3(2f / 10f, 2f / 10f, 0f), new Vector3(0f / 30f, 7f / 10f, 0f), new Vector3(25f / 100f, 25f / 100f, 0f), false, true, 0f, 100f, ParticleShaderEnum.additive, true, 20f, true);
            AnimParticles flames = AnimParticles.CreateNew("textures/particles/fireParticle02", 0.2f, 0.25f, -5f / 10f, 6f / 10f, 8f / 10f, 1 / 10f, 20, 20, new Color[] { new Color(25f / 100f, 11f / 100f, 5f / 100f), new Color(50f / 100f, 22f / 100f, 11f / 100f), new Color(100f / 100f, 45f / 100f, 23f / 100f), new Color(50f / 100f, 22f / 100f, 11f / 100f), new Color(25f / 100f, 11f / 100f, 5f / 100f) }, true, new Vector3(0.0f / 30, 1f / 10f, 0f), new Vector3(2f / 10f, 2f / 10f, 0f), new Vector3(0f / 30f, 7f / 10f, 0f), new Vector3(25f / 100f, 25f / 100f, 0f), false, true, 0f, 100f, ParticleShaderEnum.additive, true, 20f, true);


            Color[] nearAlphaSwatches = new Color[]
            {
                new Color(25f / 100f, 25f / 100f, 25f / 100f, 20f / 100f),
                new Color(30f / 100f, 30f / 100f, 30f / 100f, 25f / 100f),
                new Color(35f / 100f, 35f / 100f, 35f / 100f, 30f / 100f),
                new Color(20f / 100f, 20f / 100f, 20f / 100f, 40f / 100f),
                new Color(00f / 100f, 00f / 100f, 00f / 100f, 00f / 100f)
            };
            AnimParticles smoke = AnimParticles.CreateNew("textures/particles/smoke4", 0.2f, 0.25f, 15f / 20f, 14f / 20f, 17f / 20f, 1 / 20f, 25, 30, nearAlphaSwatches, true, new Vector3(0.00f / 30, 1f / 10f, 0f), new Vector3(0.5f / 10f, 2f / 10f, 0f), new Vector3(0f / 30f, 8f / 10f, 0f), new Vector3(0.5f / 10f, 2.5f / 10f, 0f), false, true, 0f, 100f, ParticleShaderEnum.alpha_blended, true, 20f, true);


            burn.AddChildAnim(flames);
            burn.AddChildAnim(smoke);
            flames.transform.localPosition = new Vector3();
            smoke.transform.localPosition = new Vector3(0, 0, .05f);
        }
        // Without an InGameObject, the emitter is built but not attached or played.
        if (_burningEnemy.Effects.InGameObject != null)
        {
            if (burn.Parent != null)
            {
                burn.Parent.RemoveChild(burn);
            }
            _burningEnemy.Effects.InGameObject.AddChild(burn);
            // Random enemy-local offset: x between 0.5 and about 0.77, y between 0.1 and 0.3, and
            // z at -0.45.
            Vector3 particlePos = new Vector3(Random.Range(15f, 23f) / 30f, Random.Range(3f, 9f) / 30f, -.45f);
            burn.transform.localPosition = particlePos;
            burn.Play(0f, true);
        }
        
    }

    protected void DestroyBurnParticles()
    {
        if(burn != null)
        {
            burn.Destroy();
            // Nulled so that the next first burn rebuilds the emitter.
            burn = null;
        }
    }
}
