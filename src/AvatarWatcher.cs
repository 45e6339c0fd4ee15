/*
 * A special boss enemy with fixed stats and a pacifist effect, plus the event that effect carries.
 * The constructor sets the name, sprite and hue, then attaches a PacifistEffect built around an
 * AvatarWatcherEvent that points back at this enemy. SetupLife and SetupDamage replace the
 * level-scaled base values with constants.
 */
using UnityEngine;

public class AvatarWatcher : EnemyBase
{
	/*
	 * Special Boss
	 */
    public AvatarWatcher(int _level) : base(_level)
    {
        //boss spec
        name = textManager.GetText("EnemyBossName_AvatarWatcher");
        spriteNumber = 5124;
        hueShift = 0.5f;
        //special effects
        PacifistEffect pEffect = new PacifistEffect(effects, new AvatarWatcherEvent(this));
        effects.AddEffectInstance(typeof(PacifistEffect), pEffect);        
    }


	protected override void SetupLife()
	{
		base.SetupLife();
        // The maximum is fixed at 9999 whatever the level, and Health is reset afterwards so the
        // boss starts at full.
        HealthMax = 9999;
        Health = HealthMax;
	}

    protected override void SetupDamage()
    {
        base.SetupDamage();
        Damage = 75;
    }
}

public class AvatarWatcherEvent : GameEvent
{
    public EnemyBase actor;

    public AvatarWatcherEvent(EnemyBase _actor)
    {
        actor = _actor;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "spoke to mysterious watcher ";
    }
}
