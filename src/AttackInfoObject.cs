/*
 * Holds a snapshot of one melee exchange for the combat forecast: health at start and end, damage
 * parts, resistances, death-protection and burning stacks, and strike order. The first constructor
 * reads these from the player's and enemy's effects. The copy constructor builds the next exchange
 * from the previous one, adding each Mod field to its base value and resetting the mods to zero.
 * Handlers change fields and mods while an exchange is simulated, so a mod only takes effect in
 * the exchange after it. Exchanges are linked through nextAttack into a chain whose head stays
 * with the caller.
 */
using UnityEngine;

public class AttackInfoObject
{
    public int playerHealthStart;
    public int playerHealthEnd;
    public int playerHealthGainAfterCombat;
    public int enemyHealthStart;
    public int enemyHealthEnd;
    public int playerBaseDamage;
    public int playerBonusDamage;
    public int playerExtraDamage;
    public int playerOutOfOrderDamage;
    public int enemyBaseDamage;
    public int enemyBonusDamage;
    public int enemyExtraDamage;
    public int playerBaseDamageMod;
    public int playerBonusDamageMod;
    public int playerExtraDamageMod;
    public int enemyBaseDamageMod;
    public int enemyBonusDamageMod;
    public int enemyExtraDamageMod;
    public int playerPhysicalResist;
    public int playerPhysicalResistCap;
    public int playerMagicResist;
    public int playerMagicResistCap;
    public int enemyPhysicalResist;
    public int enemyMagicResist;
    public int playerDamageReduction;
    public int enemyDamageReduction;
    public int playerDeathProtectionStacks;
    public int enemyDeathProtectionStacks;
    public int playerDeathProtectionStacksMod;
    public int enemyDeathProtectionStacksMod;
    public int enemyBurningStacks;
    /// <summary>
    /// This is 0 for the exchange built from live state and grows by one with each copy. Handlers
    /// use 0 to limit first-exchange-only rules, and the forecast stops at 100.
    /// </summary>
    public int attackCount;
    public bool playerStrikesFirst;
    /// <summary>
    /// The copy constructor sets both playerStrikesFirst and playerStrikesFirstMod from this value,
    /// so a change made here lasts for every later exchange.
    /// </summary>
    public bool playerStrikesFirstMod;
    public bool playerDied;
    public bool playerSlowStrike;
    public bool playerMagicAttack;
    public bool playerMagicAttackMod;
    /// <summary>
    /// The next exchange in the forecast chain. It is null on the last one and is not copied by the
    /// copy constructor.
    /// </summary>
    public AttackInfoObject nextAttack;

