/*
 * Turns game events into one-shot visual effects. Each ProcessGameEvent overload reads one event's
 * position, delay and flags, builds particle emitters, sprites, text meshes or gib animations,
 * attaches them to the current grid, a level, an interface anchor or the mouse follower, and
 * starts them with Play. A little per-frame state links some handlers: enemy deaths and corrosion
 * bursts are capped per frame by a counter and a flag, which ResetFrameStateEvent messages queued
 * for the next frame clear again. Stat-change popups go through BeginStatUpdate, which lengthens a
 * shared statDelay so several popups raised in one frame play one after another, while
 * AnimResetFrameInfoEvent re-queues itself each frame to drain that delay. Spell-load handlers
 * build a cursor effect and pass it to AnimSpellLoadEvent, which keeps one cursor animation in
 * mouseAnim until it is replaced or cleared.
 */
using UnityEngine;

/// <summary>
/// Event handler that turns events into effects. The only effect it keeps a field for is the cursor
/// animation; every other object it builds is played and not stored here. The remaining fields are
/// the per-frame counters, flags and delays below.
/// </summary>
public class AnimationHandler : GameEventHandler
{
    /// <summary>
    /// The single animation attached to the mouse follower. AnimSpellLoadEvent replaces it and
    /// AnimClearMouseEvent clears it, and AnimWallBlastSparkEvent uses it as the origin for sparks.
    /// It is null when no cursor effect is loaded, and each handler that uses it checks for null
    /// first.
    /// </summary>
    private AnimBase mouseAnim;
    /// <summary>
    /// Becomes true on the first stat popup after a reset and stays true until the queued 'Reset'
    /// frame state arrives. While it is true, BeginStatUpdate does not queue the drain event and
    /// the reset event again.
    /// </summary>
    private bool resetExpected;
    private bool previousStatUpdateThisFrame;
    /// <summary>
    /// Set only by AnimAllowStatUpdatesEvent. When it is false, BeginStatUpdate refuses every
    /// request, so all six stat popup handlers return before building anything.
    /// </summary>
    private bool statUpdateAnimationsAllowed;
    /// <summary>
    /// Seconds of extra delay still queued for stat popups. BeginStatUpdate adds one slot per
    /// popup, and AnimResetFrameInfoEvent subtracts Time.deltaTime once per frame and clamps the
    /// result at zero.
    /// </summary>
    private float statDelay;
    /// <summary>
    /// Each popup adds minStatDelay plus a random amount from 0 to randomStatDelay to statDelay, so
    /// consecutive popups are spaced 0.4 to 0.45 seconds apart.
    /// </summary>
    private float minStatDelay;
    private float randomStatDelay;
    /// <summary>
    /// Number of enemy deaths handled in the current frame. The fourth and later deaths skip the
    /// enemy death effect, and the 'Deaths' reset sets the counter back to zero.
    /// </summary>
    private int numDeathsThisFrame;
    /// <summary>
    /// Set after the first corrosion effect of a frame so that later corrosion events in the same
    /// frame draw nothing. The 'Corrosion' reset clears it on the next frame.
    /// </summary>
    protected bool corrodedThisFrame;
    /// <summary>
    /// Cleared by the 'LevelUp' case of the frame-state reset. Like corrodedThisFrame it is
    /// protected, so derived handlers can see it.
    /// </summary>
    protected bool leveledThisFrame;

    /// <summary>
    /// Registers the event types and sets the starting state: no cursor effect, no queued stat
    /// delay, stat popups allowed and every per-frame flag and counter clear.
    /// </summary>
    public AnimationHandler () : base(1)
    {
        // Fills the inherited typeList with the event types this handler accepts. The
        // ProcessGameEvent overloads below take these same types as their parameter.
        this.typeList.Add(typeof(AnimResetFrameInfoEvent));
        this.typeList.Add(typeof(AnimSliceEvent));
        this.typeList.Add(typeof(AnimGodAngerEvent));
        this.typeList.Add(typeof(AnimBossKillEvent));
        this.typeList.Add(typeof(AnimTrophyHighlightEvent));
        this.typeList.Add(typeof(AnimIllusionKillEvent));
        this.typeList.Add(typeof(AnimBlinkEvent));
        this.typeList.Add(typeof(AnimRetaliateEvent));
        this.typeList.Add(typeof(AnimTextFadeEvent));
        this.typeList.Add(typeof(AnimSpellLoadEvent));
        this.typeList.Add(typeof(AnimClearMouseEvent));
        this.typeList.Add(typeof(AnimPoisonEvent));
        this.typeList.Add(typeof(AnimFireballEvent));
        this.typeList.Add(typeof(AnimKnockBackEvent));
        this.typeList.Add(typeof(AnimTeleportEvent));
        this.typeList.Add(typeof(AnimHealEvent));
        this.typeList.Add(typeof(AnimDodgeEvent));
        this.typeList.Add(typeof(AnimRetreatEvent));
        this.typeList.Add(typeof(AnimRevealGlyphEvent));
        this.typeList.Add(typeof(AnimRevealBloodPowerGlyphEvent));
        this.typeList.Add(typeof(AnimRevealEvent));
        this.typeList.Add(typeof(AnimRevealEdgeEvent));
        this.typeList.Add(typeof(AnimFirstStrikeEvent));
        this.typeList.Add(typeof(AnimLowerResistEvent));
        this.typeList.Add(typeof(AnimWeakenEvent));
        this.typeList.Add(typeof(AnimDeathProtectLoadEvent));
        this.typeList.Add(typeof(AnimDeathProtectTriggerEvent));
        this.typeList.Add(typeof(AnimWallDestructionEvent));
        this.typeList.Add(typeof(AnimFreezeEvent));
        this.typeList.Add(typeof(AnimConcealEvent));
        this.typeList.Add(typeof(AnimLevelUpEvent));
        this.typeList.Add(typeof(AnimHealthRegenEvent));
        this.typeList.Add(typeof(AnimPoisonRegenEvent));
        this.typeList.Add(typeof(AnimManaRegenEvent));
        this.typeList.Add(typeof(AnimManaburnRegenEvent));
        this.typeList.Add(typeof(AnimEnemyHealthRegenEvent));
        this.typeList.Add(typeof(AnimAllowStatUpdatesEvent));
        this.typeList.Add(typeof(AnimHealthStatUpdateEvent));
        this.typeList.Add(typeof(AnimManaStatUpdateEvent));
        this.typeList.Add(typeof(AnimAttackStatUpdateEvent));
        this.typeList.Add(typeof(AnimConversionStatUpdateEvent));
        this.typeList.Add(typeof(AnimPietyStatUpdateEvent));
        this.typeList.Add(typeof(AnimGoldStatUpdateEvent));
        this.typeList.Add(typeof(AnimPietyTrailEvent));
        this.typeList.Add(typeof(AnimBuildingBuildEvent));
        this.typeList.Add(typeof(AnimEnemyDeathEvent));
        this.typeList.Add(typeof(AnimPlayerDeathEvent));
        this.typeList.Add(typeof(AnimSecretRevealEvent));
        this.typeList.Add(typeof(AnimBloodPowerOnEvent));
        this.typeList.Add(typeof(AnimBloodPowerOffEvent));
        this.typeList.Add(typeof(AnimMightLoadEvent));
        this.typeList.Add(typeof(AnimManaBurnEvent));
        this.typeList.Add(typeof(AnimGoldPickupEvent));
        this.typeList.Add(typeof(AnimCorrosionEvent));
        this.typeList.Add(typeof(AnimPetrifyEffectEvent));
        this.typeList.Add(typeof(AnimEnemyBurnEvent));
        this.typeList.Add(typeof(AnimFireballLoadEvent));
        this.typeList.Add(typeof(AnimTeleportLoadEvent));
        this.typeList.Add(typeof(AnimCastFailEvent));
        this.typeList.Add(typeof(AnimSlayEvent));
        this.typeList.Add(typeof(AnimGodDiscoveryEvent));
        this.typeList.Add(typeof(AnimLoseHealthBarEvent));
        this.typeList.Add(typeof(AnimLoseManaBarEvent));
        this.typeList.Add(typeof(AnimConversionTrailEvent));
        this.typeList.Add(typeof(ResetFrameStateEvent));
        this.typeList.Add(typeof(AnimWallBlastSparkEvent));
        this.resetExpected = false;
        this.previousStatUpdateThisFrame = false;
        this.statDelay = 0f;
        // The stat popup spacing is 0.4 seconds minimum, plus up to 0.05 seconds of random jitter
        // added by BeginStatUpdate.
        this.minStatDelay = 0.4f;
        this.randomStatDelay = 0.05f;
        this.statUpdateAnimationsAllowed = true;
        this.corrodedThisFrame = false;
        this.leveledThisFrame = false;
        this.numDeathsThisFrame = 0;
    }

    /// <summary>
    /// Drains the queued stat delay one frame at a time. Each call subtracts the frame's
    /// Time.deltaTime from statDelay. While some time is left it queues a fresh copy of itself for
    /// the next frame, so one event keeps ticking until the delay is used up. Example: statDelay
    /// 0.84 at 60 frames per second falls by about 0.0167 per frame and reaches the clamp after
    /// roughly 51 frames.
    /// </summary>
    public virtual void ProcessGameEvent (AnimResetFrameInfoEvent _event)
    {
        this.statDelay -= Time.deltaTime;
        if (this.statDelay > 0f)
        {
            EventManager.AddNextFrameEvent(new AnimResetFrameInfoEvent());
        }
        else
        {
            // Clamps here instead of leaving a small negative remainder. BeginStatUpdate adds onto
            // statDelay, so a negative leftover would make the next popup start sooner than
            // minStatDelay.
            this.statDelay = 0f;
        }
    }

    /// <summary>
    /// Clears one piece of per-frame state, chosen by the event's string. Handlers that set a
    /// once-per-frame flag or counter queue this event with AddNextFrameEvent, so the state lasts
    /// for the rest of the current frame and is back to its default on the next one. A string that
    /// matches none of the cases is ignored.
    /// </summary>
    public virtual void ProcessGameEvent (ResetFrameStateEvent _event)
    {
        switch (_event.stateToReset)
        {
        case "Corrosion":
            this.corrodedThisFrame = false;
            break;

        case "LevelUp":
            this.leveledThisFrame = false;
            break;

        // 'Reset' is queued by BeginStatUpdate. Clearing resetExpected lets the first popup of a
        // later frame queue a new drain event and reset pair. statDelay is not touched here,
        // because AnimResetFrameInfoEvent drains it separately.
        case "Reset":
            this.resetExpected = false;
            this.previousStatUpdateThisFrame = false;
            break;

        // 'Deaths' is queued by the first enemy death of a frame and restores the allowance of
        // three death effects per frame.
        case "Deaths":
            this.numDeathsThisFrame = 0;
            break;
        }
    }