    //Builds the first attack of a combat from the current state of player and enemy
    public AttackInfoObject(PlayerObject _player, EnemyBase _enemy)
    {
        playerOutOfOrderDamage = 0;
        playerHealthGainAfterCombat = 0;
        attackCount = 0;
        playerDied = false;

        // CheckStrikeOrder returns true when the enemy goes first, and it also sets
        // playerSlowStrike.
        playerStrikesFirst = !CheckStrikeOrder(_player, _enemy);
        playerStrikesFirstMod = playerStrikesFirst;
        // From the second exchange on, the player does not strike first when the player's first
        // strike is once-off or the enemy is slowed.
        if (_player.Effects.CheckEffect(typeof(OnceOffFirstStrikeEffect)) || _enemy.Effects.CheckEffect(typeof(SlowedEffect)))
        {
            playerStrikesFirstMod = false;
        }

        playerHealthStart = _player.Health;
        playerHealthEnd = _player.Health;
        enemyHealthStart = _enemy.Health;
        enemyHealthEnd = _enemy.Health;

        playerMagicAttack = false;
        playerMagicAttackMod = false;
        if (_player.Effects.CheckEffect(typeof(MagicDamageEffect)))
        {
            playerMagicAttack = true;
            playerMagicAttackMod = true;
            int magicCount = 1;
            // A BlessStrike magic attack turns physical after the first exchange unless the player
            // holds at least 2 stacks of magic damage.
            if (_player.Effects.GetEffectInstance(typeof(MagicDamageEffect)) != null)
            {
                magicCount = ((MagicDamageEffect)_player.Effects.GetEffectInstance(typeof(MagicDamageEffect))).EffectCount;
            }
            if (_player.Effects.CheckEffect(typeof(BlessStrikeEffect)) && magicCount < 2)
            {
                playerMagicAttackMod = false;
            }
        }

        playerBaseDamage = _player.AdjustedBaseDamage;
        playerBonusDamage = _player.BonusDamagePercentage;
        playerExtraDamage = 0;
        if (_enemy.Effects.CheckEffect(typeof(CorrodedEffect)))
        {
            // Corrosion on the enemy raises the player's extra damage by its stack count, or by 1
            // if no instance comes back.
            playerExtraDamage = 1;
            if (_enemy.Effects.GetEffectInstance(typeof(CorrodedEffect)) != null)
            {
                playerExtraDamage = ((CorrodedEffect)_enemy.Effects.GetEffectInstance(typeof(CorrodedEffect))).EffectCount;
            }
        }

        enemyBaseDamage = _enemy.Damage;
        enemyBonusDamage = 0;
        enemyExtraDamage = 0;
        if (_player.Effects.CheckEffect(typeof(CorrodedEffect)))
        {
            // This mirrors the step above: corrosion on the player raises the enemy's extra
            // damage.
            enemyExtraDamage = 1;
            if (_player.Effects.GetEffectInstance(typeof(CorrodedEffect)) != null)
            {
                enemyExtraDamage = ((CorrodedEffect)_player.Effects.GetEffectInstance(typeof(CorrodedEffect))).EffectCount;
            }
        }

        // These mods remove or add effect bonuses from the second exchange on. For example,
        // MightEffect takes 30 off bonus percent, ManaStrengthEffect takes strengthAdded off base
        // damage, and PriestGoodGolly with PepperSpray against a non-undead enemy adds 100.
        playerBaseDamageMod = 0;
        playerBonusDamageMod = 0;
        playerExtraDamageMod = 0;
        if (_player.Effects.CheckEffect(typeof(ManaStrengthEffect)))
        {
            playerBaseDamageMod -= ((ManaStrengthEffect)_player.Effects.GetEffectInstance(typeof(ManaStrengthEffect))).strengthAdded;
        }
        if (_player.Effects.CheckEffect(typeof(MightEffect)))
        {
            playerBonusDamageMod -= 30;
        }
        if (_player.Effects.CheckEffect(typeof(PlayerBerserkEffect)))
        {
            playerBonusDamageMod -= ((PlayerBerserkEffect)_player.Effects.GetEffectInstance(typeof(PlayerBerserkEffect))).bonusDamage;
        }
        if (!_enemy.Effects.CheckEffect(typeof(UndeadEffect)) && _player.Effects.CheckEffect(typeof(PriestGoodGollyEffect)) && _player.Effects.CheckEffect(typeof(PepperSprayEffect)))
        {
            playerBonusDamageMod += 100;
        }
        if (_enemy.Effects.CheckEffect(typeof(PoisonEnemyEffect)) && _player.Effects.CheckEffect(typeof(AssasinPoisonEffect)))
        {
            playerBonusDamageMod -= 40;
        }

        enemyBaseDamageMod = 0;
        enemyBonusDamageMod = 0;
        enemyExtraDamageMod = 0;

        playerPhysicalResist = 0;
        if (_player.Effects.CheckEffect(typeof(PhysicalResistEffect)))
        {
            // Player resistance is totalResistance truncated to int. The cap is set only when the
            // effect is present; otherwise it keeps the int default of 0.
            playerPhysicalResist = (int)((PhysicalResistEffect)_player.Effects.GetEffectInstance(typeof(PhysicalResistEffect))).totalResistance;
            playerPhysicalResistCap = _player.MaxResistance;
        }
        playerMagicResist = 0;
        if (_player.Effects.CheckEffect(typeof(MagicResistEffect)))
        {
            playerMagicResist = (int)((MagicResistEffect)_player.Effects.GetEffectInstance(typeof(MagicResistEffect))).totalResistance;
            playerMagicResistCap = _player.MaxResistance;
        }
        enemyPhysicalResist = 0;
        if (_enemy.Effects.CheckEffect(typeof(PhysicalResistEffect)))
        {
            enemyPhysicalResist = ((PhysicalResistEffect)_enemy.Effects.GetEffectInstance(typeof(PhysicalResistEffect))).resistancePercentage;
        }
        enemyMagicResist = 0;
        if (_enemy.Effects.CheckEffect(typeof(MagicResistEffect)))
        {
            enemyMagicResist = ((MagicResistEffect)_enemy.Effects.GetEffectInstance(typeof(MagicResistEffect))).resistancePercentage;
        }

        playerDeathProtectionStacks = 0;
        // A protected player always gets a single stack, while the enemy below uses the effect's
        // stack count.
        if (_player.Effects.CheckEffect(typeof(DeathProtectionEffect)))
        {
            playerDeathProtectionStacks = 1;
        }
        enemyDeathProtectionStacks = 0;
        if (_enemy.Effects.CheckEffect(typeof(DeathProtectionEffect)))
        {
            enemyDeathProtectionStacks = 1;
            if (_enemy.Effects.GetEffectInstance(typeof(DeathProtectionEffect)) != null)
            {
                enemyDeathProtectionStacks = ((DeathProtectionEffect)_enemy.Effects.GetEffectInstance(typeof(DeathProtectionEffect))).EffectCount;
            }
        }
        playerDeathProtectionStacksMod = 0;
        enemyDeathProtectionStacksMod = 0;

        playerDamageReduction = 0;
        if (_player.Effects.CheckEffect(typeof(DamageReductionEffect)))
        {
            playerDamageReduction = 1;
            if (_player.Effects.GetEffectInstance(typeof(DamageReductionEffect)) != null)
            {
                playerDamageReduction = ((DamageReductionEffect)_player.Effects.GetEffectInstance(typeof(DamageReductionEffect))).EffectCount;
            }
        }

        //A cursed player loses all protection
        if (_player.Effects.CheckEffect(typeof(CursedEffect)))
        {
            playerDamageReduction = 0;
            playerPhysicalResist = 0;
            playerMagicResist = 0;
        }

        // Pierce runs before the immunity checks, so immunity still sets 100. For example, 30
        // physical resist with 50 pierce becomes 0, but an ImmunePhysicalEffect enemy stays at
        // 100.
        if (_player.Effects.CheckEffect(typeof(PhysicalPierceEffect)))
        {
            enemyPhysicalResist = Mathf.Max(0, enemyPhysicalResist - ((PhysicalPierceEffect)_player.Effects.GetEffectInstance(typeof(PhysicalPierceEffect))).piercePercent);
        }
        if (_player.Effects.CheckEffect(typeof(SpellPierceEffect)))
        {
            enemyMagicResist = 0;
        }
        if (_enemy.Effects.CheckEffect(typeof(ImmunePhysicalEffect)))
        {
            enemyPhysicalResist = 100;
        }
        if (_enemy.Effects.CheckEffect(typeof(ImmuneMagicEffect)))
        {
            enemyMagicResist = 100;
        }

        enemyBurningStacks = 0;
        if (_enemy.Effects.CheckEffect(typeof(BurningEffect)))
        {
            // Burning falls back to 1 stack when no instance comes back, and the copy constructor
            // carries the count unchanged.
            enemyBurningStacks = 1;
            if (_enemy.Effects.GetEffectInstance(typeof(BurningEffect)) != null)
            {
                enemyBurningStacks = ((BurningEffect)_enemy.Effects.GetEffectInstance(typeof(BurningEffect))).EffectCount;
            }
        }
    }

    //Builds the following attack, applying the modifiers of the previous one
    public AttackInfoObject(AttackInfoObject _copyMe)
    {
        playerOutOfOrderDamage = 0;
        playerHealthGainAfterCombat = 0;
        attackCount = _copyMe.attackCount + 1;
        playerDied = _copyMe.playerDied;

        // Strike order and magic attack take the previous exchange's Mod values. The copy also
        // keeps them as its own Mods, so they persist for every later exchange.
        playerStrikesFirst = _copyMe.playerStrikesFirstMod;
        playerStrikesFirstMod = _copyMe.playerStrikesFirstMod;

        // Health carries over: this exchange starts where the previous one ended.
        playerHealthStart = _copyMe.playerHealthEnd;
        playerHealthEnd = _copyMe.playerHealthEnd;
        enemyHealthStart = _copyMe.enemyHealthEnd;
        enemyHealthEnd = _copyMe.enemyHealthEnd;

        playerMagicAttack = _copyMe.playerMagicAttackMod;
        playerMagicAttackMod = _copyMe.playerMagicAttackMod;

        // Base damage plus its pending mod is floored at 1 for the player only; e.g. base 3 with
        // mod -5 gives 1. Bonus and extra damage and all enemy values are not clamped.
        playerBaseDamage = _copyMe.playerBaseDamage + _copyMe.playerBaseDamageMod;
        if (playerBaseDamage < 1)
        {
            playerBaseDamage = 1;
        }
        playerBonusDamage = _copyMe.playerBonusDamage + _copyMe.playerBonusDamageMod;
        playerExtraDamage = _copyMe.playerExtraDamage + _copyMe.playerExtraDamageMod;
        enemyBaseDamage = _copyMe.enemyBaseDamage + _copyMe.enemyBaseDamageMod;
        enemyBonusDamage = _copyMe.enemyBonusDamage + _copyMe.enemyBonusDamageMod;
        enemyExtraDamage = _copyMe.enemyExtraDamage + _copyMe.enemyExtraDamageMod;

        playerBaseDamageMod = 0;
        playerBonusDamageMod = 0;
        playerExtraDamageMod = 0;
        enemyBaseDamageMod = 0;
        enemyBonusDamageMod = 0;
        enemyExtraDamageMod = 0;

        // Resistances, caps and damage reduction are copied unchanged, so changes made during an
        // exchange, such as the stone skin forecast, carry forward.
        playerPhysicalResist = _copyMe.playerPhysicalResist;
        playerPhysicalResistCap = _copyMe.playerPhysicalResistCap;
        playerMagicResist = _copyMe.playerMagicResist;
        playerMagicResistCap = _copyMe.playerMagicResistCap;
        playerDamageReduction = _copyMe.playerDamageReduction;
        enemyPhysicalResist = _copyMe.enemyPhysicalResist;
        enemyMagicResist = _copyMe.enemyMagicResist;

        // Stacks spent through a mod in the previous exchange are removed here, e.g. 1 + -1 = 0.
        playerDeathProtectionStacks = _copyMe.playerDeathProtectionStacks + _copyMe.playerDeathProtectionStacksMod;
        enemyDeathProtectionStacks = _copyMe.enemyDeathProtectionStacks + _copyMe.enemyDeathProtectionStacksMod;
        playerDeathProtectionStacksMod = 0;
        enemyDeathProtectionStacksMod = 0;

        enemyBurningStacks = _copyMe.enemyBurningStacks;
    }