    /// <summary>
    /// Builds the player's death burst. If the event or the player carries a delay, a separate copy
    /// of the class sprite is held on the current grid at the player's cell for exactly that time.
    /// A fixed budget of blood gibs, each with its own shadow, is then launched from the event
    /// position with the same delay, so the gibs start as the copy expires.
    /// </summary>
    public virtual void ProcessGameEvent (AnimPlayerDeathEvent _event)
    {
        // _num is the total wait before the burst: the event delay plus the player's HitDelay.
        // Example: 0.2 + 0.3 gives 0.5 seconds.
        float _num = _event.delay + _event.player.HitDelay;
        if (_num > 0f)
        {
            SpriteBase _spriteBase = _event.player.Class.GetSprite();
            AnimGeneral _animGeneral = AnimGeneral.CreateNew(true);
            _animGeneral.AddChild(_spriteBase);
            _spriteBase.transform.localPosition = new Vector3(0f, 0f, 0f);
            // The copy is added to the current grid, so the local position set next is the
            // player's grid cell. It uses z -1.
            GameManager.gridManager.CurrentGrid.AddChild(_animGeneral);
            _animGeneral.transform.localPosition = new Vector3(_event.player.GridPosX, _event.player.GridPosY, -1f);
            _animGeneral.TimeToLive = _num;
            _animGeneral.Play(0f, true);
        }
        // The loop spends a budget of 35 units. Each gib costs four times its random size, so 0.4
        // to 1.6 per gib, which gives roughly 22 to 88 gibs, or about 35 when sizes average 0.25.
        // The budget is checked before the cost is added, so the last gib can overshoot it.
        int _gibBudget = 35;
        float _gibTotal = 0f;
        while (_gibTotal < _gibBudget)
        {
            Quaternion _quaternion = Quaternion.AngleAxis(Random.Range(0f, 360f), new Vector3(0f, 0f, 1f));
            float _gibSize = Random.Range(0.1f, 0.4f);
            _gibTotal += _gibSize * 4f;
            // With int arguments Random.Range excludes the upper bound, so the fixed constant is
            // OR-ed with 4, 5 or 6 to pick one of three gib sprites. The shadow on the next line
            // is loaded from the same number so it has the gib's shape, and it is then tinted to
            // 20% black.
            int _gibSpriteNum = 66560 | Random.Range(4, 7);
            SpriteBase _spriteBase = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_gibSpriteNum, _gibSize * 1.5f, _gibSize * 1.5f);
            SpriteBase _shadowSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_gibSpriteNum, _gibSize * 1.5f, _gibSize * 1.5f);
            _shadowSprite.SetColor(new Color(0f, 0f, 0f, 0.2f));
            // Tilting Vector3.down by 15 to 60 degrees about the X axis splits one unit into two
            // parts. The dot product with down gives the cosine, which scales the outward speed.
            // The dot product with forward gives the depth part, which scales the up speed.
            // Example: at 60 degrees the outward factor is 0.5, and at 15 degrees it is about
            // 0.97.
            Vector3 _vector = Quaternion.AngleAxis(Random.Range(15f, 60f), new Vector3(1f, 0f, 0f)) * Vector3.down;
            float _outSpeed = Random.Range(4.5f, 10f);
            float _upSpeed = 0.7f;
            float _gravity = 8f;
            // The outward velocity is the in-plane part times outSpeed, turned by the random Z
            // rotation, so gibs spread in every direction around the tile. The gib also gets the
            // downward gravity vector, the up speed, both sprites and the grid it belongs to.
            AnimGib _animGib = AnimGib.CreateNew(_quaternion * (Vector3.down * (Vector3.Dot(Vector3.down, _vector) * _outSpeed)), Vector3.down * _gravity, Vector3.Dot(Vector3.forward, _vector) * _upSpeed, _spriteBase, _shadowSprite, GameManager.gridManager.CurrentGrid, true);
            _animGib.TimeToLive = Random.Range(0.5f, 1f);
            GameManager.gridManager.CurrentGrid.AddChild(_animGib);
            // Half a tile is added to both axes to start the gib at the tile's center, at z -2,
            // while the player copy sits at z -1.
            _animGib.transform.localPosition = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -2f);
            // Play gets _num, so the gibs wait exactly as long as the sprite copy lives.
            _animGib.Play(_num, true);
        }
    }

    /// <summary>
    /// Builds an enemy's death burst. First comes an optional copy of the enemy sprite, held for
    /// the hit delay. Then come gibs whose number, direction, sprites and physics depend on the
    /// damage fraction and on whether the enemy is corrosive, bloodless or a plant. Everything is
    /// added to the enemy's ParentLevel instead of the current grid.
    /// </summary>
    public virtual void ProcessGameEvent (AnimEnemyDeathEvent _event)
    {
        float _num = _event.delay + _event.enemy.HitDelay;
        // The counter goes up before the check, so the fourth and later deaths of a frame return
        // at once, with no corpse copy and no gibs. Example: a spell that kills five enemies in
        // one frame animates only the first three that are handled.
        this.numDeathsThisFrame++;
        if (this.numDeathsThisFrame > 3)
        {
            return;
        }
        // Only the first death queues the reset, so one 'Deaths' event clears the counter on the
        // next frame however many enemies died.
        if (this.numDeathsThisFrame == 1)
        {
            EventManager.AddNextFrameEvent(new ResetFrameStateEvent("Deaths"));
        }
        if (_num > 0f)
        {
            SpriteBase _spriteBase = _event.enemy.GetSprite(1f, 1f);
            AnimGeneral _animGeneral = AnimGeneral.CreateNew(true);
            _animGeneral.AddChild(_spriteBase);
            _spriteBase.transform.localPosition = new Vector3(0f, 0f, 0f);
            _event.enemy.ParentLevel.AddChild(_animGeneral);
            _animGeneral.transform.localPosition = new Vector3(_event.enemy.GridPosX, _event.enemy.GridPosY, -1f);
            _animGeneral.TimeToLive = _num;
            _animGeneral.Play(0f, true);
        }
        bool _noLastHit = _event.enemy.NoLastHit;
        bool _isCorrosive = _event.enemy.Effects.CheckEffect(typeof(CorrosiveEffect));
        bool _isBloodless = _event.enemy.Effects.CheckEffect(typeof(BloodlessEffect));
        bool _isPlant = _event.enemy.GetType().IsSubclassOf(typeof(PlantBase));
        // The gib budget is the square root of damageFraction, capped at 20. Example: a fraction
        // of 16 gives 4, any fraction of 400 or more gives 20, and 0 gives no gibs at all. Each
        // normal gib costs four times its size, so a budget of 4 makes about four gibs of average
        // size.
        float _gibBudget = Mathf.Min(20f, Mathf.Sqrt(_event.damageFraction));
        float _num3 = 0f;
        while (_num3 < (float)_gibBudget)
        {
            Quaternion _quaternion;
            // Deaths without a last hit, and all plants, scatter gibs in any direction. Other
            // deaths throw them in a cone around the enemy's hit rotation.
            if (_noLastHit || _isPlant)
            {
                _quaternion = Quaternion.AngleAxis(Random.Range(0f, 360f), new Vector3(0f, 0f, 1f));
            }
            else
            {
                // The cone narrows as the budget is spent: spread = min(15, (damageFraction −
                // spent²) × 2) degrees. Example with damageFraction 16: the first gib gets ±15
                // degrees, and once 3 units are spent the cone is ±14 degrees. The loop runs only
                // while spent < budget ≤ √damageFraction, so spent² stays below damageFraction and
                // the spread stays positive.
                float _spread = Mathf.Min(15f, (float)(_event.damageFraction - _num3 * _num3) * 2f);
                _quaternion = _event.enemy.GetHitRotation(false) * Quaternion.AngleAxis(Random.Range(-_spread, _spread), new Vector3(0f, 0f, 1f));
            }
            float _gibSize = Random.Range(0.1f, 0.4f);
            _num3 += _gibSize * 4f;
            SpriteBase _spriteBase;
            SpriteBase _shadowSprite;
            // The plant check comes first, so a plant gets plant sprites even if it is also
            // corrosive or bloodless. Plant gibs OR in 0 to 2, and only the gib, not its shadow,
            // is hue-shifted to match the enemy. Corrosive gibs use 8 to 10 tinted yellow,
            // bloodless gibs use 12 to 14, and all others use the same 4 to 6 set as the player.
            if (_isPlant)
            {
                int _gibSpriteNum = 66560 | Random.Range(0, 3);
                _spriteBase = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_gibSpriteNum, _gibSize * 1.4f, _gibSize * 1.4f, _event.enemy.HueShift);
                _shadowSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_gibSpriteNum, _gibSize * 1.4f, _gibSize * 1.4f);
                // Plants refund three quarters of each gib's cost, so a plant gib spends only its
                // own size. Example: a budget of 4 gives about 16 plant gibs of average size
                // instead of 4.
                _num3 -= _gibSize * 3f;
            }
            else if (_isCorrosive)
            {
                int _gibSpriteNum = 66560 | Random.Range(8, 11);
                _spriteBase = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_gibSpriteNum, _gibSize * 1.2f, _gibSize * 1.2f);
                _spriteBase.SetColor(new Color(1f, 1f, 0f, 1f));
                _shadowSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_gibSpriteNum, _gibSize * 1.2f, _gibSize * 1.2f);
            }
            else if (_isBloodless)
            {
                int _gibSpriteNum = 66560 | Random.Range(12, 15);
                _spriteBase = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_gibSpriteNum, _gibSize * 1.2f, _gibSize * 1.2f);
                _shadowSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_gibSpriteNum, _gibSize * 1.2f, _gibSize * 1.2f);
            }
            else
            {
                int _gibSpriteNum = 66560 | Random.Range(4, 7);
                _spriteBase = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_gibSpriteNum, _gibSize * 1.2f, _gibSize * 1.2f);
                _shadowSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_gibSpriteNum, _gibSize * 1.2f, _gibSize * 1.2f);
            }
            // Every enemy shadow is drawn at 50% black, darker than the 20% used for the player's
            // gibs.
            _shadowSprite.SetColor(new Color(0f, 0f, 0f, 0.5f));
            Vector3 _vector = Quaternion.AngleAxis(Random.Range(15f, 60f), new Vector3(1f, 0f, 0f)) * Vector3.down;
            float _outSpeed = Random.Range(5.5f, 8f);
            float _upSpeed = 0.4f;
            float _gravity = 8f;
            // Plant gibs drift instead of flying: they keep a fifth of the outward speed, get a
            // larger up speed of 0.5 to 0.6, and gravity drops from 8 to 0.6.
            if (_isPlant)
            {
                _outSpeed *= 0.2f;
                _upSpeed = Random.Range(0.5f, 0.6f);
                _gravity = 0.6f;
            }
            AnimGib _animGib = AnimGib.CreateNew(_quaternion * (Vector3.down * (Vector3.Dot(Vector3.down, _vector) * _outSpeed)), Vector3.down * _gravity, Vector3.Dot(Vector3.forward, _vector) * _upSpeed, _spriteBase, _shadowSprite, _event.enemy.ParentLevel, true);
            _animGib.TimeToLive = Random.Range(0.5f, 1f);
            _event.enemy.ParentLevel.AddChild(_animGib);
            // Enemy gibs sit at z -4, compared with -1 for the corpse copy and -2 for the player's
            // gibs.
            _animGib.transform.localPosition = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -4f);
            // The corrosive flag is copied to every gib, plant gibs included, even though plant
            // gibs never use the yellow sprites.
            _animGib.isCorrosive = _isCorrosive;
            // Bloodless gibs that are not plants leave no blood, bounce harder with restitution
            // 0.8, and get one bounce more than the AnimGib's existing MaxBounces.
            if (_isBloodless && !_isPlant)
            {
                _animGib.hasBlood = false;
                _animGib.Restitution = 0.8f;
                _animGib.MaxBounces++;
            }
            // The plant settings are applied last and override the random TimeToLive set above:
            // plant gibs live a fixed 2 seconds and bounce once.
            if (_isPlant)
            {
                _animGib.isPlant = true;
                _animGib.TimeToLive = 2f;
                _animGib.MaxBounces = 1;
            }
            // The gib waits _num, the same time the corpse copy lives, so the corpse disappears as
            // the gibs appear.
            _animGib.Play(_num, true);
        }
    }

    /// <summary>
    /// Shows an attack slash. A sprite-sheet animation is chosen by who attacks and by the strike
    /// flags. A one-shot spray of 25 red particles is attached to it as a child anim, so the two
    /// play together from a single Play call.
    /// </summary>
    public virtual void ProcessGameEvent (AnimSliceEvent _event)
    {
        Vector3 _vector;
        // A truePosition.x above -1 means the caller gave a world position, which is used as it is
        // apart from the half-tile offset. Otherwise the grid cell's center is turned into a world
        // position by adding the current grid's origin, at z -3. Any x of -1 or less counts as not
        // set.
        if (_event.truePosition.x > -1f)
        {
            _vector = _event.truePosition + new Vector3(0.5f, 0.5f, 0f);
        }
        else
        {
            _vector = new Vector3(_event.gridPosition.x + 0.5f, _event.gridPosition.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        }
        string _text;
        int _num;
        // For the player, the slow strike is tested after the first strike, so when both flags are
        // set the slow-strike sheet wins. Enemy attacks switch sheets only for a first strike.
        // _num follows the sheet: 8 for the first-strike sheet and 7 for the others.
        if (_event.playerAttack)
        {
            _text = "textures/Animations/AttackSequence1a";
            _num = 7;
            if (_event.firstStrike)
            {
                _text = "textures/Animations/PlayerFirstStrikeSequence";
                _num = 8;
            }
            if (_event.slowStrike)
            {
                _text = "textures/Animations/PlayerSlowStrikeSequence";
                _num = 7;
            }
        }
        else
        {
            _text = "textures/Animations/EnemyAttackSequence1";
            _num = 7;
            if (_event.firstStrike)
            {
                _text = "textures/Animations/PlayerFirstStrikeSequence";
                _num = 8;
            }
        }
        // A delayed slash is created with the auto-frame argument false, and an immediate one with
        // true.
        bool _autoFrameEnabled = true;
        if (_event.delay > 0f)
        {
            _autoFrameEnabled = false;
        }
        AnimSprite _animSprite = AnimSprite.CreateNew(_text, new Vector4(0f, 0f, 64f, 64f), 20, _num, 1.5f, 1.5f, false, _autoFrameEnabled, true);
        _animSprite.transform.position = _vector;
        _animSprite.transform.localRotation = _event.randomRotation;
        AnimParticles _animParticles = AnimParticles.CreateNewOneShot("textures/particles/whiteparticle", 0.2f, 0.2f, 0f, 0.2f, 0.3f, 0f, 25, new Color[]
        {
            Color.red,
            Color.red,
            Color.red,
            Color.red,
            Color.red
        }, false, new Vector3(7f, 2f, 0f), new Vector3(3f, 2f, 0f), new Vector3(0f, 0f, 0f), new Vector3(5f, 10f, 0f), true, ParticleShaderEnum.additive, true);
        _animParticles.SetDelay(0.001f, false);
        _animSprite.AddChildAnim(_animParticles);
        // The particles are a child of the slash sprite, so this 0.2 local x offset turns with the
        // sprite's random rotation.
        _animParticles.transform.localPosition = new Vector3(0.2f, 0f, 0f);
        // Only the parent sprite is played. The particles follow as its child anim and wait the
        // same event delay.
        _animSprite.Play(_event.delay, true);
    }

    /// <summary>
    /// Flashes the whole board red. It creates one single-particle square one-shot per cell of a
    /// fixed 20 by 20 area, 400 emitters in all, each fading from opaque red to transparent.
    /// </summary>
    public virtual void ProcessGameEvent (AnimGodAngerEvent _event)
    {
        for (float _cellX = 0f; _cellX < 20f; _cellX++)
        {
            for (float _cellY = 0f; _cellY < 20f; _cellY++)
            {
                AnimParticles _animParticles = AnimParticles.CreateNewOneShot("textures/particles/square", 1f, 1f, 0f, 0.6f, 0.6f, 0f, 1, new Color[]
                {
                    Color.red,
                    Color.red,
                    Color.red,
                    new Color(1f, 0f, 0f, 0.5f),
                    new Color(1f, 0f, 0f, 0f)
                }, false, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.additive, true);
                // The positions are absolute cell centers from 0.5 to 19.5 on both axes, set
                // without adding the current grid's origin.
                _animParticles.transform.position = new Vector3(1f * _cellX + 0.5f, 1f * _cellY + 0.5f, -3.2f);
                _animParticles.Play(_event.delay, false);
            }
        }
    }

    /// <summary>
    /// Plays a staged boss-kill effect at the boss tile, with every stage timed from the event
    /// delay. A yellow and white spark burst starts at once (+0.001 s). A rising white column and a
    /// white flash over a 20 by 20 area of absolute cell centers follow at +1 s. A single large
    /// fading particle appears at +3.5 s.
    /// </summary>
    public virtual void ProcessGameEvent (AnimBossKillEvent _event)
    {
        AnimParticles _animParticles = AnimParticles.CreateNew("textures/particles/columnParticle", 1f, 1f, 0f, 2f, 2f, 0.3f, 100, 100, new Color[]
        {
            Color.white,
            new Color(1f, 1f, 1f, 0.5f),
            new Color(1f, 1f, 1f, 0.5f),
            new Color(1f, 1f, 1f, 0.2f),
            new Color(1f, 1f, 1f, 0f)
        }, false, new Vector3(0f, 10f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 20f, 0f), new Vector3(0f, 0f, 0f), false, ParticleShaderEnum.additive_soft, false, 2.5f, true);
        _animParticles.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay + 1f, false);
        AnimParticles _animParticles2 = AnimParticles.CreateNew("textures/particles/whiteparticle", 0.2f, 0.2f, 0f, 0.9f, 1.5f, 0.5f, 200, 200, new Color[]
        {
            Color.white,
            Color.yellow,
            Color.white,
            Color.yellow,
            new Color(1f, 1f, 1f, 0f)
        }, false, new Vector3(0f, 0f, 0f), new Vector3(1f, 1f, 0f), new Vector3(0f, 0f, 0f), new Vector3(5f, 10f, 0f), true, ParticleShaderEnum.additive, false, 3.5f, true);
        _animParticles2.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles2.Play(_event.delay + 0.001f, false);
        for (float _cellX = 0f; _cellX < 20f; _cellX++)
        {
            for (float _cellY = 0f; _cellY < 20f; _cellY++)
            {
                AnimParticles _animParticles3 = AnimParticles.CreateNewOneShot("textures/particles/square", 1f, 1f, 0f, 0.3f, 0.3f, 0f, 1, new Color[]
                {
                    Color.white,
                    Color.white,
                    Color.white,
                    new Color(1f, 1f, 1f, 0.5f),
                    new Color(1f, 1f, 1f, 0f)
                }, false, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.additive, true);
                _animParticles3.transform.position = new Vector3(1f * _cellX + 0.5f, 1f * _cellY + 0.5f, -3.2f);
                _animParticles3.Play(_event.delay + 1f, false);
            }
        }
        AnimParticles _animParticles4 = AnimParticles.CreateNewOneShot("textures/particles/enemyParticle", 1f, 1f, 2f, 1.5f, 1.5f, 0f, 1, new Color[]
        {
            Color.white,
            Color.white,
            Color.gray,
            new Color(0.5f, 0.5f, 0.5f, 0.5f),
            new Color(0f, 0f, 0f, 0f)
        }, false, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.additive, true);
        _animParticles4.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles4.Play(_event.delay + 3.5f, false);
    }

    /// <summary>
    /// Highlights a trophy with a yellow beam of light. It builds a translucent column from just
    /// above the item to the top of the view, a cap and a base pool cut from regions of the same
    /// light-pool texture, and one sparkle emitter per row along the column. Everything is added to
    /// the event's level, so all positions are in level space.
    /// </summary>
    public virtual void ProcessGameEvent (AnimTrophyHighlightEvent _event)
    {
        // _num is the column height in tiles. It runs from two tiles above the item to the top of
        // a 20-tile view that has the level centered in it. Example: yBlocks 15 with the item at y
        // 3 gives (20 − 15) / 2 = 2.5, rounded up to 3, and then 3 + 15 − 3 − 2 = 13 tiles.
        float _num = (float)Mathf.CeilToInt((20f - _event.level.yBlocks) / 2) + _event.level.yBlocks - _event.position.y - 2f;
        SpriteBase _spriteBase = SpriteLoader.GetSpriteLoader().CreateBlankSprite(0.6f, _num, false);
        _spriteBase.SetColor(new Color(1f, 0.92f, 0.016f, 0.2f));
        _spriteBase.Material.shader = Shader.Find("Custom/Unlit/AlphaSelfIllum");
        _event.level.AddChild(_spriteBase);
        _spriteBase.transform.localPosition = new Vector3(_event.position.x + 0.2f, _event.position.y + 2, -2.1f);
        // The cap at y + 1 is skipped only when the level is a full 20 tiles high and the item is
        // on row 19 or above.
        if (_event.level.yBlocks < 20 || _event.position.y < 19)
        {
            SpriteBase _spriteBase2 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Effects/lightPool_white", new Vector4(0f, 40f, 30f, 64f), 0.6f, 1f);
            _spriteBase2.SetColor(new Color(1f, 0.92f, 0.016f, 0.2f));
            _spriteBase2.Material.shader = Shader.Find("Custom/Unlit/AlphaSelfIllum");
            _event.level.AddChild(_spriteBase2);
            _spriteBase2.transform.localPosition = new Vector3(_event.position.x + 0.2f, _event.position.y + 1, -2.1f);
        }
        SpriteBase _spriteBase3 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Effects/lightPool_white", new Vector4(0f, 0f, 43f, 30f), 1.4333333f, 1f);
        _spriteBase3.SetColor(new Color(1f, 0.92f, 0.016f, 0.2f));
        _spriteBase3.Material.shader = Shader.Find("Custom/Unlit/AlphaSelfIllum");
        _event.level.AddChild(_spriteBase3);
        // The base pool and the beam share x + 0.5 as the midpoint of their widths: 0.2 + 0.6 / 2
        // for the beam, and −0.2167 + 1.4333 / 2 for the pool. The pool is placed at z 1, while
        // the beam and cap use -2.1.
        _spriteBase3.transform.localPosition = new Vector3(_event.position.x - 0.21666667f, _event.position.y, 1f);
        Color _color = new Color(1f, 0.92f, 0.016f, 1f);
        Color[] _colorList = new Color[]
        {
            _color,
            _color,
            _color,
            _color,
            _color
        };
        AnimParticles _animParticles;
        // There is one sparkle emitter per row for _num + 2 rows, starting at the item's own row.
        // Example: a 13-tile beam gets 15 emitters at y + 0.5 through y + 14.5, each waiting the
        // event delay plus one second.
        for (int i = 0; i < _num + 2f; i++)
        {
            _animParticles = AnimParticles.CreateNew("textures/particles/sparkleParticle", 0.1f, 0.1f, 0f, 0.4f, 0.8f, 0.5f, 1, 2, _colorList, true, new Vector3(0f, 0f, 0f), new Vector3(0.3f, 0.3f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), false, ParticleShaderEnum.additive, true, 1f, true);
            _event.level.AddChild(_animParticles);
            _animParticles.transform.localPosition = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f + i, -2.15f);
            _animParticles.Play(_event.delay + 1f, false);
        }
    }

    /// <summary>
    /// Shows a single large particle fading from white through grey at the tile, at z -10. It is
    /// the same particle as the last stage of a boss kill, but without the extra 3.5 seconds.
    /// </summary>
    public virtual void ProcessGameEvent (AnimIllusionKillEvent _event)
    {
        AnimParticles _animParticles = AnimParticles.CreateNewOneShot("textures/particles/enemyParticle", 1f, 1f, 2f, 1.5f, 1.5f, 0f, 1, new Color[]
        {
            Color.white,
            Color.white,
            Color.gray,
            new Color(0.5f, 0.5f, 0.5f, 0.5f),
            new Color(0f, 0f, 0f, 0f)
        }, false, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.additive, true);
        _animParticles.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -10f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay, false);
    }

    /// <summary>
    /// Shows 25 red, green, blue and white sparks at the tile. This is the same burst
    /// DeathProtectLoad plays once its shields meet, but with a longer life range of 0.9 to 1.5
    /// instead of 0.3 to 0.6.
    /// </summary>
    public virtual void ProcessGameEvent (AnimBlinkEvent _event)
    {
        AnimParticles _animParticles = AnimParticles.CreateNewOneShot("textures/particles/whiteparticle", 0.2f, 0.2f, 0f, 0.9f, 1.5f, 0f, 25, new Color[]
        {
            Color.red,
            Color.green,
            Color.blue,
            Color.white,
            Color.white
        }, false, new Vector3(0f, 0f, 0f), new Vector3(1.5f, 1.5f, 0f), new Vector3(0f, 0f, 0f), new Vector3(5f, 10f, 0f), true, ParticleShaderEnum.additive, true);
        _animParticles.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay, false);
    }

    /// <summary>
    /// Shows 25 magenta-to-green particles at the tile center, spread along x by the (3, 0, 0)
    /// second vector.
    /// </summary>
    public virtual void ProcessGameEvent (AnimRetaliateEvent _event)
    {
        AnimParticles _animParticles = AnimParticles.CreateNewOneShot("textures/particles/whiteparticle", 0.2f, 0.2f, 2f, 0.3f, 0.6f, 0.5f, 25, new Color[]
        {
            Color.magenta,
            Color.magenta,
            Color.magenta,
            Color.green,
            Color.green
        }, false, new Vector3(0f, 0f, 0f), new Vector3(3f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.additive, true);
        _animParticles.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay, false);
    }

    /// <summary>
    /// Shows floating text. A color animation wraps a transform clip loaded from a resource path,
    /// which in turn wraps a text mesh in a 32-point Arial font. The whole group is rotated by the
    /// event angle and centered on the event position before it plays.
    /// </summary>
    public virtual void ProcessGameEvent (AnimTextFadeEvent _event)
    {
        AnimColor _animColor = AnimColor.CreateNew(4f, 0f, 0.5f, false, true, true);
        AnimTransform _animTransform = AnimTransform.CreateNew("AnimationCLips/Rising", false, true, false);
        _animColor.name = "TextFadeAnime_" + _event.text;
        _animColor.AddChildAnim(_animTransform);
        // The event angle is given in degrees and is converted to radians (× π / 180) for this
        // RotateAround overload.
        _animColor.transform.RotateAround(Vector3.forward, 3.1415926535897931f * _event.angle / 180f);
        TextMeshBase _textMeshBase = TextMeshBase.CreateNew("fonts/Arial 32");
        _textMeshBase.Text = _event.text;
        _animTransform.AddChild(_textMeshBase);
        // Subtracting half the width and adding half the height puts the event position at the
        // middle of the text. The z value is taken from the event unchanged.
        _animColor.transform.position = new Vector3(_event.position.x - _textMeshBase.Width / 2f, _event.position.y + _textMeshBase.Height / 2f, _event.position.z);
        _animColor.Play(_event.delay, true);
    }

    /// <summary>
    /// Builds the fireball cursor effect: two looping fire emitters and one smoke emitter, all set
    /// to world-space simulation and grouped under the first. The group is not played here but
    /// passed on through AnimSpellLoadEvent.
    /// </summary>
    public virtual void ProcessGameEvent (AnimFireballLoadEvent _event)
    {
        AnimParticles _animParticles = AnimParticles.CreateNew("textures/particles/fireParticle01", 0.5f, 1f, -0.5f, 0.6f, 0.8f, 0.2f, 50, 50, new Color[]
        {
            new Color(0.25f, 0.11f, 0.05f),
            new Color(0.5f, 0.22f, 0.11f),
            new Color(1f, 0.45f, 0.23f),
            new Color(0.5f, 0.22f, 0.11f),
            new Color(0.25f, 0.11f, 0.05f)
        }, true, new Vector3(0f, 1.5f, 0f), new Vector3(0.5f, 1f, 0f), new Vector3(0f, 1f, 0f), new Vector3(0.5f, 0.5f, 0f), false, true, 0f, 100f, ParticleShaderEnum.additive, true, 20f, true);
        AnimParticles _animParticles2 = AnimParticles.CreateNew("textures/particles/fireParticle02", 0.5f, 1f, -0.5f, 0.6f, 0.8f, 0.2f, 50, 50, new Color[]
        {
            new Color(0.25f, 0.11f, 0.05f),
            new Color(0.5f, 0.22f, 0.11f),
            new Color(1f, 0.45f, 0.23f),
            new Color(0.5f, 0.22f, 0.11f),
            new Color(0.25f, 0.11f, 0.05f)
        }, true, new Vector3(0f, 1.5f, 0f), new Vector3(0.5f, 1f, 0f), new Vector3(0f, 1f, 0f), new Vector3(0.5f, 0.5f, 0f), false, true, 0f, 100f, ParticleShaderEnum.additive, true, 20f, true);
        AnimParticles _animParticles3 = AnimParticles.CreateNew("textures/particles/smoke1", 0.5f, 0.8f, 0.75f, 0.7f, 0.9f, 0.2f, 30, 40, new Color[]
        {
            new Color(0.25f, 0.25f, 0.25f, 0f),
            new Color(0.5f, 0.5f, 0.5f, 0f),
            new Color(0.5f, 0.5f, 0.5f, 0.3f),
            new Color(0.35f, 0.35f, 0.35f, 0.4f),
            new Color(0.2f, 0.2f, 0.2f, 0f)
        }, true, new Vector3(0f, 1.5f, 0f), new Vector3(0.5f, 1f, 0f), new Vector3(0f, 1.2f, 0f), new Vector3(0.5f, 0.5f, 0f), false, true, 0f, 100f, ParticleShaderEnum.alpha_blended, true, 20f, true);
        _animParticles.SimulateInWorldSpace = true;
        _animParticles2.SimulateInWorldSpace = true;
        _animParticles3.SimulateInWorldSpace = true;
        // The second fire emitter and the smoke become child anims of the first, so
        // AnimSpellLoadEvent can attach and play the whole group through one object.
        _animParticles.AddChildAnim(_animParticles2);
        _animParticles.AddChildAnim(_animParticles3);
        _animParticles3.transform.localPosition = new Vector3(0f, 0f, 0.02f);
        // The swap goes through the AnimSpellLoadEvent handler, which destroys any previous cursor
        // animation before it stores and plays this one.
        EventManager.AddEvent(new AnimSpellLoadEvent(_animParticles));
    }

    /// <summary>
    /// Builds the teleport cursor effect, a single cyan sparkle emitter simulated in world space,
    /// and passes it to AnimSpellLoadEvent in the same way as the fireball version.
    /// </summary>
    public virtual void ProcessGameEvent (AnimTeleportLoadEvent _event)
    {
        Color[] _colorList = new Color[]
        {
            new Color(0f, 0.75f, 0.72f),
            new Color(0f, 0.75f, 0.72f),
            new Color(0f, 0.75f, 0.72f),
            new Color(0f, 0.75f, 0.72f),
            new Color(0f, 0.75f, 0.72f)
        };
        AnimParticles _animParticles = AnimParticles.CreateNew("textures/particles/sparkleParticle", 0.2f, 0.5f, 0f, 0.6f, 0.8f, 0.5f, 30, 50, _colorList, true, new Vector3(0f, 0f, 0f), new Vector3(1f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 1f, 0f), false, ParticleShaderEnum.additive, true, 20f, true);
        _animParticles.SimulateInWorldSpace = true;
        EventManager.AddEvent(new AnimSpellLoadEvent(_animParticles));
    }

    /// <summary>
    /// Emits one blue spark from the current cursor animation's position. The event is ignored if
    /// no cursor animation is loaded. The spark is an AnimGeneral with a trail, a starting velocity
    /// and one later change of velocity, and it fades to transparent by 0.4 s of its 0.41 s life.
    /// </summary>
    public virtual void ProcessGameEvent (AnimWallBlastSparkEvent _event)
    {
        if (mouseAnim != null)
        {
            AnimGeneral _animGeneral = AnimGeneral.CreateNew(true);
            float _sparkSpeed = Random.Range(1.8f, 2f);
            float _angle = Random.Range(0f, 360f);
            _animGeneral.transform.position = mouseAnim.transform.position;
            _animGeneral.TimeToLive = 0.41f;
            // The starting velocity points up at 1.8 to 2 units per second and is turned to a
            // random angle around Z.
            _animGeneral.Velocity = Quaternion.AngleAxis(_angle, Vector3.forward) * (Vector3.up * _sparkSpeed);
            float _impulseTime = Random.Range(0.1f, 0.2f);
            // After 0.1 to 0.2 s an impulse bends the spark's path by a random multiple of 20
            // degrees. The int Random.Range(-3, 3) gives -3 to 2, so the bend is between −60 and
            // +40 degrees.
            _animGeneral.AddImpulse(_impulseTime, Quaternion.AngleAxis(_angle + Random.Range(-3, 3) * 20f, Vector3.forward) * (Vector3.up * _sparkSpeed));
            _animGeneral.SetTrail(Random.Range(0.04f, 0.05f), 0.02f, 0.3f);
            _animGeneral.AddColor(new Color(0.145f, 0.788f, 1f, 0.6f), 0f);
            _animGeneral.AddColor(new Color(0.0196f, 0.235f, 0.502f, 0f), 0.4f);
            _animGeneral.Play(_event.delay, true);
        }
    }

    /// <summary>
    /// Installs a new cursor animation. Any existing one is destroyed first, so mouseAnim never
    /// holds more than one live animation. The new one is attached to the mouse follower at zero
    /// offset and played after 0.1 s.
    /// </summary>
    public virtual void ProcessGameEvent (AnimSpellLoadEvent _event)
    {
        if (mouseAnim != null)
        {
            mouseAnim.Destroy();
        }
        mouseAnim = _event.anim;
        GameManager.mouseFollower.AddChild(mouseAnim);
        mouseAnim.transform.localPosition = (Vector3)new Vector4(0f, 0f, 0f);
        mouseAnim.Play(0.1f, true);
    }

    /// <summary>
    /// Removes the cursor animation in four steps: stop it, detach it from the mouse follower,
    /// destroy it, and set the field to null so WallBlastSpark and the next spell load see that
    /// nothing is loaded. It does nothing when no animation is loaded.
    /// </summary>
    public virtual void ProcessGameEvent (AnimClearMouseEvent _event)
    {
        if (mouseAnim != null)
        {
            mouseAnim.Stop();
            GameManager.mouseFollower.RemoveChild(mouseAnim);
            mouseAnim.Destroy();
            mouseAnim = null;
        }
    }

    /// <summary>
    /// Shows a failed cast at a tile: a burst of ten particles going from yellow to dark red, plus
    /// rising red bubbles, both at the tile center at z -3.
    /// </summary>
    public virtual void ProcessGameEvent (AnimCastFailEvent _event)
    {
        AnimParticles _animParticles = AnimParticles.CreateNew("textures/particles/spellparticle", 1f, 1f, 10f, 0.7f, 0.7f, 0f, 10, 10, new Color[]
        {
            Color.yellow,
            Color.red,
            new Color(0.5f, 0f, 0f, 1f),
            new Color(0.5f, 0f, 0f, 0.5f),
            new Color(0.5f, 0f, 0f, 0f)
        }, false, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, false, 0f, 0f, ParticleShaderEnum.additive, false, 0.5f, true);
        AnimParticles _animParticles2 = AnimParticles.CreateNew("textures/particles/bubbleparticle", 0.1f, 0.1f, 0.1f, 0.5f, 0.8f, 0.75f, 25, 50, new Color[]
        {
            Color.red,
            Color.red,
            new Color(0.5f, 0f, 0f, 1f),
            new Color(0.5f, 0f, 0f, 0.5f),
            new Color(0.5f, 0f, 0f, 0f)
        }, false, new Vector3(0f, 0.5f, 0f), new Vector3(0f, 0.4f, 0f), new Vector3(0f, 0f, 0f), Vector3.zero, false, ParticleShaderEnum.alpha_blended, false, 1f, true);
        // Both emitters get the 0.001 s delay before their positions are set and before Play adds
        // the event delay.
        _animParticles.SetDelay(0.001f, false);
        _animParticles2.SetDelay(0.001f, false);
        _animParticles.transform.localPosition = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles2.transform.localPosition = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay, true);
        _animParticles2.Play(_event.delay, true);
    }

    /// <summary>
    /// Uses the same two-emitter layout, colors and timing as a failed cast. Only the first
    /// emitter's texture is different.
    /// </summary>
    public virtual void ProcessGameEvent (AnimSlayEvent _event)
    {
        AnimParticles _animParticles = AnimParticles.CreateNew("textures/particles/sparkleparticle", 1f, 1f, 10f, 0.7f, 0.7f, 0f, 10, 10, new Color[]
        {
            Color.yellow,
            Color.red,
            new Color(0.5f, 0f, 0f, 1f),
            new Color(0.5f, 0f, 0f, 0.5f),
            new Color(0.5f, 0f, 0f, 0f)
        }, false, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, false, 0f, 0f, ParticleShaderEnum.additive, false, 0.5f, true);
        AnimParticles _animParticles2 = AnimParticles.CreateNew("textures/particles/bubbleparticle", 0.1f, 0.1f, 0.1f, 0.5f, 0.8f, 0.75f, 25, 50, new Color[]
        {
            Color.red,
            Color.red,
            new Color(0.5f, 0f, 0f, 1f),
            new Color(0.5f, 0f, 0f, 0.5f),
            new Color(0.5f, 0f, 0f, 0f)
        }, false, new Vector3(0f, 0.5f, 0f), new Vector3(0f, 0.4f, 0f), new Vector3(0f, 0f, 0f), Vector3.zero, false, ParticleShaderEnum.alpha_blended, false, 1f, true);
        _animParticles.SetDelay(0.001f, false);
        _animParticles2.SetDelay(0.001f, false);
        _animParticles.transform.localPosition = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles2.transform.localPosition = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay, true);
        _animParticles2.Play(_event.delay, true);
    }

    /// <summary>
    /// Bursts green bubbles at the tile. The colors stay fully opaque and change only in the last
    /// two entries.
    /// </summary>
    public virtual void ProcessGameEvent (AnimPoisonEvent _event)
    {
        Color[] _colorList = new Color[]
        {
            new Color(0.173f, 0.675f, 0.008f, 1f),
            new Color(0.173f, 0.675f, 0.008f, 1f),
            new Color(0.173f, 0.675f, 0.008f, 1f),
            new Color(0.635f, 0.835f, 0.011f, 1f),
            new Color(0.635f, 0.835f, 0.011f, 1f)
        };
        AnimParticles _animParticles = AnimParticles.CreateNew("textures/particles/bubbleparticlehihole", 0.3f, 0.3f, 1f, 0.5f, 0.8f, 0.5f, 50, 100, _colorList, true, Vector3.zero, new Vector3(0.1f, 0.1f, 0f), new Vector3(0f, 2f, 0f), Vector3.zero, true, ParticleShaderEnum.alpha_blended, false, 0.5f, true);
        _animParticles.SetDelay(0.001f, false);
        _animParticles.transform.localPosition = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay, true);
    }

    /// <summary>
    /// Shows a rising sword icon over the tile that fades from white to pale yellow. It is followed
    /// by 50 yellow sparkles at z -2.9, just ahead of the icon at -3, which carry a downward (0,
    /// -4, 0) third vector.
    /// </summary>
    public virtual void ProcessGameEvent (AnimFirstStrikeEvent _event)
    {
        AnimParticles _animParticles = AnimParticles.CreateNewOneShot("textures/particles/sword_up", 2f, 2f, 0f, 0.85f, 0.85f, 0f, 1, new Color[]
        {
            new Color(1f, 1f, 1f, 1f),
            new Color(1f, 1f, 0.75f, 1f),
            new Color(1f, 1f, 0.5f, 1f),
            new Color(1f, 1f, 0.5f, 1f),
            new Color(1f, 1f, 0.5f, 0f)
        }, false, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.additive, true);
        _animParticles.SetDelay(0.001f, false);
        _animParticles.transform.localPosition = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay, true);
        Color[] _colorList = new Color[]
        {
            new Color(1f, 1f, 0.5f),
            new Color(1f, 1f, 0.5f, 0.75f),
            new Color(1f, 1f, 0.5f, 0.5f),
            new Color(1f, 1f, 0.5f, 0.25f),
            new Color(1f, 1f, 0.5f, 0f)
        };
        AnimParticles _animParticles2 = AnimParticles.CreateNewOneShot("textures/particles/sparkleParticle", 0.2f, 0.5f, 0f, 0.4f, 0.5f, 0.5f, 50, _colorList, false, new Vector3(0f, 0f, 0f), new Vector3(0.75f, 0.5f, 0f), new Vector3(0f, -4f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.additive, true);
        _animParticles2.SetDelay(0.001f, false);
        _animParticles2.transform.localPosition = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -2.9f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles2.Play(_event.delay, true);
    }

    /// <summary>
    /// Splits a shield icon into two halves that start 0.3 to the left and right of center and
    /// share a downward −0.75 first vector. Both fade from yellow through orange to transparent
    /// dark red. They are placed 0.8 up the tile instead of 0.5.
    /// </summary>
    public virtual void ProcessGameEvent (AnimLowerResistEvent _event)
    {
        AnimParticles _animParticles = AnimParticles.CreateNewOneShot("textures/particles/protection_half1", 2f, 2f, 0f, 0.85f, 0.85f, 0f, 1, new Color[]
        {
            new Color(1f, 1f, 0f, 1f),
            new Color(0.8f, 0.5f, 0f, 0.75f),
            new Color(0.6f, 0f, 0f, 0.75f),
            new Color(0.6f, 0f, 0f, 0.38f),
            new Color(0.6f, 0f, 0f, 0f)
        }, false, new Vector3(-0.3f, -0.75f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.alpha_blended, true);
        _animParticles.SetDelay(0.001f, false);
        _animParticles.transform.localPosition = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.8f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay, true);
        AnimParticles _animParticles2 = AnimParticles.CreateNewOneShot("textures/particles/protection_half2", 2f, 2f, 0f, 0.85f, 0.85f, 0f, 1, new Color[]
        {
            new Color(1f, 1f, 0f, 1f),
            new Color(0.8f, 0.5f, 0f, 0.75f),
            new Color(0.6f, 0f, 0f, 0.75f),
            new Color(0.6f, 0f, 0f, 0.38f),
            new Color(0.6f, 0f, 0f, 0f)
        }, false, new Vector3(0.3f, -0.75f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.alpha_blended, true);
        _animParticles2.SetDelay(0.001f, false);
        _animParticles2.transform.localPosition = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.8f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles2.Play(_event.delay, true);
    }

    /// <summary>
    /// Shows one sword icon fading from grey to transparent red with a −0.75 downward first vector.
    /// It is placed 0.8 up the tile like the lower-resist halves.
    /// </summary>
    public virtual void ProcessGameEvent (AnimWeakenEvent _event)
    {
        AnimParticles _animParticles = AnimParticles.CreateNewOneShot("textures/particles/sword", 2f, 2f, 0f, 0.85f, 0.85f, 0f, 1, new Color[]
        {
            new Color(0.6f, 0.6f, 0.6f, 1f),
            new Color(0.6f, 0.3f, 0.3f, 1f),
            new Color(0.6f, 0f, 0f, 1f),
            new Color(0.6f, 0f, 0f, 0.5f),
            new Color(0.6f, 0f, 0f, 0f)
        }, false, new Vector3(0f, -0.75f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.alpha_blended, true);
        _animParticles.SetDelay(0.001f, false);
        _animParticles.transform.localPosition = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.8f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay, true);
    }

    /// <summary>
    /// Shows a soft white flash at the tile and a scatter of small hearts around it. Each heart
    /// gets a velocity that points back toward the tile center.
    /// </summary>
    public virtual void ProcessGameEvent (AnimHealEvent _event)
    {
        AnimParticles _animParticles = AnimParticles.CreateNewOneShot("textures/particles/whiteparticle", 3f, 3f, 0f, 0.5f, 0.5f, 0f, 1, new Color[]
        {
            new Color(1f, 1f, 1f, 0f),
            new Color(1f, 1f, 1f, 0.9f),
            new Color(1f, 1f, 1f, 0.6f),
            new Color(1f, 1f, 1f, 0.3f),
            new Color(1f, 1f, 1f, 0f)
        }, false, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.additive, true);
        _animParticles.SetDelay(0.001f, false);
        _animParticles.transform.localPosition = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay, true);
        // The hearts are staggered 0.02 s apart for a quarter second. 0.24 is the last delay below
        // 0.25, so 13 hearts are made, each at a random offset of up to one tile in x and in y.
        for (float _heartDelay = 0f; _heartDelay < 0.25f; _heartDelay += 0.02f)
        {
            float _offsetX = (Random.Range(0f, 1f) - 0.5f) * 2f;
            float _offsetY = (Random.Range(0f, 1f) - 0.5f) * 2f;
            Color[] _colorList = new Color[]
            {
                new Color(1f, 0f, 0f, 1f),
                new Color(1f, 0.1f, 0.1f, 1f),
                new Color(1f, 0.2f, 0.2f, 1f),
                new Color(1f, 0.3f, 0.3f, 1f),
                new Color(1f, 0.4f, 0.4f, 1f)
            };
            // The first vector is minus four times the heart's offset. Example: a heart spawned
            // 0.5 tiles right of center gets (−2, 0, 0), pointing back at the middle.
            AnimParticles _animParticles2 = AnimParticles.CreateNewOneShot("textures/particles/health", 1.5f, 1.5f, -0.95f, 0.25f, 0.25f, 0f, 1, _colorList, false, new Vector3(-_offsetX * 4f, -_offsetY * 4f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), false, ParticleShaderEnum.additive_soft, true);
            _animParticles2.SetDelay(0.001f + _heartDelay, false);
            _animParticles2.transform.localPosition = new Vector3(_event.position.x + 0.5f + _offsetX, _event.position.y + 0.5f + _offsetY, -2.9f) + GameManager.gridManager.CurrentGrid.transform.position;
            _animParticles2.Play(_event.delay, true);
        }
    }

    /// <summary>
    /// Shows afterimages of a stick figure starting just left of the tile with a (4.5, 0) first
    /// vector. One image starts every 0.05 s for a quarter second.
    /// </summary>
    public virtual void ProcessGameEvent (AnimDodgeEvent _event)
    {
        for (float _imageDelay = 0f; _imageDelay < 0.25f; _imageDelay += 0.05f)
        {
            float _brightness = 0f;
            float _alpha = 0.45f;
            // The first image is full white and opaque. Later images are 45% alpha with zero red
            // and green and a blue channel of 1 − 3 × delay, for example 0.85 at 0.05 s and 0.4 at
            // 0.2 s.
            if (_imageDelay == 0f)
            {
                _brightness = 1f;
                _alpha = 1f;
            }
            Color[] _colorList = new Color[]
            {
                new Color(_brightness, _brightness, 1f - _imageDelay * 3f, _alpha),
                new Color(_brightness, _brightness, 1f - _imageDelay * 3f, _alpha),
                new Color(_brightness, _brightness, 1f - _imageDelay * 3f, _alpha),
                new Color(_brightness, _brightness, 1f - _imageDelay * 3f, _alpha),
                new Color(_brightness, _brightness, 1f - _imageDelay * 3f, 0f)
            };
            // Later images get shorter life values, 0.45 − delay, while they start delay seconds
            // later. Example: an image started at 0.15 s gets 0.3, so every image ends close to
            // 0.45 s after the first one.
            AnimParticles _animParticles = AnimParticles.CreateNewOneShot("textures/particles/stickman1", 1.5f, 1.5f, 0f, 0.45f - _imageDelay, 0.45f - _imageDelay, 0f, 1, _colorList, false, new Vector3(4.5f, 0f, -0.1f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), false, ParticleShaderEnum.alpha_blended, true);
            _animParticles.SetDelay(0.001f + _imageDelay, false);
            _animParticles.transform.localPosition = new Vector3(_event.position.x - 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
            _animParticles.Play(_event.delay, true);
        }
    }

    /// <summary>
    /// Uses the same afterimage timing as a dodge, but the images leave fromPosition along the
    /// move. Red and green both equal 1 − 3 × delay and blue is zero, so the images go from yellow
    /// toward black. Only the first image is opaque.
    /// </summary>
    public virtual void ProcessGameEvent (AnimRetreatEvent _event)
    {
        for (float _imageDelay = 0f; _imageDelay < 0.25f; _imageDelay += 0.05f)
        {
            float _blue = 0f;
            float _alpha = 0.45f;
            float _brightness = 1f - _imageDelay * 3f;
            if (_imageDelay == 0f)
            {
                _alpha = 1f;
            }
            Color[] _colorList = new Color[]
            {
                new Color(_brightness, _brightness, _blue, _alpha),
                new Color(_brightness, _brightness, _blue, _alpha),
                new Color(_brightness, _brightness, _blue, _alpha),
                new Color(_brightness, _brightness, _blue, _alpha),
                new Color(_brightness, _brightness, _blue, 0f)
            };
            // The first vector is 2.25 times the tile step. Example: a one-tile move to the left
            // gives (−2.25, 0, −0.1).
            AnimParticles _animParticles = AnimParticles.CreateNewOneShot("textures/particles/stickman1", 1.5f, 1.5f, 0f, 0.45f - _imageDelay, 0.45f - _imageDelay, 0f, 1, _colorList, false, new Vector3(2.25f * (_event.toPosition.x - _event.fromPosition.x), 2.25f * (_event.toPosition.y - _event.fromPosition.y), -0.1f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), false, ParticleShaderEnum.alpha_blended, true);
            _animParticles.SetDelay(0.001f + _imageDelay, false);
            _animParticles.transform.localPosition = new Vector3(_event.fromPosition.x + 0.5f, _event.fromPosition.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
            _animParticles.Play(_event.delay, true);
        }
    }

    /// <summary>
    /// Animates a sprite peeling off a revealed tile. The sprite is moved under a new AnimGeneral,
    /// flipped 180 degrees about an axis in the board plane, pushed away from the player, shaded
    /// from black through grey to transparent, and ended after just over one second.
    /// </summary>
    public virtual void ProcessGameEvent (AnimRevealEvent _event)
    {
        PlayerObject _playerObject = GameManager.player;
        // Skipped when there is no sprite, no player, or the player's GridPosX is -1 or less,
        // because the direction is measured from the player's cell.
        if (_event.revealSprite != null && _playerObject != null && _playerObject.GridPosX > -1)
        {
            // The direction runs from the player's cell to the tile, with jitter of ±0.4 in x and
            // ±0.2 in y, and is then normalized. Example: a tile three cells to the right of the
            // player gives roughly (1, 0, 0).
            Vector3 _vector = new Vector3(_event.position.x - (float)_playerObject.GridPosX + Random.Range(-0.4f, 0.4f), _event.position.y - (float)_playerObject.GridPosY + Random.Range(-0.2f, 0.2f), 0f);
            _vector.Normalize();
            Vector3 _vect;
            AnimGeneral _animGeneral = AnimGeneral.CreateNew(true);
            // The AnimGeneral takes the sprite's world position before the sprite is detached, so
            // the peel starts exactly where the tile was drawn.
            _animGeneral.transform.position = _event.revealSprite.transform.position;
            // The sprite is detached from its previous parent first, so it ends up with one
            // parent, the AnimGeneral, which now moves it.
            if (_event.revealSprite.Parent != null)
            {
                _event.revealSprite.Parent.RemoveChild(_event.revealSprite);
            }
            _animGeneral.AddChild(_event.revealSprite);
            _event.revealSprite.transform.localPosition = new Vector3(0f, 0f, -1f);
            // Crossing the direction with Vector3.back gives an axis in the board plane that is
            // perpendicular to the motion, so the flip tips the sprite over in the direction it
            // moves.
            _vect = Vector3.Cross(_vector, Vector3.back);
            _animGeneral.AddChildRotation(0f, Quaternion.AngleAxis(0f, _vect));
            // The rotation goes from 0 degrees at time 0 to 180 degrees at a random time between
            // 0.8 and 1 s.
            _animGeneral.AddChildRotation(Random.Range(0.8f, 1f), Quaternion.AngleAxis(180f, _vect));
            float _num = 0.5f + Random.Range(-0.15f, 0.05f);
            _animGeneral.AddColor(new Color(0f, 0f, 0f, 0.75f), 0f);
            _animGeneral.AddColor(new Color(_num, _num, _num, 0.7f), 0.05f);
            _animGeneral.AddColor(new Color(0.1f, 0.1f, 0.1f, 0.6f), 0.15f);
            _animGeneral.AddColor(new Color(0f, 0f, 0f, 0f), 1f);
            // The launch speed is 3.5 ± 0.4 along the direction. An acceleration of 5 against that
            // direction is keyed at 0.5 s.
            _animGeneral.Velocity = _vector * (3.5f + Random.Range(-0.4f, 0.4f));
            _animGeneral.AddAcceleration(0.5f, _vector * -5f);
            // The lifetime of 1.001 s is just past the final color key at 1 s, so the sprite
            // reaches full transparency before it ends.
            _animGeneral.TimeToLive = 1.001f;
            _animGeneral.Play(0f, true);
        }
    }

    /// <summary>
    /// Edge tiles wobble in place instead of flying off. The sprite is moved under an AnimGeneral
    /// that sits on the tile in the event's level, rocked back and forth about the same kind of
    /// in-plane axis, then darkened and faded out over half a second.
    /// </summary>
    public virtual void ProcessGameEvent (AnimRevealEdgeEvent _event)
    {
        PlayerObject _playerObject = GameManager.player;
        if (_event.revealSprite != null && _playerObject != null && _playerObject.GridPosX > -1)
        {
            Vector3 _vector = new Vector3(_event.position.x - (float)_playerObject.GridPosX + Random.Range(-0.4f, 0.4f), _event.position.y - (float)_playerObject.GridPosY + Random.Range(-0.2f, 0.2f), 0f);
            _vector.Normalize();
            Vector3 _axis;
            AnimGeneral _animGeneral = AnimGeneral.CreateNew(true);
            _event.parentLevel.AddChild(_animGeneral);
            _animGeneral.transform.localPosition = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -2f);
            if (_event.revealSprite.Parent != null)
            {
                _event.revealSprite.Parent.RemoveChild(_event.revealSprite);
            }
            _animGeneral.AddChild(_event.revealSprite);
            _event.revealSprite.transform.localPosition = new Vector3(0f, 0f, -1f);
            _axis = Vector3.Cross(_vector, Vector3.back);
            _animGeneral.AddChildRotation(0f, Quaternion.AngleAxis(0f, _axis));
            float _swing = 1f;
            // Swing keys are spaced 0.12 to 0.18 s apart up to 0.45 s, which gives three or four
            // keys, for example at 0, 0.15 and 0.30. Each key is 45 to 70 degrees times a factor
            // that flips sign and shrinks by 0.8 each time, so the swings alternate direction at
            // about 100%, 80% and 64% of the first amplitude.
            for (float _keyTime = 0f; _keyTime < 0.45f; _keyTime += Random.Range(0.12f, 0.18f))
            {
                _animGeneral.AddChildRotation(_keyTime, Quaternion.AngleAxis(_swing * Random.Range(45f, 70f), _axis));
                _swing *= -0.8f;
            }
            // A last key returns the rotation to 0 degrees at 0.5 s, so the sprite ends flat.
            _animGeneral.AddChildRotation(0.5f, Quaternion.AngleAxis(0f, _axis));
            float _shade = 0.4f + Random.Range(-0.15f, 0.1f);
            _animGeneral.AddColor(new Color(0f, 0f, 0f, 0.75f), 0f);
            _animGeneral.AddColor(new Color(_shade, _shade, _shade, 0.7f), 0.05f);
            _animGeneral.AddColor(new Color(_shade, _shade, _shade, 0.6f), 0.15f);
            _animGeneral.AddColor(new Color(_shade / 2f, _shade / 2f, _shade / 2f, 0f), 0.5f);
            // The lifetime of 0.501 s is just past the last color and rotation keys at 0.5 s.
            _animGeneral.TimeToLive = 0.501f;
            _animGeneral.Play(0f, true);
        }
    }

    /// <summary>
    /// Shows an eye glyph at the tile. Its colors keep red and green at 0.25 and step blue down
    /// from 1 to 0, and the alpha stays 1 until the last entry.
    /// </summary>
    public virtual void ProcessGameEvent (AnimRevealGlyphEvent _event)
    {
        float _shade = 0.25f;
        float _alpha = 1f;
        Color[] _colorList = new Color[]
        {
            new Color(_shade, _shade, 1f, _alpha),
            new Color(_shade, _shade, 0.75f, _alpha),
            new Color(_shade, _shade, 0.5f, _alpha),
            new Color(_shade, _shade, 0.25f, _alpha),
            new Color(_shade, _shade, 0f, 0f)
        };
        AnimParticles _animParticles = AnimParticles.CreateNew("textures/particles/eye", 2f, 2f, 0f, 1f, 1f, 0f, 10, 10, _colorList, false, new Vector3(0f, 0f, 0.1f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), false, ParticleShaderEnum.alpha_blended, false, 0.2f, true);
        _animParticles.SetDelay(0.001f, false);
        _animParticles.transform.localPosition = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay, true);
    }

    /// <summary>
    /// Matches the glyph reveal above except that red is the stepped channel, so this eye fades
    /// from red instead of blue.
    /// </summary>
    public virtual void ProcessGameEvent (AnimRevealBloodPowerGlyphEvent _event)
    {
        float _shade = 0.25f;
        float _alpha = 1f;
        Color[] _colorList = new Color[]
        {
            new Color(1f, _shade, _shade, _alpha),
            new Color(0.75f, _shade, _shade, _alpha),
            new Color(0.5f, _shade, _shade, _alpha),
            new Color(0.25f, _shade, _shade, _alpha),
            new Color(0f, _shade, _shade, 0f)
        };
        AnimParticles _animParticles = AnimParticles.CreateNew("textures/particles/eye", 2f, 2f, 0f, 1f, 1f, 0f, 10, 10, _colorList, false, new Vector3(0f, 0f, 0.1f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), false, ParticleShaderEnum.alpha_blended, false, 0.2f, true);
        _animParticles.SetDelay(0.001f, false);
        _animParticles.transform.localPosition = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay, true);
    }

    /// <summary>
    /// Shows a protection charge. Four shield icons converge on the tile, one from each side. Once
    /// they meet, a burst of colored sparks and a large yellow shield appear at the center.
    /// </summary>
    public virtual void ProcessGameEvent (AnimDeathProtectLoadEvent _event)
    {
        Color[] _colorList = new Color[]
        {
            new Color(1f, 1f, 0f, 0.4f),
            new Color(1f, 1f, 0f, 0.5f),
            new Color(1f, 1f, 0f, 0.6f),
            new Color(1f, 1f, 0f, 0.7f),
            new Color(1f, 1f, 0f, 0.8f)
        };
        float _partLife = 0.3f;
        float _flySpeed = 3f;
        float _partSize = 1f;
        // Each shield starts one tile out and flies inward at 3 units per second for its 0.3 s
        // life, covering 0.9 tiles. Example: the left one starts at x − 0.5, one tile left of the
        // center at x + 0.5, and ends near x + 0.4.
        AnimParticles _animParticles = AnimParticles.CreateNewOneShot("textures/particles/protection", _partSize, _partSize, 0f, _partLife, _partLife, 0f, 1, _colorList, false, new Vector3(_flySpeed, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.additive, true);
        _animParticles.transform.position = new Vector3(_event.position.x - 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay, false);
        _animParticles = AnimParticles.CreateNewOneShot("textures/particles/protection", _partSize, _partSize, 0f, _partLife, _partLife, 0f, 1, _colorList, false, new Vector3(0f - _flySpeed, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.additive, true);
        _animParticles.transform.position = new Vector3(_event.position.x + 1.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay, false);
        _animParticles = AnimParticles.CreateNewOneShot("textures/particles/protection", _partSize, _partSize, 0f, _partLife, _partLife, 0f, 1, _colorList, false, new Vector3(0f, _flySpeed, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.additive, true);
        _animParticles.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y - 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay, false);
        _animParticles = AnimParticles.CreateNewOneShot("textures/particles/protection", _partSize, _partSize, 0f, _partLife, _partLife, 0f, 1, _colorList, false, new Vector3(0f, 0f - _flySpeed, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.additive, true);
        _animParticles.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 1.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay, false);
        AnimParticles _animParticles2 = AnimParticles.CreateNewOneShot("textures/particles/whiteparticle", 0.2f, 0.2f, 0f, 0.3f, 0.6f, 0f, 25, new Color[]
        {
            Color.red,
            Color.green,
            Color.blue,
            Color.white,
            Color.white
        }, false, new Vector3(0f, 0f, 0f), new Vector3(1.5f, 1.5f, 0f), new Vector3(0f, 0f, 0f), new Vector3(5f, 10f, 0f), true, ParticleShaderEnum.additive, true);
        _animParticles2.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        // The burst and the large shield wait _partLife longer, so they begin as the converging
        // shields expire.
        _animParticles2.Play(_event.delay + _partLife, false);
        _animParticles = AnimParticles.CreateNewOneShot("textures/particles/protection", 2f, 2f, 0f, 0.6f, 0.6f, 0f, 1, new Color[]
        {
            new Color(1f, 1f, 0f, 1f),
            new Color(1f, 1f, 0f, 0.9f),
            new Color(1f, 1f, 0f, 0.6f),
            new Color(1f, 1f, 0f, 0.3f),
            new Color(1f, 1f, 0f, 0f)
        }, false, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.additive, true);
        _animParticles.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay + _partLife, false);
    }

    /// <summary>
    /// Shows a protection being used up. The two halves of a shield icon fly apart from the tile
    /// center, left and right at 2.5 units per second, while fading out over 0.6 s.
    /// </summary>
    public virtual void ProcessGameEvent (AnimDeathProtectTriggerEvent _event)
    {
        float _flySpeed = 2.5f;
        AnimParticles _animParticles = AnimParticles.CreateNewOneShot("textures/particles/protection_half1", 2f, 2f, 0f, 0.6f, 0.6f, 0f, 1, new Color[]
        {
            new Color(1f, 1f, 0f, 1f),
            new Color(1f, 1f, 0f, 0.9f),
            new Color(1f, 1f, 0f, 0.6f),
            new Color(1f, 1f, 0f, 0.3f),
            new Color(1f, 1f, 0f, 0f)
        }, false, new Vector3(0f - _flySpeed, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.additive, true);
        _animParticles.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay, false);
        _animParticles = AnimParticles.CreateNewOneShot("textures/particles/protection_half2", 2f, 2f, 0f, 0.6f, 0.6f, 0f, 1, new Color[]
        {
            new Color(1f, 1f, 0f, 1f),
            new Color(1f, 1f, 0f, 0.9f),
            new Color(1f, 1f, 0f, 0.6f),
            new Color(1f, 1f, 0f, 0.3f),
            new Color(1f, 1f, 0f, 0.0f)
        }, false, new Vector3(_flySpeed, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.additive, true);
        _animParticles.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay, false);
    }

    /// <summary>
    /// Shows an impact at the tile: three spiky rings fading from grey to yellow to transparent,
    /// and 40 ring particles spreading outward with additive blending.
    /// </summary>
    public virtual void ProcessGameEvent (AnimKnockBackEvent _event)
    {
        Color[] _colorList = new Color[]
        {
            new Color(0.5f, 0.5f, 0.5f, 0.8f),
            new Color(0.8f, 0.8f, 0f, 0.8f),
            new Color(1f, 1f, 0f, 0.6f),
            new Color(0.8f, 0.8f, 0.8f, 0.3f),
            new Color(0.4f, 0.4f, 0.4f, 0f)
        };
        AnimParticles _animParticles = AnimParticles.CreateNewOneShot("textures/particles/spikyRing", 0.8f, 1.5f, 2f, 0.2f, 0.8f, 0.3f, 3, _colorList, false, new Vector3(0f, 0f, 0f), new Vector3(0.1f, 0.1f, 0f), default(Vector3), new Vector3(0.1f, 0.1f, 0f), true, true, 0f, 0.3f, ParticleShaderEnum.alpha_blended, true);
        _colorList = new Color[]
        {
            new Color(0.2f, 0.2f, 0.2f, 0.1f),
            new Color(0.8f, 0.8f, 0.8f, 0.5f),
            new Color(1f, 1f, 1f, 0.4f),
            new Color(1f, 1f, 1f, 0.2f),
            new Color(1f, 1f, 1f, 0f)
        };
        AnimParticles _animParticles2 = AnimParticles.CreateNewOneShot("textures/particles/offRing", 0.2f, 0.5f, 2f, 0.4f, 1f, 0.25f, 40, _colorList, false, new Vector3(0f, 0f, 0f), new Vector3(1.5f, 1.5f, 0f), default(Vector3), new Vector3(3f, 3f, 0f), true, true, 0f, 0.3f, ParticleShaderEnum.additive, true);
        _animParticles.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles2.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay, false);
        _animParticles2.Play(_event.delay, false);
    }

    /// <summary>
    /// Shows fire on an enemy. The emitters are added to the enemy's ParentLevel and placed using
    /// enemyPos in level space.
    /// </summary>
    public virtual void ProcessGameEvent (AnimEnemyBurnEvent _event)
    {
        // A burn that did damage gets two fire emitters and one smoke emitter, each emitting from
        // its center. A burn that did no damage only gives off a puff of a different smoke
        // texture.
        if (_event.damaged)
        {
            AnimParticles _animParticles = AnimParticles.CreateNewOneShot("textures/particles/fireParticle01", 0.2f, 0.4f, -0.5f, 0.4f, 0.5f, 0.05f, 70, new Color[]
            {
                new Color(0.25f, 0.11f, 0.05f),
                new Color(0.5f, 0.22f, 0.11f),
                new Color(1f, 0.45f, 0.23f),
                new Color(0.5f, 0.22f, 0.11f),
                new Color(0.25f, 0.11f, 0.05f)
            }, true, new Vector3(0f, 1f, 0f), new Vector3(0.1f, 0.1f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0.1f, 0.1f, 0f), true, true, 0f, 100f, ParticleShaderEnum.additive, true);
            _animParticles.EmitFromCenter = true;
            AnimParticles _animParticles2 = AnimParticles.CreateNewOneShot("textures/particles/fireParticle02", 0.2f, 0.4f, -0.5f, 0.6f, 0.5f, 0.05f, 70, new Color[]
            {
                new Color(0.25f, 0.11f, 0.05f),
                new Color(0.5f, 0.22f, 0.11f),
                new Color(1f, 0.45f, 0.23f),
                new Color(0.5f, 0.22f, 0.11f),
                new Color(0.25f, 0.11f, 0.05f)
            }, true, new Vector3(0f, 1f, 0f), new Vector3(0.1f, 0.1f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0.1f, 0.1f, 0f), true, true, 0f, 100f, ParticleShaderEnum.additive, true);
            _animParticles2.EmitFromCenter = true;
            AnimParticles _animParticles3 = AnimParticles.CreateNewOneShot("textures/particles/smoke1", 0.2f, 0.35f, 0.75f, 0.7f, 0.9f, 0.05f, 30, new Color[]
            {
                new Color(0.25f, 0.25f, 0.25f, 0.2f),
                new Color(0.3f, 0.3f, 0.3f, 0.25f),
                new Color(0.35f, 0.35f, 0.35f, 0.3f),
                new Color(0.2f, 0.2f, 0.2f, 0.4f),
                new Color(0f, 0f, 0f, 0f)
            }, true, new Vector3(0f, 1.05f, 0f), new Vector3(0.05f, 0.05f, 0f), new Vector3(0f, 0.1f, 0f), new Vector3(0.12f, 0.12f, 0f), true, true, 0f, 10f, ParticleShaderEnum.alpha_blended, true);
            _animParticles3.EmitFromCenter = true;
            _event.enemy.ParentLevel.AddChild(_animParticles);
            _event.enemy.ParentLevel.AddChild(_animParticles2);
            _event.enemy.ParentLevel.AddChild(_animParticles3);
            _animParticles.transform.localPosition = new Vector3(_event.enemyPos.x + 0.5f, _event.enemyPos.y + 0.5f, -3.2f);
            _animParticles2.transform.localPosition = new Vector3(_event.enemyPos.x + 0.5f, _event.enemyPos.y + 0.5f, -3.2f);
            // The smoke sits 0.01 further along z than the flames, at -3.19 against -3.2.
            _animParticles3.transform.localPosition = new Vector3(_event.enemyPos.x + 0.5f, _event.enemyPos.y + 0.5f, -3.19f);
            _animParticles.Play(_event.delay, false);
            _animParticles2.Play(_event.delay, false);
            _animParticles3.Play(_event.delay, false);
        }
        else
        {
            AnimParticles _animParticles4 = AnimParticles.CreateNewOneShot("textures/particles/smoke2", 0.2f, 0.35f, 0.75f, 0.5f, 0.9f, 0.25f, 10, new Color[]
            {
                new Color(0.25f, 0.25f, 0.25f, 0f),
                new Color(0.3f, 0.3f, 0.3f, 0.25f),
                new Color(0.35f, 0.35f, 0.35f, 0.3f),
                new Color(0.2f, 0.2f, 0.2f, 0.4f),
                new Color(0f, 0f, 0f, 0f)
            }, true, new Vector3(0f, 1f, 0f), new Vector3(0.05f, 0.05f, 0f), new Vector3(0f, -0.2f, 0f), new Vector3(0.12f, 0.12f, 0f), true, true, 0f, 10f, ParticleShaderEnum.alpha_blended, true);
            _event.enemy.ParentLevel.AddChild(_animParticles4);
            _animParticles4.transform.localPosition = new Vector3(_event.enemyPos.x + 0.5f, _event.enemyPos.y + 0.5f, -2.9f);
            _animParticles4.Play(_event.delay, false);
        }
    }

    /// <summary>
    /// Shows a fireball impact at the tile. Two fire emitters and two smoke layers burst together,
    /// and then four small looping flame emitters flicker at two random spots in the cell.
    /// </summary>
    public virtual void ProcessGameEvent (AnimFireballEvent _event)
    {
        AnimParticles _animParticles = AnimParticles.CreateNewOneShot("textures/particles/fireParticle01", 0.5f, 1f, -0.5f, 0.4f, 0.5f, 0.8f, 70, new Color[]
        {
            new Color(0.25f, 0.11f, 0.05f),
            new Color(0.5f, 0.22f, 0.11f),
            new Color(1f, 0.45f, 0.23f),
            new Color(0.5f, 0.22f, 0.11f),
            new Color(0.25f, 0.11f, 0.05f)
        }, true, new Vector3(0f, 0f, 0f), new Vector3(2f, 2f, 0f), new Vector3(0f, 0f, 0f), new Vector3(3f, 3f, 0f), true, true, 0f, 100f, ParticleShaderEnum.additive, true);
        AnimParticles _animParticles2 = AnimParticles.CreateNewOneShot("textures/particles/fireParticle02", 0.5f, 1f, -0.5f, 0.6f, 0.5f, 0.8f, 70, new Color[]
        {
            new Color(0.25f, 0.11f, 0.05f),
            new Color(0.5f, 0.22f, 0.11f),
            new Color(1f, 0.45f, 0.23f),
            new Color(0.5f, 0.22f, 0.11f),
            new Color(0.25f, 0.11f, 0.05f)
        }, true, new Vector3(0f, 0f, 0f), new Vector3(2f, 2f, 0f), new Vector3(0f, 0f, 0f), new Vector3(3f, 3f, 0f), true, true, 0f, 100f, ParticleShaderEnum.additive, true);
        AnimParticles _animParticles3 = AnimParticles.CreateNewOneShot("textures/particles/smokeParticle01", 0.25f, 0.5f, -0.5f, 0.6f, 0.8f, 1.2f, 80, new Color[]
        {
            new Color(0.1f, 0.1f, 0.1f),
            new Color(0.1f, 0.1f, 0.1f),
            new Color(0.1f, 0.1f, 0.1f),
            new Color(0.1f, 0.1f, 0.1f),
            new Color(0.1f, 0.1f, 0.1f)
        }, true, new Vector3(0f, 0f, 0f), new Vector3(0.2f, 0.2f, 0f), new Vector3(0f, 1f, 0f), new Vector3(3f, 3f, 0f), true, true, 0f, 100f, ParticleShaderEnum.additive, true);
        AnimParticles _animParticles4 = AnimParticles.CreateNewOneShot("textures/particles/smoke1", 0.5f, 0.8f, 0.75f, 0.7f, 0.9f, 1.2f, 30, new Color[]
        {
            new Color(0.25f, 0.25f, 0.25f, 0f),
            new Color(0.5f, 0.5f, 0.5f, 0.2f),
            new Color(0.5f, 0.5f, 0.5f, 0.3f),
            new Color(0.35f, 0.35f, 0.35f, 0.2f),
            new Color(0.2f, 0.2f, 0.2f, 0f)
        }, true, new Vector3(0f, 1.5f, 0f), new Vector3(0.5f, 0.5f, 0f), new Vector3(0f, -1f, 0f), new Vector3(3f, 3f, 0f), true, true, 0f, 10f, ParticleShaderEnum.alpha_blended, true);
        _animParticles.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles2.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles3.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles4.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -2.99f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay, false);
        _animParticles2.Play(_event.delay, false);
        // The dark smoke layer starts 0.3 s after the flames.
        _animParticles3.Play(_event.delay + 0.3f, false);
        _animParticles4.Play(_event.delay, false);
        AnimParticles _animParticles5 = AnimParticles.CreateNew("textures/particles/fireParticle01", 0.1f, 0.2f, -0.5f, 0.6f, 0.8f, 0.1f, 20, 20, new Color[]
        {
            new Color(0.25f, 0.11f, 0.05f),
            new Color(0.5f, 0.22f, 0.11f),
            new Color(1f, 0.45f, 0.23f),
            new Color(0.5f, 0.22f, 0.11f),
            new Color(0.25f, 0.11f, 0.05f)
        }, true, new Vector3(0f, 0.1f, 0f), new Vector3(0.25f, 0.25f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0.25f, 0.25f, 0f), false, true, 0f, 100f, ParticleShaderEnum.additive, false, 2.5f, true);
        AnimParticles _animParticles6 = AnimParticles.CreateNew("textures/particles/fireParticle02", 0.1f, 0.2f, -0.5f, 0.6f, 0.8f, 0.1f, 20, 20, new Color[]
        {
            new Color(0.25f, 0.11f, 0.05f),
            new Color(0.5f, 0.22f, 0.11f),
            new Color(1f, 0.45f, 0.23f),
            new Color(0.5f, 0.22f, 0.11f),
            new Color(0.25f, 0.11f, 0.05f)
        }, true, new Vector3(0f, 0.1f, 0f), new Vector3(0.25f, 0.25f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0.25f, 0.25f, 0f), false, true, 0f, 100f, ParticleShaderEnum.additive, false, 2.5f, true);
        AnimParticles _animParticles7 = AnimParticles.CreateNew("textures/particles/fireParticle01", 0.1f, 0.2f, -0.5f, 0.6f, 0.8f, 0.1f, 20, 20, new Color[]
        {
            new Color(0.25f, 0.11f, 0.05f),
            new Color(0.5f, 0.22f, 0.11f),
            new Color(1f, 0.45f, 0.23f),
            new Color(0.5f, 0.22f, 0.11f),
            new Color(0.25f, 0.11f, 0.05f)
        }, true, new Vector3(0f, 0.1f, 0f), new Vector3(0.25f, 0.25f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0.25f, 0.25f, 0f), false, true, 0f, 100f, ParticleShaderEnum.additive, false, 2.5f, true);
        AnimParticles _animParticles8 = AnimParticles.CreateNew("textures/particles/fireParticle02", 0.1f, 0.2f, -0.5f, 0.6f, 0.8f, 0.1f, 20, 20, new Color[]
        {
            new Color(0.25f, 0.11f, 0.05f),
            new Color(0.5f, 0.22f, 0.11f),
            new Color(1f, 0.45f, 0.23f),
            new Color(0.5f, 0.22f, 0.11f),
            new Color(0.25f, 0.11f, 0.05f)
        }, true, new Vector3(0f, 0.1f, 0f), new Vector3(0.25f, 0.25f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0.25f, 0.25f, 0f), false, true, 0f, 100f, ParticleShaderEnum.additive, false, 2.5f, true);
        // Each pair of small flame emitters shares one random point 0.1 to 0.9 tiles into the
        // cell, and the second pair gets a new point, so two flickers appear. All four wait the
        // event delay plus 0.2 s.
        float _offsetX = Random.Range(0.1f, 0.9f);
        float _offsetY = Random.Range(0.1f, 0.9f);
        _animParticles5.transform.position = new Vector3(_event.position.x + _offsetX, _event.position.y + _offsetY, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles6.transform.position = new Vector3(_event.position.x + _offsetX, _event.position.y + _offsetY, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _offsetX = Random.Range(0.1f, 0.9f);
        _offsetY = Random.Range(0.1f, 0.9f);
        _animParticles7.transform.position = new Vector3(_event.position.x + _offsetX, _event.position.y + _offsetY, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles8.transform.position = new Vector3(_event.position.x + _offsetX, _event.position.y + _offsetY, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles5.Play(_event.delay + 0.2f, false);
        _animParticles6.Play(_event.delay + 0.2f, false);
        _animParticles7.Play(_event.delay + 0.2f, false);
        _animParticles8.Play(_event.delay + 0.2f, false);
    }

    /// <summary>
    /// Shows a tile being concealed. Four black stone-particle emitters are each pushed out along
    /// one axis (±1.2 in x or y) with an opposing ±0.5 third vector. They are placed at z 1, where
    /// most other effects here use -3.
    /// </summary>
    public virtual void ProcessGameEvent (AnimConcealEvent _event)
    {
        Color _color = new Color(0f, 0f, 0f);
        Color[] _colorList = new Color[]
        {
            _color,
            _color,
            _color,
            _color,
            _color
        };
        AnimParticles _animParticles = AnimParticles.CreateNewOneShot("textures/particles/stoneParticle", 0.5f, 1f, -0.8f, 0.2f, 1f, 0.5f, 15, _colorList, true, new Vector3(1.2f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(-0.5f, 0f, 0f), new Vector3(0f, 0f, 0f), false, true, 0f, 100f, ParticleShaderEnum.alpha_blended, true);
        AnimParticles _animParticles2 = AnimParticles.CreateNewOneShot("textures/particles/stoneParticle", 0.5f, 1f, -0.8f, 0.2f, 1f, 0.5f, 15, _colorList, true, new Vector3(-1.2f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0.5f, 0f, 0f), new Vector3(0f, 0f, 0f), false, true, 0f, 100f, ParticleShaderEnum.alpha_blended, true);
        AnimParticles _animParticles3 = AnimParticles.CreateNewOneShot("textures/particles/stoneParticle", 0.5f, 1f, -0.8f, 0.2f, 1f, 0.5f, 15, _colorList, true, new Vector3(0f, 1.2f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, -0.5f, 0f), new Vector3(0f, 0f, 0f), false, true, 0f, 100f, ParticleShaderEnum.alpha_blended, true);
        AnimParticles _animParticles4 = AnimParticles.CreateNewOneShot("textures/particles/stoneParticle", 0.5f, 1f, -0.8f, 0.2f, 1f, 0.5f, 15, _colorList, true, new Vector3(0f, -1.2f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0.5f, 0f), new Vector3(0f, 0f, 0f), false, true, 0f, 100f, ParticleShaderEnum.alpha_blended, true);
        _animParticles.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, 1f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles2.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, 1f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles3.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, 1f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles4.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, 1f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay, true);
        _animParticles2.Play(_event.delay, true);
        _animParticles3.Play(_event.delay, true);
        _animParticles4.Play(_event.delay, true);
    }

    /// <summary>
    /// Shows a wall breaking: three dust clouds in brown shades and one grey cloud, followed by
    /// eight sparks thrown from near the center.
    /// </summary>
    public virtual void ProcessGameEvent (AnimWallDestructionEvent _event)
    {
        Color color = new Color(0.35f, 0.247f, 0.01f);
        Color[] _colorList = new Color[]
        {
            color,
            color,
            color,
            color,
            color
        };
        AnimParticles _animParticles = AnimParticles.CreateNewOneShot("textures/particles/smoke1", 0.6f, 1f, -0.6f, 0.2f, 1f, 0.5f, 15, _colorList, true, new Vector3(0f, 0f, 0f), new Vector3(1.2f, 1.2f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0.5f, 0.5f, 0f), false, true, 0f, 100f, ParticleShaderEnum.alpha_blended, true);
        color = new Color(0.611f, 0.341f, 0.09f);
        _colorList = new Color[]
        {
            color,
            color,
            color,
            color,
            color
        };
        AnimParticles _animParticles2 = AnimParticles.CreateNewOneShot("textures/particles/smoke2", 0.6f, 1f, -0.6f, 0.2f, 1f, 0.5f, 15, _colorList, true, new Vector3(0f, 0f, 0f), new Vector3(1.2f, 1.2f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0.5f, 0.5f, 0f), false, true, 0f, 100f, ParticleShaderEnum.alpha_blended, true);
        color = new Color(0.384f, 0.286f, 0.16f);
        _colorList = new Color[]
        {
            color,
            color,
            color,
            color,
            color
        };
        AnimParticles _animParticles3 = AnimParticles.CreateNewOneShot("textures/particles/smoke3", 0.6f, 1f, -0.6f, 0.2f, 1f, 0.5f, 15, _colorList, true, new Vector3(0f, 0f, 0f), new Vector3(1.2f, 1.2f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0.5f, 0.5f, 0f), false, true, 0f, 100f, ParticleShaderEnum.alpha_blended, true);
        color = new Color(0.568f, 0.568f, 0.568f);
        _colorList = new Color[]
        {
            color,
            color,
            color,
            color,
            color
        };
        AnimParticles _animParticles4 = AnimParticles.CreateNewOneShot("textures/particles/smoke4", 0.7f, 1f, -0.8f, 0.2f, 0.6f, 0.5f, 5, _colorList, true, new Vector3(0f, 0f, 0f), new Vector3(0.5f, 0.5f, 0f), new Vector3(0f, 0f, 0f), new Vector3(1f, 1f, 0f), true, true, 0f, 100f, ParticleShaderEnum.alpha_blended, true);
        _animParticles.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, 1f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles2.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, 1f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles3.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, 1f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles4.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay, true);
        _animParticles2.Play(_event.delay, true);
        _animParticles3.Play(_event.delay, true);
        _animParticles4.Play(_event.delay, true);
        // Each spark starts within ±0.3 of the center and is thrown with a random x between ±1.5
        // and y between −1 and 3. It is pulled down at 1.5 and fades from 60% alpha to 0 over its
        // own lifetime of 0.7 to 1.2 s. A random green channel gives colors from red to yellow.
        for (int i = 0; i < 8; i++)
        {
            AnimGeneral _animGeneral = AnimGeneral.CreateNew(true);
            float _lifetime = Random.Range(0.7f, 1.2f);
            _animGeneral.transform.position = new Vector3(_event.position.x + 0.5f + Random.Range(-0.3f, 0.3f), _event.position.y + 0.5f + Random.Range(-0.3f, 0.3f), -3f) + GameManager.gridManager.CurrentGrid.transform.position;
            // TimeToLive is the lifetime plus 0.01, so the spark lives past its final transparent
            // color key.
            _animGeneral.TimeToLive = _lifetime + 0.01f;
            _animGeneral.Velocity = new Vector3(Random.Range(-1.5f, 1.5f), Random.Range(-1f, 3f), Random.Range(-0.01f, 0.02f));
            _animGeneral.AddAcceleration(0f, new Vector3(0f, -1.5f, 0f));
            _animGeneral.SetTrail(Random.Range(0.05f, 0.1f), 0f, 0.3f);
            float _green = Random.Range(0f, 1f);
            _animGeneral.AddColor(new Color(1f, _green, 0f, 0.6f), 0f);
            _animGeneral.AddColor(new Color(1f, _green, 0f, 0f), _lifetime);
            _animGeneral.Play(_event.delay, true);
        }
    }

    /// <summary>
    /// Shows spell particles rising from the tile and fading from white through yellow and magenta
    /// to transparent red, at z -3.5.
    /// </summary>
    public virtual void ProcessGameEvent (AnimPetrifyEffectEvent _event)
    {
        AnimParticles _animParticles = AnimParticles.CreateNew("textures/particles/spellparticle", 0.2f, 0.5f, -0.5f, 0.6f, 0.8f, 0.5f, 30, 35, new Color[]
        {
            new Color(1f, 1f, 1f, 0.5f),
            new Color(1f, 0.8f, 0f, 0.8f),
            new Color(1f, 0f, 1f, 0.6f),
            new Color(1f, 0f, 0f, 0.4f),
            new Color(1f, 0f, 0f, 0f)
        }, false, new Vector3(0f, 1.4f, 0f), new Vector3(0.2f, 0.2f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.alpha_blended, false, 0.75f, true);
        _animParticles.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3.5f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay, true);
    }

    /// <summary>
    /// Shows three stone-particle emitters in white, cyan and blue, pushed right, left and up. They
    /// sit at z 1 like the conceal effect but use additive blending and 2 s life values.
    /// </summary>
    public virtual void ProcessGameEvent (AnimFreezeEvent _event)
    {
        Color[] _colorList = new Color[]
        {
            Color.white,
            Color.white,
            Color.white,
            Color.white,
            Color.white
        };
        Color[] _colorList2 = new Color[]
        {
            Color.cyan,
            Color.cyan,
            Color.cyan,
            Color.cyan,
            Color.cyan
        };
        Color[] _colorList3 = new Color[]
        {
            Color.blue,
            Color.blue,
            Color.blue,
            Color.blue,
            Color.blue
        };
        AnimParticles _animParticles = AnimParticles.CreateNewOneShot("textures/particles/stoneParticle", 0.5f, 1f, -0.8f, 2f, 2f, 0.5f, 15, _colorList, true, new Vector3(1.2f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(-0.5f, 0f, 0f), new Vector3(0f, 0f, 0f), false, true, 0f, 100f, ParticleShaderEnum.additive, true);
        AnimParticles _animParticles2 = AnimParticles.CreateNewOneShot("textures/particles/stoneParticle", 0.5f, 1f, -0.8f, 2f, 2f, 0.5f, 15, _colorList2, true, new Vector3(-1.2f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0.5f, 0f, 0f), new Vector3(0f, 0f, 0f), false, true, 0f, 100f, ParticleShaderEnum.additive, true);
        AnimParticles _animParticles3 = AnimParticles.CreateNewOneShot("textures/particles/stoneParticle", 0.5f, 1f, -0.8f, 2f, 2f, 0.5f, 15, _colorList3, true, new Vector3(0f, 1.2f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, -0.5f, 0f), new Vector3(0f, 0f, 0f), false, true, 0f, 100f, ParticleShaderEnum.additive, true);
        _animParticles.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, 1f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles2.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, 1f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles3.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, 1f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay, true);
        _animParticles2.Play(_event.delay, true);
        _animParticles3.Play(_event.delay, true);
    }

    /// <summary>
    /// Marks both ends of a teleport in cyan. A teleport column and a sparkle emitter appear at
    /// toPosition, and the same pair appears at fromPosition, all starting after the event delay.
    /// </summary>
    public virtual void ProcessGameEvent (AnimTeleportEvent _event)
    {
        Color[] _colorList = new Color[]
        {
            new Color(0f, 0.75f, 0.72f),
            new Color(0f, 0.75f, 0.72f),
            new Color(0f, 0.75f, 0.72f),
            new Color(0f, 0.75f, 0.72f),
            new Color(0f, 0.75f, 0.72f)
        };
        AnimParticles _animParticles = AnimParticles.CreateNewOneShot("textures/particles/teleportParticle", 0.8f, 1f, 0f, 0.4f, 0.8f, 0.01f, 12, _colorList, true, new Vector3(0f, 0f, 0f), new Vector3(0f, 1f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.additive, true);
        AnimParticles _animParticles2 = AnimParticles.CreateNewOneShot("textures/particles/teleportParticle", 0.8f, 1f, 0f, 0.4f, 0.8f, 0.01f, 12, _colorList, true, new Vector3(0f, 0f, 0f), new Vector3(0f, 1f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.additive, true);
        AnimParticles _animParticles3 = AnimParticles.CreateNewOneShot("textures/particles/sparkleParticle", 0.2f, 0.5f, 0f, 0.4f, 0.8f, 1f, 15, _colorList, true, new Vector3(0f, 0f, 0f), new Vector3(0.2f, 0.2f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), false, ParticleShaderEnum.additive, true);
        AnimParticles _animParticles4 = AnimParticles.CreateNewOneShot("textures/particles/sparkleParticle", 0.2f, 0.5f, 0f, 0.4f, 0.8f, 1f, 15, _colorList, true, new Vector3(0f, 0f, 0f), new Vector3(0.2f, 0.2f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), false, ParticleShaderEnum.additive, true);
        _animParticles.transform.position = new Vector3(_event.toPosition.x + 0.5f, _event.toPosition.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles2.transform.position = new Vector3(_event.fromPosition.x + 0.5f, _event.fromPosition.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles3.transform.position = new Vector3(_event.toPosition.x + 0.5f, _event.toPosition.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles4.transform.position = new Vector3(_event.fromPosition.x + 0.5f, _event.fromPosition.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay, false);
        _animParticles2.Play(_event.delay, false);
        _animParticles3.Play(_event.delay, false);
        _animParticles4.Play(_event.delay, false);
    }

    /// <summary>
    /// Shows yellow sparkles rising from a revealed secret. The emitter is added to the event's
    /// level, so its position is in level space with no grid origin added.
    /// </summary>
    public virtual void ProcessGameEvent (AnimSecretRevealEvent _event)
    {
        Color[] _colorList = new Color[]
        {
            Color.yellow,
            Color.yellow,
            Color.yellow,
            Color.yellow,
            Color.yellow
        };
        AnimParticles _animParticles = AnimParticles.CreateNewOneShot("textures/particles/sparkleParticle", 0.1f, 0.3f, -0.5f, 0.4f, 0.8f, 0.8f, 25, _colorList, true, new Vector3(0f, 0.5f, 0f), new Vector3(0f, 0.2f, 0f), new Vector3(0f, 1f, 0f), new Vector3(0.1f, 0.2f, 0f), false, ParticleShaderEnum.additive, true);
        _event.parentLevel.AddChild(_animParticles);
        _animParticles.transform.localPosition = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f);
        _animParticles.Play(_event.delay, false);
    }

    /// <summary>
    /// Shows a level up at the tile: a green-to-white column and a burst of 200 green sparks. The
    /// sparks start 0.001 s after the delay and the column 0.01 s after it.
    /// </summary>
    public virtual void ProcessGameEvent (AnimLevelUpEvent _event)
    {
        Color[] _colorList = new Color[]
        {
            new Color(0f, 1f, 0f),
            new Color(0f, 1f, 0f),
            new Color(0f, 1f, 0f),
            new Color(0f, 1f, 0f),
            new Color(0f, 1f, 0f)
        };
        AnimParticles _animParticles = AnimParticles.CreateNew("textures/particles/columnParticle", 1f, 1f, 0f, 0.3f, 0.3f, 0.3f, 100, 100, new Color[]
        {
            Color.green,
            new Color(0.5f, 1f, 0.5f, 0.5f),
            new Color(1f, 1f, 1f, 0.5f),
            new Color(1f, 1f, 1f, 0.2f),
            new Color(1f, 1f, 1f, 0f)
        }, false, new Vector3(0f, 10f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 20f, 0f), new Vector3(0f, 0f, 0f), false, ParticleShaderEnum.additive_soft, false, 0.8f, true);
        _animParticles.transform.position = new Vector3( _event.gridPosX + 0.5f, _event.gridPosY + 0.5f, -3f ) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay + 0.01f, false);
        AnimParticles _animParticles2 = AnimParticles.CreateNew("textures/particles/whiteparticle", 0.2f, 0.2f, 0f, 0.9f, 1.2f, 0.5f, 200, 200, _colorList, false, new Vector3(0f, 0f, 0f), new Vector3(1f, 1f, 0f), new Vector3(0f, 0f, 0f), new Vector3(5f, 10f, 0f), true, ParticleShaderEnum.additive, false, 0.6f, true);
        _animParticles2.transform.position = new Vector3(_event.gridPosX + 0.5f, _event.gridPosY + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles2.Play(_event.delay + 0.001f, false);
    }

    /// <summary>
    /// Shows blood power turning on. Four bubble streams start two tiles away above, below, right
    /// and left of the tile and flow inward at 6 units per second, turning from red to blue.
    /// </summary>
    public virtual void ProcessGameEvent (AnimBloodPowerOnEvent _event)
    {
        Color[] _colorList = new Color[]
        {
            Color.red,
            Color.red,
            Color.blue,
            Color.blue,
            Color.blue
        };
        // The upper stream starts at +2 in y and gets (0, −6, 0), which points at the center. The
        // other three streams mirror this.
        Vector3 _vector = new Vector3(0f, -6f, 0f);
        AnimParticles _animParticles = AnimParticles.CreateNew("textures/particles/bubbleparticlefilled", 0.3f, 0.4f, 0.2f, 0.3f, 0.3f, 0.4f, 40, 40, _colorList, true, _vector, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.multiply_double, false, 0.2f, true);
        _animParticles.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f + 2f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay, false);
        Vector3 _vector2 = new Vector3(0f, 6f, 0f);
        AnimParticles _animParticles2 = AnimParticles.CreateNew("textures/particles/bubbleparticlefilled", 0.3f, 0.4f, 0.2f, 0.3f, 0.3f, 0.4f, 40, 40, _colorList, true, _vector2, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.multiply_double, false, 0.2f, true);
        _animParticles2.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f - 2f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles2.Play(_event.delay, false);
        Vector3 _vector3 = new Vector3(-6f, 0f, 0f);
        AnimParticles _animParticles3 = AnimParticles.CreateNew("textures/particles/bubbleparticlefilled", 0.3f, 0.4f, 0.2f, 0.3f, 0.3f, 0.4f, 40, 40, _colorList, true, _vector3, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.multiply_double, false, 0.2f, true);
        _animParticles3.transform.position = new Vector3(_event.position.x + 0.5f + 2f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles3.Play(_event.delay, false);
        Vector3 _vector4 = new Vector3(6f, 0f, 0f);
        AnimParticles _animParticles4 = AnimParticles.CreateNew("textures/particles/bubbleparticlefilled", 0.3f, 0.4f, 0.2f, 0.3f, 0.3f, 0.4f, 40, 40, _colorList, true, _vector4, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.multiply_double, false, 0.2f, true);
        _animParticles4.transform.position = new Vector3(_event.position.x + 0.5f - 2f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles4.Play(_event.delay, false);
    }

    /// <summary>
    /// The reverse of the on effect. All four streams start at the tile center and flow outward at
    /// 6 units per second, turning from blue to red.
    /// </summary>
    public virtual void ProcessGameEvent (AnimBloodPowerOffEvent _event)
    {
        Color[] _colorList = new Color[]
        {
            Color.blue,
            Color.blue,
            Color.blue,
            Color.red,
            Color.red
        };
        Vector3 _vector = new Vector3(0f, 6f, 0f);
        AnimParticles _animParticles = AnimParticles.CreateNew("textures/particles/bubbleparticlefilled", 0.3f, 0.4f, 0.2f, 0.3f, 0.3f, 0.4f, 40, 40, _colorList, true, _vector, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.multiply_double, false, 0.2f, true);
        _animParticles.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay, false);
        Vector3 _vector2 = new Vector3(0f, -6f, 0f);
        AnimParticles _animParticles2 = AnimParticles.CreateNew("textures/particles/bubbleparticlefilled", 0.3f, 0.4f, 0.2f, 0.3f, 0.3f, 0.4f, 40, 40, _colorList, true, _vector2, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.multiply_double, false, 0.2f, true);
        _animParticles2.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles2.Play(_event.delay, false);
        Vector3 _vector3 = new Vector3(6f, 0f, 0f);
        AnimParticles _animParticles3 = AnimParticles.CreateNew("textures/particles/bubbleparticlefilled", 0.3f, 0.4f, 0.2f, 0.3f, 0.3f, 0.4f, 40, 40, _colorList, true, _vector3, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.multiply_double, false, 0.2f, true);
        _animParticles3.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles3.Play(_event.delay, false);
        Vector3 _vector4 = new Vector3(-6f, 0f, 0f);
        AnimParticles _animParticles4 = AnimParticles.CreateNew("textures/particles/bubbleparticlefilled", 0.3f, 0.4f, 0.2f, 0.3f, 0.3f, 0.4f, 40, 40, _colorList, true, _vector4, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.multiply_double, false, 0.2f, true);
        _animParticles4.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles4.Play(_event.delay, false);
    }

    /// <summary>
    /// Shows two flame emitters at the tile whose colors change from dark red to dark green.
    /// </summary>
    public virtual void ProcessGameEvent (AnimMightLoadEvent _event)
    {
        Color[] _colorList = new Color[]
        {
            new Color(0.5f, 0f, 0f),
            new Color(0.5f, 0f, 0f),
            new Color(0.5f, 0f, 0f),
            new Color(0f, 0.5f, 0f),
            new Color(0f, 0.5f, 0f)
        };
        AnimParticles _animParticles = AnimParticles.CreateNew("textures/particles/fireParticle01", 0.5f, 1f, -0.5f, 0.6f, 0.8f, 0.2f, 30, 30, _colorList, true, new Vector3(0f, 1.5f, 0f), new Vector3(0.5f, 1f, 0f), new Vector3(0f, 1f, 0f), new Vector3(0.5f, 0.5f, 0f), false, true, 0f, 100f, ParticleShaderEnum.additive, false, 1f, true);
        AnimParticles _animParticles2 = AnimParticles.CreateNew("textures/particles/fireParticle02", 0.5f, 1f, -0.5f, 0.6f, 0.8f, 0.2f, 30, 30, _colorList, true, new Vector3(0f, 1.5f, 0f), new Vector3(0.5f, 1f, 0f), new Vector3(0f, 1f, 0f), new Vector3(0.5f, 0.5f, 0f), false, true, 0f, 100f, ParticleShaderEnum.additive, false, 1f, true);
        _animParticles.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles2.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay, false);
        _animParticles2.Play(_event.delay, false);
    }

    /// <summary>
    /// Shows two fast flame emitters going from dark blue to dark green, blended with
    /// multiply_double.
    /// </summary>
    public virtual void ProcessGameEvent (AnimManaBurnEvent _event)
    {
        Color[] _colorList = new Color[]
        {
            new Color(0f, 0f, 0.5f),
            new Color(0f, 0f, 0.5f),
            new Color(0f, 0f, 0.5f),
            new Color(0f, 0.5f, 0f),
            new Color(0f, 0.5f, 0f)
        };
        AnimParticles _animParticles = AnimParticles.CreateNew("textures/particles/fireParticle01", 0.5f, 1f, -0.5f, 0.4f, 0.5f, 0.2f, 60, 60, _colorList, true, new Vector3(0f, 1.5f, 0f), new Vector3(0.5f, 1f, 0f), new Vector3(0f, 2f, 0f), new Vector3(0.5f, 0.5f, 0f), false, true, 0f, 100f, ParticleShaderEnum.multiply_double, false, 0.5f, true);
        AnimParticles _animParticles2 = AnimParticles.CreateNew("textures/particles/fireParticle02", 0.5f, 1f, -0.5f, 0.4f, 0.5f, 0.2f, 60, 60, _colorList, true, new Vector3(0f, 1.5f, 0f), new Vector3(0.5f, 1f, 0f), new Vector3(0f, 2f, 0f), new Vector3(0.5f, 0.5f, 0f), false, true, 0f, 100f, ParticleShaderEnum.multiply_double, false, 0.5f, true);
        _animParticles.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles2.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay, false);
        _animParticles2.Play(_event.delay, false);
    }

    /// <summary>
    /// Shows a heart over a regenerating enemy. It is green when the enemy is poisoned and red
    /// otherwise, and its size depends on how much it healed relative to its level.
    /// </summary>
    public virtual void ProcessGameEvent (AnimEnemyHealthRegenEvent _event)
    {
        // An enemy with no ParentLevel has nothing to attach the heart to, so nothing is shown.
        if (_event.enemy.ParentLevel == null)
        {
            return;
        }
        Color[] _colorList;
        if (_event.poisoned)
        {
            _colorList = new Color[]
            {
                new Color(1f, 1f, 1f, 0.5f),
                new Color(0f, 1f, 0f, 0.6f),
                new Color(0.3f, 1f, 0.3f, 0.5f),
                new Color(0.5f, 1f, 0.5f, 0.4f),
                new Color(1f, 1f, 1f, 0f)
            };
        }
        else
        {
            _colorList = new Color[]
            {
                new Color(1f, 1f, 1f, 0.5f),
                new Color(1f, 0f, 0f, 0.6f),
                new Color(1f, 0.3f, 0.3f, 0.5f),
                new Color(1f, 0.5f, 0.5f, 0.4f),
                new Color(1f, 1f, 1f, 0f)
            };
        }
        // The size is 0.6 × healed / level, using float division. Example: healing 3 at level 2
        // gives 0.9, and healing 1 at level 6 gives 0.1.
        float _text = 0.6f * (_event.healthRegened / (float)_event.enemy.Level);
        AnimParticles _animParticles = AnimParticles.CreateNewOneShot("textures/particles/health", _text, _text, 0f, 0.8f, 1.1f, 0.5f, 1, _colorList, false, new Vector3(0f, 1f, 0f), new Vector3(0.2f, 0.2f, 0f), new Vector3(0f, 0.1f, 0f), default(Vector3), false, ParticleShaderEnum.alpha_blended, true);
        _event.enemy.ParentLevel.AddChild(_animParticles);
        _animParticles.transform.localPosition = new Vector3(_event.enemyPos.x + 0.5f, _event.enemyPos.y + 0.5f, -3f);
        _animParticles.Play(_event.delay, false);
    }

    /// <summary>
    /// Sends a red orb from the revealed tile to the player's health display. When it arrives it
    /// releases a burst of hearts, one per point healed. Nothing happens if that interface anchor
    /// is missing.
    /// </summary>
    public virtual void ProcessGameEvent (AnimHealthRegenEvent _event)
    {
        InterfaceAnchor _interfaceAnchor = GameManager.interfaceManager.GetInterfaceAnchor("PlayerHealthDisplay");
        if (_interfaceAnchor != null)
        {
            Vector3 _startPosition;
            Vector3 _gridOrigin = GameManager.gridManager.CurrentGrid.transform.position;
            SpriteBase _spriteBase = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(48128, 0.2f + Random.RandomRange(-0.02f, 0.04f), 0.2f + Random.RandomRange(-0.02f, 0.04f));
            // The start is the tile center in world space at z -4.5. The target is the anchor's
            // center at the same z, so the distance is measured in the plane.
            _startPosition = new Vector3(_event.revealPos.x + 0.5f + _gridOrigin.x, _event.revealPos.y + 0.5f + _gridOrigin.y, -4.5f);
            Vector3 _toTarget = new Vector3(_interfaceAnchor.CenterPointWorld.x, _interfaceAnchor.CenterPointWorld.y, -4.5f);
            _toTarget = _toTarget - _startPosition;
            float _distance = _toTarget.magnitude;
            // The speed scale grows with distance, 1 per 7.5 units. Example: an anchor 15 units
            // away gives a scale of 2.
            float _speedScale = _distance / 7.5f;
            // (player − start), normalized and multiplied by −5 × scale, points away from the
            // player's cell. Example: with scale 2 the orb starts at 10 units per second away from
            // the player.
            Vector3 _startVelocity = new Vector3(_event.playerPos.x + 0.5f, _event.playerPos.y + 0.5f, -4f) - _startPosition;
            _startVelocity.Normalize();
            _startVelocity = _startVelocity * -5f * _speedScale;
            // The three speed arguments all scale with distance. Example: with scale 2 they are 15
            // × 2 × 10 × 0.75 = 225, then 30, then 10.
            AnimVelocityTrail _animVelocityTrail = AnimVelocityTrail.CreateNew(_startPosition, _startVelocity, 15f * _speedScale * 10f * 0.75f, 15f * _speedScale, 5f * _speedScale, _interfaceAnchor, _spriteBase, 0.15f, 0.05f, 0.25f, new Color(1f, 0f, 0f, 0.2f));
            _animVelocityTrail.snapDistance = 3f;
            _animVelocityTrail.Play(_event.delay, false);
            _animVelocityTrail.TimeToLive = 3f;
            Color[] _colorList4 = new Color[]
            {
                new Color(1f, 0.5f, 0.5f, 0.5f),
                new Color(1f, 0.2f, 0.2f, 0.7f),
                new Color(1f, 0f, 0f, 0.7f),
                new Color(1f, 0f, 0f, 0.4f),
                new Color(0.7f, 0f, 0f, 0f)
            };
            // The burst emits healthRegened particles. It is made a child of the trail at zero
            // offset and registered with AddEndFiringAnim instead of being played directly.
            AnimParticles _animParticles = AnimParticles.CreateNewOneShot("textures/particles/healthheart", 0.15f, 0.15f, 6f, 0.3f, 0.35f, 0f, _event.healthRegened, _colorList4, false, default(Vector3), new Vector3(1.5f, 1.5f, 1.5f), default(Vector3), default(Vector3), true, ParticleShaderEnum.alpha_blended, true);
            _animVelocityTrail.AddChild(_animParticles);
            _animParticles.transform.localPosition = default(Vector3);
            _animVelocityTrail.AddEndFiringAnim(_animParticles);
        }
    }

    /// <summary>
    /// A variant of the health orb for regenerating while poisoned. The orb sprite is wrapped in an
    /// AnimGeneral so it can change color. Orb and trail go from red to green to transparent, the
    /// orb bows to one side, and it lives only 0.6 s.
    /// </summary>
    public virtual void ProcessGameEvent (AnimPoisonRegenEvent _event)
    {
        InterfaceAnchor _interfaceAnchor = GameManager.interfaceManager.GetInterfaceAnchor("PlayerHealthDisplay");
        if (_interfaceAnchor != null)
        {
            Vector3 _startPosition;
            Vector3 _gridOrigin = GameManager.gridManager.CurrentGrid.transform.position;
            SpriteBase _spriteBase = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(48131, 0.2f + Random.RandomRange(-0.02f, 0.04f), 0.2f + Random.RandomRange(-0.02f, 0.04f));
            _spriteBase.SetColor(new Color(1f, 0f, 0f, 0.99f));
            AnimGeneral _animGeneral = AnimGeneral.CreateNew(true);
            _animGeneral.AddChild(_spriteBase);
            // Shifting the sprite by half its size makes the AnimGeneral's origin the sprite's
            // center.
            _spriteBase.LocalPosition = new Vector3(-_spriteBase.Width / 2f, -_spriteBase.Height / 2f, 0f);
            _animGeneral.TimeToLive = 1f;
            _animGeneral.Visible = true;
            _animGeneral.Play(_event.delay, false);
            _startPosition = new Vector3(_event.revealPos.x + 0.5f + _gridOrigin.x, _event.revealPos.y + 0.5f + _gridOrigin.y, -4.5f);
            Vector3 _toTarget = new Vector3(_interfaceAnchor.CenterPointWorld.x, _interfaceAnchor.CenterPointWorld.y, -4.5f);
            _toTarget = _toTarget - _startPosition;
            float _distance = _toTarget.magnitude;
            // This orb is slower than the plain health orb: scale = distance / 7.5 minus up to
            // 0.25. Example: 7.5 units gives a scale between 0.75 and 1.
            float _speedScale = _distance / 7.5f - Random.RandomRange(0f, 0.25f);
            Vector3 _startVelocity = new Vector3(_event.playerPos.x + 0.5f, _event.playerPos.y + 0.5f, -4f) - _startPosition;
            _startVelocity.Normalize();
            _startVelocity = _startVelocity * -5f * _speedScale;
            AnimVelocityTrail _animVelocityTrail = AnimVelocityTrail.CreateNew(_startPosition, _startVelocity, 15f * _speedScale * 10f * 0.75f, 15f * _speedScale, 5f * _speedScale, _interfaceAnchor, _animGeneral, 0.15f, 0.05f, 0.3f + Random.RandomRange(0f, 0.05f), new Color(1f, 0f, 0f, 0.2f));
            // Orb and trail share their color keys: red at 0.2 to 0.4 s, green at 0.35 to 0.55 s,
            // and transparent green at 0.6 s, which also matches the trail's TimeToLive.
            float _fadeTime = 0.2f + Random.RandomRange(0f, 0.2f);
            _animVelocityTrail.AddColorFade(new Color(1f, 0f, 0f, 0.2f), _fadeTime);
            _animGeneral.AddColor(new Color(1f, 0f, 0f, 0.99f), _fadeTime);
            _fadeTime = 0.35f + Random.RandomRange(0f, 0.2f);
            _animVelocityTrail.AddColorFade(new Color(0f, 1f, 0f, 0.2f), _fadeTime);
            _animGeneral.AddColor(new Color(0f, 1f, 0f, 0.99f), _fadeTime);
            _fadeTime = 0.6f;
            _animVelocityTrail.AddColorFade(new Color(0f, 1f, 0f, 0f), _fadeTime);
            _animGeneral.AddColor(new Color(0f, 1f, 0f, 0f), _fadeTime);
            _animVelocityTrail.snapDistance = 0.1f;
            // The sideways push is perpendicular to the path (the cross product with forward) and
            // twice the path's length. Its sign is random, so some orbs bow to one side and some
            // to the other.
            Vector3 _wobble = Vector3.Cross(_toTarget, Vector3.forward) * 2f;
            if (Random.Range(0f, 1f) > 0.5f)
            {
                _wobble *= -1f;
            }
            _animVelocityTrail.DestinationNoise = _wobble;
            _animVelocityTrail.Play(_event.delay, false);
            _animVelocityTrail.TimeToLive = 0.6f;
            // Friction is ten times the speed scale. Example: a 7.5-unit trip gives 7.5 to 10.
            _animVelocityTrail.Friction = _speedScale * 10f;
        }
    }

    /// <summary>
    /// Sends a blue orb from the revealed tile to the mana display and releases one mana symbol per
    /// point regained at the end. It works like the health orb, but with distance / 8 and sideways
    /// jitter along the way.
    /// </summary>
    public virtual void ProcessGameEvent (AnimManaRegenEvent _event)
    {
        InterfaceAnchor _interfaceAnchor = GameManager.interfaceManager.GetInterfaceAnchor("PlayerManaDisplay");
        if (_interfaceAnchor != null)
        {
            Vector3 _startPosition;
            Vector3 _gridOrigin = GameManager.gridManager.CurrentGrid.transform.position;
            SpriteBase _spriteBase = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(48129, 0.2f + Random.RandomRange(-0.02f, 0.04f), 0.2f + Random.RandomRange(-0.02f, 0.04f));
            _startPosition = new Vector3(_event.revealPos.x + 0.5f + _gridOrigin.x, _event.revealPos.y + 0.5f + _gridOrigin.y, -4.5f);
            Vector3 _toTarget = new Vector3(_interfaceAnchor.CenterPointWorld.x, _interfaceAnchor.CenterPointWorld.y, -4.5f);
            _toTarget = _toTarget - _startPosition;
            float _distance = _toTarget.magnitude;
            // Example: an anchor 16 units away gives a scale of 2 and the same 225, 30 and 10
            // arguments as a health orb 15 units away.
            float _speedScale = _distance / 8f;
            Vector3 _startVelocity = new Vector3(_event.playerPos.x + 0.5f, _event.playerPos.y + 0.5f, -4f) - _startPosition;
            _startVelocity.Normalize();
            _startVelocity = _startVelocity * -5f * _speedScale;
            AnimVelocityTrail _animVelocityTrail = AnimVelocityTrail.CreateNew(_startPosition, _startVelocity, 15f * _speedScale * 10f * 0.75f, 15f * _speedScale, 5f * _speedScale, _interfaceAnchor, _spriteBase, 0.1f, 0.15f, 0.2f, new Color(0.12f, 0.14f, 1f, 0.2f));
            // The sideways noise has a period of 0.03, a random starting timer between 0 and the
            // timer's current value, and a strength of 0.75 to 1.5.
            _animVelocityTrail.perpNoiseTime = 0.03f;
            _animVelocityTrail.perpNoiseTimer = Random.Range(0f, _animVelocityTrail.perpNoiseTimer);
            _animVelocityTrail.perpNoiseMin = 0.75f;
            _animVelocityTrail.perpNoiseMax = 1.5f;
            _animVelocityTrail.Play(_event.delay, false);
            _animVelocityTrail.TimeToLive = 3f;
            Color[] _colorList3 = new Color[]
            {
                new Color(0.5f, 0.5f, 1f, 0.5f),
                new Color(0.2f, 0.2f, 1f, 0.7f),
                new Color(0f, 0f, 1f, 0.7f),
                new Color(0f, 0f, 1f, 0.4f),
                new Color(0.7f, 0f, 0f, 0f)
            };
            AnimParticles _animParticles = AnimParticles.CreateNewOneShot("textures/particles/manasymbol", 0.35f, 0.35f, 12f, 0.3f, 0.35f, 0f, _event.manaRegened, _colorList3, false, default(Vector3), new Vector3(1.5f, 1.5f, 1.5f), default(Vector3), default(Vector3), true, ParticleShaderEnum.alpha_blended, true);
            _animVelocityTrail.AddChild(_animParticles);
            _animParticles.transform.localPosition = default(Vector3);
            _animVelocityTrail.AddEndFiringAnim(_animParticles);
        }
    }

    /// <summary>
    /// A mana orb for regeneration under mana burn. The sprite sits in an AnimGeneral that fades
    /// from blue to a pale transparent blue along with its trail. It bows to one side like the
    /// poisoned health orb and carries two small blue flame emitters.
    /// </summary>
    public virtual void ProcessGameEvent (AnimManaburnRegenEvent _event)
    {
        InterfaceAnchor _interfaceAnchor = GameManager.interfaceManager.GetInterfaceAnchor("PlayerManaDisplay");
        if (_interfaceAnchor != null)
        {
            Vector3 _startPosition;
            Vector3 _gridOrigin = GameManager.gridManager.CurrentGrid.transform.position;
            SpriteBase _spriteBase = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(48131, 0.2f + Random.RandomRange(-0.02f, 0.04f), 0.2f + Random.RandomRange(-0.02f, 0.04f));
            _startPosition = new Vector3(_event.revealPos.x + 0.5f + _gridOrigin.x, _event.revealPos.y + 0.5f + _gridOrigin.y, -4.5f);
            _spriteBase.SetColor(new Color(0.13f, 0.14f, 1f, 0.99f));
            AnimGeneral _animGeneral = AnimGeneral.CreateNew(true);
            _animGeneral.AddChild(_spriteBase);
            _spriteBase.LocalPosition = new Vector3(-_spriteBase.Width / 2f, -_spriteBase.Height / 2f, 0f);
            _animGeneral.TimeToLive = 1f;
            _animGeneral.Visible = true;
            _animGeneral.Play(_event.delay, false);
            Vector3 _toTarget = new Vector3(_interfaceAnchor.CenterPointWorld.x, _interfaceAnchor.CenterPointWorld.y, -4.5f);
            _toTarget = _toTarget - _startPosition;
            float _distance = _toTarget.magnitude;
            float _speedScale = _distance / 8f - Random.RandomRange(0f, 0.25f);
            Vector3 _startVelocity = new Vector3(_event.playerPos.x + 0.5f, _event.playerPos.y + 0.5f, -4f) - _startPosition;
            _startVelocity.Normalize();
            _startVelocity = _startVelocity * -5f * _speedScale;
            AnimVelocityTrail _animVelocityTrail = AnimVelocityTrail.CreateNew(_startPosition, _startVelocity, 15f * _speedScale * 10f * 0.75f, 15f * _speedScale, 5f * _speedScale, _interfaceAnchor, _animGeneral, 0.1f, 0.15f, 0.2f, new Color(0.12f, 0.14f, 1f, 0.2f));
            _animVelocityTrail.perpNoiseTime = 0.03f;
            _animVelocityTrail.perpNoiseTimer = Random.Range(0f, _animVelocityTrail.perpNoiseTimer);
            _animVelocityTrail.perpNoiseMin = 0.75f;
            _animVelocityTrail.perpNoiseMax = 1.5f;
            float _fadeTime = 0.2f + Random.RandomRange(0f, 0.2f);
            _animVelocityTrail.AddColorFade(new Color(0.12f, 0.14f, 1f, 0.2f), _fadeTime);
            _animGeneral.AddColor(new Color(0.12f, 0.14f, 1f, 0.99f), _fadeTime);
            _fadeTime = 0.6f;
            _animVelocityTrail.AddColorFade(new Color(0.62f, 0.64f, 1f, 0f), _fadeTime);
            _animGeneral.AddColor(new Color(0.62f, 0.64f, 1f, 0f), _fadeTime);
            Vector3 _wobble = Vector3.Cross(_toTarget, Vector3.forward) * 2f;
            if (Random.Range(0f, 1f) > 0.5f)
            {
                _wobble *= -1f;
            }
            _animVelocityTrail.DestinationNoise = _wobble;
            _animVelocityTrail.Play(_event.delay, false);
            _animVelocityTrail.TimeToLive = 0.6f;
            _animVelocityTrail.Friction = _speedScale * 10f;
            Color[] _colorList5 = new Color[]
            {
                new Color(0f, 0f, 0.5f),
                new Color(0f, 0f, 0.5f),
                new Color(0f, 0f, 0.5f),
                new Color(0.5f, 0.5f, 0.5f),
                new Color(0.5f, 0.5f, 0.5f)
            };
            AnimParticles _animParticles = AnimParticles.CreateNew("textures/particles/fireParticle01", 0.1f, 0.5f, -0.5f, 0.3f, 0.5f, 0.15f, 60, 60, _colorList5, true, new Vector3(0f, 0f, 0f), new Vector3(0.5f, 0.5f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0.2f, 0.2f, 0f), false, true, 0f, 100f, ParticleShaderEnum.additive_soft, false, 0.55f, true);
            AnimParticles _animParticles2 = AnimParticles.CreateNew("textures/particles/fireParticle02", 0.1f, 0.5f, -0.5f, 0.3f, 0.5f, 0.15f, 60, 60, _colorList5, true, new Vector3(0f, 0f, 0f), new Vector3(0.5f, 0.5f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0.15f, 0.15f, 0f), false, true, 0f, 100f, ParticleShaderEnum.additive_soft, false, 0.55f, true);
            // The flames are children of the orb's AnimGeneral, so they travel with it, and they
            // simulate in world space.
            _animGeneral.AddChild(_animParticles);
            _animGeneral.AddChild(_animParticles2);
            _animParticles.transform.localPosition = new Vector3(0f, 0f, -0.5f);
            _animParticles2.transform.localPosition = new Vector3(0f, 0f, -0.05f);
            _animParticles.SimulateInWorldSpace = true;
            _animParticles2.SimulateInWorldSpace = true;
            _animParticles.Play(_event.delay, false);
            _animParticles2.Play(_event.delay, false);
        }
    }

    /// <summary>
    /// Bursts 2000 white and yellow particles from the tile at z -2.8, 0.001 s after the delay.
    /// </summary>
    public virtual void ProcessGameEvent (AnimGodDiscoveryEvent _event)
    {
        AnimParticles _animParticles = AnimParticles.CreateNewOneShot("textures/particles/whiteparticle", 0.2f, 0.2f, 0f, 4f, 4f, 0.5f, 2000, new Color[]
        {
            Color.white,
            Color.yellow,
            Color.white,
            Color.yellow,
            new Color(1f, 1f, 1f, 0f)
        }, false, new Vector3(0f, 0f, 0f), new Vector3(3f, 3f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.additive, true);
        _animParticles.transform.position = new Vector3(_event.position.x + 0.5f, _event.position.y + 0.5f, -2.8f) + GameManager.gridManager.CurrentGrid.transform.position;
        _animParticles.Play(_event.delay + 0.001f, false);
    }

    /// <summary>
    /// Dissolves a tile with acid. It builds a lattice of grey bubbles spaced a tenth of a tile
    /// apart, and each bubble is followed by a yellow drop falling from the same point once the
    /// bubble is gone. Only the first corrosion event of a frame draws anything.
    /// </summary>
    public virtual void ProcessGameEvent (AnimCorrosionEvent _event)
    {
        // Later corrosion events in the same frame are dropped. The flag is set at the end of this
        // method and cleared by the 'Corrosion' reset on the next frame.
        if (corrodedThisFrame)
        {
            return;
        }
        for (float _pointX = 0f; _pointX <= 1f; _pointX += 0.1f)
        {
            // The delay restarts at 0.1 for each column and grows by 0 to 0.1 per row going down,
            // so lower bubbles last longer and drip later. By the fourth row it is between 0.1 and
            // 0.5.
            float _bubbleDelay = 0.1f;
            float _pointY = 1f;
            while (_pointY >= 0f)
            {
                _bubbleDelay += Random.Range(0f, 0.1f);
                AnimParticles _animParticles = AnimParticles.CreateNewOneShot("textures/particles/bubbleparticlefilled", 0.2f, 0.2f, 0f, _bubbleDelay, _bubbleDelay, 0.05f, 1, new Color[]
                {
                    Color.grey,
                    Color.gray,
                    Color.grey,
                    Color.gray,
                    Color.grey
                }, false, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.additive_soft, true);
                AnimParticles _animParticles2 = AnimParticles.CreateNewOneShot("textures/particles/bubbleparticlefilled", 0.15f, 0.15f, -0.9f, 0.2f, 0.3f, 0.05f, 1, new Color[]
                {
                    new Color(0.5f, 0.5f, 0.5f),
                    new Color(1f, 1f, 0f),
                    new Color(1f, 1f, 0f),
                    new Color(1f, 1f, 0f, 0.5f),
                    new Color(1f, 1f, 0f, 0f)
                }, false, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, -4f, 0f), new Vector3(0f, 0f, 0f), false, ParticleShaderEnum.alpha_blended, true);
                _animParticles.SetDelay(0.001f, false);
                // The grey bubble's life values and the drop's delay are both bubbleDelay, so each
                // drop starts as its bubble ends.
                _animParticles2.SetDelay(_bubbleDelay, false);
                _animParticles.transform.localPosition = new Vector3(_event.position.x + _pointX, _event.position.y + _pointY, -2.9f) + GameManager.gridManager.CurrentGrid.transform.position;
                _animParticles2.transform.localPosition = new Vector3(_event.position.x + _pointX, _event.position.y + _pointY, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
                _animParticles.Play(_event.delay, true);
                _animParticles2.Play(_event.delay, true);
                _pointY -= 0.1f;
            }
        }
        corrodedThisFrame = true;
        EventManager.AddNextFrameEvent(new ResetFrameStateEvent("Corrosion"));
    }

    /// <summary>
    /// Throws coins from a picked-up pile. There are four emitters, one per coin texture, each
    /// emitting 6 to 7 coins with a downward (0, −4, 0) third vector.
    /// </summary>
    public virtual void ProcessGameEvent (AnimGoldPickupEvent _event)
    {
        Vector3 _vector;
        // Uses the same truePosition check as the slice effect, but the grid fallback is one full
        // tile up (y + 1) instead of the cell center.
        if (_event.truePosition.x > -1f)
        {
            _vector = _event.truePosition + new Vector3(0.5f, 0.5f, 0f);
        }
        else
        {
            _vector = new Vector3(_event.gridPosition.x + 0.5f, _event.gridPosition.y + 1f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        }
        AnimParticles _animParticles = AnimParticles.CreateNew("textures/particles/coin1", 0.3f, 0.3f, 1f, 0.5f, 0.8f, 0.5f, 6, 7, new Color[]
        {
            Color.white,
            Color.white,
            Color.white,
            Color.white,
            Color.white
        }, true, Vector3.zero, new Vector3(0.1f, 0.1f, 0f), new Vector3(0f, -4f, 0f), Vector3.zero, true, ParticleShaderEnum.alpha_blended, false, 0.5f, true);
        AnimParticles _animParticles2 = AnimParticles.CreateNew("textures/particles/coin2", 0.3f, 0.3f, 1f, 0.5f, 0.8f, 0.5f, 6, 7, new Color[]
        {
            Color.white,
            Color.white,
            Color.white,
            Color.white,
            Color.white
        }, true, Vector3.zero, new Vector3(0.1f, 0.1f, 0f), new Vector3(0f, -4f, 0f), Vector3.zero, true, ParticleShaderEnum.alpha_blended, false, 0.5f, true);
        AnimParticles _animParticles3 = AnimParticles.CreateNew("textures/particles/coin3", 0.3f, 0.3f, 1f, 0.5f, 0.8f, 0.5f, 6, 7, new Color[]
        {
            Color.white,
            Color.white,
            Color.white,
            Color.white,
            Color.white
        }, true, Vector3.zero, new Vector3(0.1f, 0.1f, 0f), new Vector3(0f, -4f, 0f), Vector3.zero, true, ParticleShaderEnum.alpha_blended, false, 0.5f, true);
        AnimParticles _animParticles4 = AnimParticles.CreateNew("textures/particles/coin4", 0.3f, 0.3f, 1f, 0.5f, 0.8f, 0.5f, 6, 7, new Color[]
        {
            Color.white,
            Color.white,
            Color.white,
            Color.white,
            Color.white
        }, true, Vector3.zero, new Vector3(0.1f, 0.1f, 0f), new Vector3(0f, -4f, 0f), Vector3.zero, true, ParticleShaderEnum.alpha_blended, false, 0.5f, true);
        _animParticles.SetDelay(0.001f, false);
        _animParticles2.SetDelay(0.001f, false);
        _animParticles3.SetDelay(0.001f, false);
        _animParticles4.SetDelay(0.001f, false);
        _animParticles.transform.localPosition = _vector;
        _animParticles2.transform.localPosition = _vector;
        _animParticles3.transform.localPosition = _vector;
        _animParticles4.transform.localPosition = _vector;
        _animParticles.Play(_event.delay, true);
        _animParticles2.Play(_event.delay, true);
        _animParticles3.Play(_event.delay, true);
        _animParticles4.Play(_event.delay, true);
    }

    /// <summary>
    /// Shows the lost part of the health bar as a red block that falls off and fades.
    /// </summary>
    public virtual void ProcessGameEvent (AnimLoseHealthBarEvent _event)
    {
        AnimTransform _animTransform = AnimTransform.CreateNew("AnimationClips/FallOff", false, true, true);
        AnimColor _animColor = AnimColor.CreateNew(1f, 0f, 0.8f, false, true, true);
        SpriteBase _spriteBase = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
        // The block's width is the lost share of the maximum, capped at the whole bar. Example:
        // max 20, going from 15 to 10, gives 0.25 of the bar's width.
        float _lostFraction = Mathf.Min((_event.oldHealth - _event.newHealth) / (float)_event.bar.MaxValue, 1f);
        // The block starts where the remaining health ends. The value is clamped at 0, so health
        // below zero still places the block at the bar's origin. Example: 10 of 20 puts it at half
        // the width.
        float _newFraction = System.Math.Max(_event.newHealth / (float)_event.bar.MaxValue, 0f);
        _spriteBase.Width = _lostFraction * _event.bar.Width;
        _spriteBase.Height = _event.bar.Height;
        _spriteBase.transform.position = _event.bar.transform.position + new Vector3(_newFraction * _event.bar.Width, 0f, -1.4f);
        _spriteBase.SetColor(Color.red);
        _animColor.AddChild(_spriteBase);
        _animTransform.AddChildAnim(_animColor);
        // Played with no delay, unlike most effects here.
        _animTransform.Play();
    }

    /// <summary>
    /// Burns away lost mana on the bar. One pair of blue flame emitters is placed per point from
    /// the old value downward.
    /// </summary>
    public virtual void ProcessGameEvent (AnimLoseManaBarEvent _event)
    {
        float _playDelay = 0.01f;
        float _emitterLifeStep = 0.1f;
        // There is one more flame than points lost, so both ends are covered. Example: losing 2,
        // from 6 to 4, gives 3 flames.
        int _flameCount = _event.oldMana - _event.newMana + 1;
        Color[] _colorList = new Color[]
        {
            new Color(0f, 0f, 1f),
            new Color(0.3f, 0.3f, 1f),
            new Color(0.6f, 0.6f, 1f),
            Color.white,
            Color.white
        };
        // num starts at the old fraction and drops by one point's width per flame. Example: with
        // max 10, the flames in the example above sit at 0.6, 0.5 and 0.4 of the bar's width.
        float num = _event.oldMana / (float)_event.bar.MaxValue;
        float _pointWidth = 1f / _event.bar.MaxValue;
        for (int i = 0; i < _flameCount; i++)
        {
            // Each later flame gets 0.1 more in its last argument. Example: 0.2, 0.3 and 0.4 in
            // the example above, so the flame nearest the old end has the shortest value.
            AnimParticles _animParticles = AnimParticles.CreateNew("textures/particles/fireParticle01", 0.5f, 1f, -0.5f, 0.6f, 0.8f, 0.2f, 15, 15, _colorList, true, new Vector3(0f, 1.5f, 0f), new Vector3(0.5f, 1f, 0f), new Vector3(0f, 1f, 0f), new Vector3(0.5f, 0.5f, 0f), false, true, 0f, 100f, ParticleShaderEnum.additive, false, 0.2f + i * _emitterLifeStep, true);
            AnimParticles _animParticles2 = AnimParticles.CreateNew("textures/particles/fireParticle02", 0.5f, 1f, -0.5f, 0.6f, 0.8f, 0.2f, 15, 15, _colorList, true, new Vector3(0f, 1.5f, 0f), new Vector3(0.5f, 1f, 0f), new Vector3(0f, 1f, 0f), new Vector3(0.5f, 0.5f, 0f), false, true, 0f, 100f, ParticleShaderEnum.additive, false, 0.2f + i * _emitterLifeStep, true);
            _animParticles.transform.position = _event.bar.transform.position + new Vector3(num * _event.bar.Width, _event.bar.Height / 2f, -1.4f);
            _animParticles2.transform.position = _event.bar.transform.position + new Vector3(num * _event.bar.Width, _event.bar.Height / 2f, -1.4f);
            _animParticles.Play(_playDelay, false);
            _animParticles2.Play(_playDelay, false);
            num -= _pointWidth;
        }
    }

    /// <summary>
    /// Streams 200 cyan sparkles from positionFrom toward positionTo. The emitter's first vector is
    /// the difference between the two positions, so it gets longer as they get farther apart.
    /// </summary>
    public virtual void ProcessGameEvent (AnimConversionTrailEvent _event)
    {
        // The z value is fixed at -3 instead of being a difference.
        Vector3 _vector = new Vector3(_event.positionTo.x - _event.positionFrom.x, _event.positionTo.y - _event.positionFrom.y, -3f);
        Color _color = new Color( 0.007f, 0.88f, 1f, 1f );
        AnimParticles _animParticles = AnimParticles.CreateNew("textures/particles/sparkleParticle", 0.2f, 0.2f, 0f, 1f, 1f, 0.5f, 200, 200, new Color[]
        {
            _color,
            _color,
            _color,
            _color,
            _color
        }, true, _vector, new Vector3(0.1f, 0.1f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), true, ParticleShaderEnum.additive, false, 1f, true);
        _animParticles.transform.position = _event.positionFrom + new Vector3(0.5f, 0.5f);
        _animParticles.Play(0.01f, true);
    }

    /// <summary>
    /// Switches all six stat popups on or off. While they are off, BeginStatUpdate refuses them
    /// without adding anything to statDelay.
    /// </summary>
    public virtual void ProcessGameEvent (AnimAllowStatUpdatesEvent _event)
    {
        this.statUpdateAnimationsAllowed = _event.allow;
    }

    /// <summary>
    /// Shows a health change at the health display: a ring (green for gains, red otherwise), a red
    /// heart icon, and the signed number. All of them wait the event delay plus the queued
    /// statDelay.
    /// </summary>
    public virtual void ProcessGameEvent (AnimHealthStatUpdateEvent _event)
    {
        // BeginStatUpdate both gates and spaces the popups. It has already added this popup's slot
        // to statDelay, so the delay used below includes that slot.
        if (!this.BeginStatUpdate())
        {
            return;
        }
        InterfaceAnchor _interfaceAnchor = GameManager.interfaceManager.GetInterfaceAnchor("PlayerHealthDisplay");
        if (_interfaceAnchor != null)
        {
            // Zero counts as a loss: it gets no plus sign and the red ring. ToString supplies the
            // minus sign, so −3 shows as "-3" and 5 shows as "+5".
            bool _gain = _event.amount > 0;
            string _text = (_gain ? "+" : string.Empty) + _event.amount.ToString();
            // This offset of (−1/15, 1/30) is shared by the health, mana and attack rings. The
            // displays that show only a number use a zero offset.
            this.PlayStatRing(_interfaceAnchor, _gain, new Vector3(-0.06666667f, 0.033333335f, -5f), _event.delay + this.statDelay);
            Color[] _colorList = new Color[]
            {
                new Color(1f, 0f, 0f, 0.6f),
                new Color(1f, 1f, 1f, 0.5f),
                new Color(1f, 1f, 1f, 0.7f),
                new Color(0.8f, 0f, 0f, 0.6f),
                new Color(0.6f, 0f, 0f, 0f)
            };
            AnimParticles _animParticles = AnimParticles.CreateNewOneShot("textures/particles/healthheart", 0.3f, 0.3f, 5f, 0.5f, 0.5f, 0f, 1, _colorList, false, default(Vector3), default(Vector3), default(Vector3), default(Vector3), false, ParticleShaderEnum.additive, true);
            _animParticles.transform.position = _interfaceAnchor.CenterPointWorld + new Vector3(-0.06666667f, 0.033333335f, -5.05f);
            _animParticles.Play(_event.delay + this.statDelay, false);
            this.PlayStatText(_interfaceAnchor, _text, true, _event.delay + this.statDelay);
        }
    }

    /// <summary>
    /// Uses the same layout as the health popup, with a blue mana symbol at a slightly different
    /// offset.
    /// </summary>
    public virtual void ProcessGameEvent (AnimManaStatUpdateEvent _event)
    {
        if (!this.BeginStatUpdate())
        {
            return;
        }
        InterfaceAnchor _interfaceAnchor = GameManager.interfaceManager.GetInterfaceAnchor("PlayerManaDisplay");
        if (_interfaceAnchor != null)
        {
            bool _gain = _event.amount > 0;
            string _text = (_gain ? "+" : string.Empty) + _event.amount.ToString();
            this.PlayStatRing(_interfaceAnchor, _gain, new Vector3(-0.06666667f, 0.033333335f, -5f), _event.delay + this.statDelay);
            Color[] _colorList = new Color[]
            {
                new Color(0f, 0f, 1f, 0.6f),
                new Color(1f, 1f, 1f, 0.5f),
                new Color(1f, 1f, 1f, 0.7f),
                new Color(0f, 0f, 0.8f, 0.6f),
                new Color(0f, 0f, 0.6f, 0f)
            };
            AnimParticles _animParticles = AnimParticles.CreateNewOneShot("textures/particles/manasymbol", 0.7f, 0.7f, 5f, 0.5f, 0.5f, 0f, 1, _colorList, false, default(Vector3), default(Vector3), default(Vector3), default(Vector3), false, ParticleShaderEnum.additive, true);
            _animParticles.transform.position = _interfaceAnchor.CenterPointWorld + new Vector3(-0.033333335f, 0.06666667f, -5.05f);
            _animParticles.Play(_event.delay + this.statDelay, false);
            this.PlayStatText(_interfaceAnchor, _text, true, _event.delay + this.statDelay);
        }
    }

    /// <summary>
    /// Shows an attack change with a green attack symbol. A bonus change is shown as a percentage.
    /// </summary>
    public virtual void ProcessGameEvent (AnimAttackStatUpdateEvent _event)
    {
        if (!this.BeginStatUpdate())
        {
            return;
        }
        InterfaceAnchor _interfaceAnchor = GameManager.interfaceManager.GetInterfaceAnchor("PlayerAttackDisplay");
        if (_interfaceAnchor != null)
        {
            bool _gain = _event.amount > 0;
            string _text = (_gain ? "+" : string.Empty) + _event.amount.ToString();
            // Example: amount 10 with bonus set gives "+10%".
            if (_event.bonus)
            {
                _text += "%";
            }
            this.PlayStatRing(_interfaceAnchor, _gain, new Vector3(-0.06666667f, 0.033333335f, -5f), _event.delay + this.statDelay);
            Color[] _colorList = new Color[]
            {
                new Color(0f, 1f, 0f, 0.6f),
                new Color(1f, 1f, 1f, 0.5f),
                new Color(1f, 1f, 1f, 0.7f),
                new Color(0f, 0.8f, 0f, 0.6f),
                new Color(0f, 0.6f, 0f, 0f)
            };
            AnimParticles _animParticles = AnimParticles.CreateNewOneShot("textures/particles/attacksymbol", 0.7f, 0.7f, 5f, 0.5f, 0.5f, 0f, 1, _colorList, false, default(Vector3), default(Vector3), default(Vector3), default(Vector3), false, ParticleShaderEnum.additive, true);
            _animParticles.transform.position = _interfaceAnchor.CenterPointWorld + new Vector3(0f, -0.033333335f, -5.05f);
            _animParticles.Play(_event.delay + this.statDelay, false);
            this.PlayStatText(_interfaceAnchor, _text, true, _event.delay + this.statDelay);
        }
    }

    /// <summary>
    /// The conversion, piety and gold popups show only the ring and the number, and the text is not
    /// shifted by its width.
    /// </summary>
    public virtual void ProcessGameEvent (AnimConversionStatUpdateEvent _event)
    {
        if (!this.BeginStatUpdate())
        {
            return;
        }
        InterfaceAnchor _interfaceAnchor = GameManager.interfaceManager.GetInterfaceAnchor("PlayerConversionDisplay");
        if (_interfaceAnchor != null)
        {
            bool _gain = _event.amount > 0;
            string _text = (_gain ? "+" : string.Empty) + _event.amount.ToString();
            this.PlayStatRing(_interfaceAnchor, _gain, new Vector3(0f, 0f, -5f), _event.delay + this.statDelay);
            this.PlayStatText(_interfaceAnchor, _text, false, _event.delay + this.statDelay);
        }
    }

    /// <summary>
    /// Same as the conversion popup, but at the piety display.
    /// </summary>
    public virtual void ProcessGameEvent (AnimPietyStatUpdateEvent _event)
    {
        if (!this.BeginStatUpdate())
        {
            return;
        }
        InterfaceAnchor _interfaceAnchor = GameManager.interfaceManager.GetInterfaceAnchor("PlayerPietyDisplay");
        if (_interfaceAnchor != null)
        {
            bool _gain = _event.amount > 0;
            string _text = (_gain ? "+" : string.Empty) + _event.amount.ToString();
            this.PlayStatRing(_interfaceAnchor, _gain, new Vector3(0f, 0f, -5f), _event.delay + this.statDelay);
            this.PlayStatText(_interfaceAnchor, _text, false, _event.delay + this.statDelay);
        }
    }

    /// <summary>
    /// Same as the conversion popup, but at the gold display.
    /// </summary>
    public virtual void ProcessGameEvent (AnimGoldStatUpdateEvent _event)
    {
        if (!this.BeginStatUpdate())
        {
            return;
        }
        InterfaceAnchor _interfaceAnchor = GameManager.interfaceManager.GetInterfaceAnchor("PlayerGoldDisplay");
        if (_interfaceAnchor != null)
        {
            bool _gain = _event.amount > 0;
            string _text = (_gain ? "+" : string.Empty) + _event.amount.ToString();
            this.PlayStatRing(_interfaceAnchor, _gain, new Vector3(0f, 0f, -5f), _event.delay + this.statDelay);
            this.PlayStatText(_interfaceAnchor, _text, false, _event.delay + this.statDelay);
        }
    }

    /// <summary>
    /// Sends one yellow-trailed token per piety point from startPosition to the target anchor, and
    /// each token releases a ring when its trail ends. Nothing happens when there is no target
    /// anchor or when pietyAmount is zero or less.
    /// </summary>
    public virtual void ProcessGameEvent (AnimPietyTrailEvent _event)
    {
        if (_event.targetAnchor != null)
        {
            for (int i = 0; i < _event.pietyAmount; i++)
            {
                SpriteBase _spriteBase = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(48130, 0.2f + Random.RandomRange(-0.02f, 0.04f), 0.2f + Random.RandomRange(-0.02f, 0.04f));
                // startPosition is moved to the tile center, but unlike the health and mana orbs
                // it does not get the grid origin added.
                Vector3 _start = new Vector3(_event.startPosition.x + 0.5f, _event.startPosition.y + 0.5f, -4.5f);
                float _speed = 1.5f;
                // Each token starts in a random direction at 15 units per second (10 × 1.5), so
                // the tokens leave in different directions.
                Vector3 _velocity = new Vector3(Random.RandomRange(-1f, 1f), Random.RandomRange(-1f, 1f), 0f);
                _velocity.Normalize();
                _velocity *= 10f * _speed;
                AnimVelocityTrail _animVelocityTrail = AnimVelocityTrail.CreateNew(_start, _velocity, 15f * _speed * 10f, 10f * _speed, 5f * _speed, _event.targetAnchor, _spriteBase, 0.2f, 0.1f, Random.RandomRange(0.15f, 0.25f), new Color(1f, 1f, 0.2f, 0.2f));
                _animVelocityTrail.snapDistance = 3f;
                _animVelocityTrail.Play(_event.delay, false);
                _animVelocityTrail.TimeToLive = 3f;
                Color[] _colorList = new Color[]
                {
                    new Color(1f, 0.5f, 0.5f, 0.5f),
                    new Color(1f, 0.2f, 0.2f, 0.7f),
                    new Color(1f, 0f, 0f, 0.7f),
                    new Color(1f, 0f, 0f, 0.4f),
                    new Color(0.7f, 0f, 0f, 0f)
                };
                AnimParticles _animParticles = AnimParticles.CreateNewOneShot("textures/particles/ring64", 0.15f, 0.15f, 6f, 0.3f, 0.35f, 0f, 1, _colorList, false, default(Vector3), new Vector3(1.5f, 1.5f, 1.5f), default(Vector3), default(Vector3), true, ParticleShaderEnum.alpha_blended, true);
                _animVelocityTrail.AddChild(_animParticles);
                _animParticles.transform.localPosition = default(Vector3);
                _animVelocityTrail.AddEndFiringAnim(_animParticles);
            }
        }
    }

    /// <summary>
    /// Gates and schedules the stat popups. It returns false when popups are switched off.
    /// Otherwise, on the first popup since the last 'Reset', it queues two events for the next
    /// frame: the AnimResetFrameInfoEvent that drains statDelay and the 'Reset' that clears
    /// resetExpected. It then adds one slot of 0.4 to 0.45 s. Example: three popups in one frame
    /// get about 0.42, 0.85 and 1.27 s of extra delay.
    /// </summary>
    private bool BeginStatUpdate ()
    {
        if (!this.statUpdateAnimationsAllowed)
        {
            return false;
        }
        // resetExpected stops the two next-frame events from being queued once per popup. It stays
        // true until the 'Reset' case of ResetFrameStateEvent clears it.
        if (!this.resetExpected)
        {
            this.resetExpected = true;
            EventManager.AddNextFrameEvent(new AnimResetFrameInfoEvent());
            EventManager.AddNextFrameEvent(new ResetFrameStateEvent("Reset"));
        }
        this.statDelay += this.minStatDelay + Random.Range(0f, this.randomStatDelay);
        return true;
    }

    /// <summary>
    /// Pops a single ring particle at the anchor's center plus the given offset after the given
    /// delay, green for gains and red for losses.
    /// </summary>
    private void PlayStatRing (InterfaceAnchor _interfaceAnchor, bool _gain, Vector3 _offset, float _delay)
    {
        Color[] _colorList;
        if (_gain)
        {
            _colorList = new Color[]
            {
                new Color(1f, 1f, 1f, 0.7f),
                new Color(0.6f, 1f, 0.6f, 0.8f),
                new Color(0f, 1f, 0f, 0.8f),
                new Color(0f, 1f, 0f, 0.6f),
                new Color(0f, 0.7f, 0f, 0f)
            };
        }
        else
        {
            _colorList = new Color[]
            {
                new Color(1f, 1f, 1f, 0.7f),
                new Color(1f, 0.6f, 0.6f, 0.8f),
                new Color(1f, 0f, 0f, 0.8f),
                new Color(1f, 0f, 0f, 0.6f),
                new Color(0.7f, 0f, 0f, 0f)
            };
        }
        AnimParticles _animParticles = AnimParticles.CreateNewOneShot("textures/particles/ring64", 0.5f, 0.6f, 15f, 0.4f, 0.5f, 0f, 1, _colorList, false, default(Vector3), default(Vector3), default(Vector3), default(Vector3), false, ParticleShaderEnum.alpha_blended, true);
        _animParticles.transform.position = _interfaceAnchor.CenterPointWorld + _offset;
        _animParticles.Play(_delay, false);
    }

    /// <summary>
    /// Builds the rising popup number. A main text mesh and four black copies, offset diagonally by
    /// 1/30 of a unit and 0.01 further along z, form an outline. All five sit under one AnimGeneral
    /// that lives 2 s.
    /// </summary>
    private void PlayStatText (InterfaceAnchor _interfaceAnchor, string _text, bool _shiftByWidth, float _delay)
    {
        string _font = "fonts/DDCalli_15";
        AnimGeneral _animGeneral = AnimGeneral.CreateNew(true);
        _animGeneral.TimeToLive = 2f;
        TextMeshBase _mainText = TextMeshBase.CreateNew(_font);
        TextMeshBase[] _outlineTexts = new TextMeshBase[4];
        for (int i = 0; i < _outlineTexts.Length; i++)
        {
            _outlineTexts[i] = TextMeshBase.CreateNew(_font);
        }
        _mainText.Text = _text;
        foreach (TextMeshBase _outlineText in _outlineTexts)
        {
            _outlineText.DefaultColor = Color.black;
            _outlineText.Text = _text;
        }
        _animGeneral.AddChild(_mainText);
        foreach (TextMeshBase _outlineText in _outlineTexts)
        {
            _animGeneral.AddChild(_outlineText);
        }
        // With _shiftByWidth set, the text moves right by half its width, and it always moves up
        // by half its height. The outline copies are then placed relative to this same position.
        _mainText.transform.localPosition = new Vector3(_shiftByWidth ? _mainText.Width / 2f : 0f, _mainText.Height / 2f, 0f);
        Vector3[] _outlineOffsets = new Vector3[]
        {
            new Vector3(0.033333335f, -0.033333335f, 0.01f),
            new Vector3(0.033333335f, 0.033333335f, 0.01f),
            new Vector3(-0.033333335f, 0.033333335f, 0.01f),
            new Vector3(-0.033333335f, -0.033333335f, 0.01f)
        };
        for (int i = 0; i < _outlineTexts.Length; i++)
        {
            _outlineTexts[i].transform.localPosition = _mainText.transform.localPosition + _outlineOffsets[i];
        }
        // Two acceleration entries are keyed at 0 s (up 1.3) and 0.4 s (down 0.25), so the number
        // rises and then decelerates.
        _animGeneral.AddAcceleration(0f, new Vector3(0f, 1.3f, 0f));
        _animGeneral.AddAcceleration(0.4f, new Vector3(0f, -0.25f, 0f));
        _animGeneral.Visible = false;
        _animGeneral.Play(_delay, true);
        // The popup sits at the anchor center shifted by (−2/15, −1/30), at z -5.1, compared with
        // -5 for the rings and -5.05 for the icons.
        _animGeneral.transform.position = _interfaceAnchor.CenterPointWorld + new Vector3(-0.13333334f, -0.033333335f, -5.1f);
    }
}