    /// <summary>
    /// Works out the strike order without assuming a tested player first strike.
    /// </summary>
    public bool CheckStrikeOrder(PlayerObject _player, EnemyBase _enemy)
    {
        return CheckStrikeOrder(_player, _enemy, false);
    }

    //Returns true if the enemy strikes first
    public bool CheckStrikeOrder(PlayerObject _player, EnemyBase _enemy, bool _testWithPlayerFirstStrike)
    {
        // The checks run in order and later ones override earlier ones, so ReflexEffect has the
        // final word. Equal levels leave the enemy first.
        bool enemyFirst = true;
        playerSlowStrike = false;
        if (_enemy.Level < _player.Level)
        {
            enemyFirst = false;
        }
        // A player first strike, real or tested through _testWithPlayerFirstStrike, wins unless
        // the player has SlowStrikeEffect. An enemy first strike below still overrides it.
        if (_player.Effects.CheckEffect(typeof(FirstStrikeEffect)) || _player.Effects.CheckEffect(typeof(OnceOffFirstStrikeEffect)) || _testWithPlayerFirstStrike)
        {
            if (!_player.Effects.CheckEffect(typeof(SlowStrikeEffect)))
            {
                enemyFirst = false;
            }
        }
        if (_enemy.Effects.CheckEffect(typeof(FirstStrikeEffect)) || _enemy.Effects.CheckEffect(typeof(OnceOffFirstStrikeEffect)))
        {
            enemyFirst = true;
        }
        // A slowed enemy loses first strike, even one it gained from its own first-strike effect.
        if (_enemy.Effects.CheckEffect(typeof(SlowedEffect)))
        {
            enemyFirst = false;
        }
        if (_player.Effects.CheckEffect(typeof(SlowStrikeEffect)))
        {
            // Slow strike puts the player last unless a player first-strike effect cancels it;
            // with the test flag set it always applies. Example: a player with both FirstStrike
            // and SlowStrike and no test flag keeps the order set by the level comparison.
            if ((!_player.Effects.CheckEffect(typeof(FirstStrikeEffect)) && !_player.Effects.CheckEffect(typeof(OnceOffFirstStrikeEffect))) || _testWithPlayerFirstStrike)
            {
                enemyFirst = true;
                playerSlowStrike = true;
            }
        }
        // Reflex overrides every earlier check: the player goes first with no slow strike.
        if (_player.Effects.CheckEffect(typeof(ReflexEffect)))
        {
            enemyFirst = false;
            playerSlowStrike = false;
        }
        return enemyFirst;
    }
}
