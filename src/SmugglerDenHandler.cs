/// <summary>
/// Diverts a limited number of spawns into the side level given at construction. Quotas start at
/// two enemies and one each of attack, mana and health spawns. Each accepted event uses up one of
/// its quota, has parentLevel switched to the side level and gridX set to -1. Enemy spawns qualify
/// only at level 1 or below, from the main dungeon and not of a PlantBase subclass. The side level
/// first copies the source level's health and damage toughness. Attack, mana and health spawns are
/// taken from any level. Once a quota reaches zero, its events pass through unchanged.
/// </summary>
public class SmugglerDenHandler : GameEventHandler
{
    protected int enemies;
    protected int attack;
    protected int mana;
    protected int health;

    protected GridLevel parentLevel;

    public SmugglerDenHandler(GridLevel _parentLevel)
        : base(2)
    {
        parentLevel = _parentLevel;

        enemies = 2;
        attack = 1;
        mana = 1;
        health = 1;

        typeList.Add(typeof(EnemySpawnEvent));
        typeList.Add(typeof(AttackSpawnEvent));
        typeList.Add(typeof(ManaSpawnEvent));
        typeList.Add(typeof(HealthSpawnEvent));
    }

    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        if (enemies <= 0 || _event.level > 1 || !_event.parentLevel.IsMainDungeon)
        {
            return;
        }

        if (_event.enemyType.IsSubclassOf(typeof(PlantBase)))
        {
            return;
        }

        enemies--;

        parentLevel.enemyHealthToughness = _event.parentLevel.enemyHealthToughness;
        parentLevel.enemyDamageToughness = _event.parentLevel.enemyDamageToughness;

        _event.parentLevel = parentLevel;
        _event.gridX = -1;
    }

    public virtual void ProcessGameEvent(AttackSpawnEvent _event)
    {
        if (attack <= 0)
        {
            return;
        }

        attack--;
        _event.parentLevel = parentLevel;
        _event.gridX = -1;
    }

    public virtual void ProcessGameEvent(ManaSpawnEvent _event)
    {
        if (mana <= 0)
        {
            return;
        }

        mana--;
        _event.parentLevel = parentLevel;
        _event.gridX = -1;
    }

    public virtual void ProcessGameEvent(HealthSpawnEvent _event)
    {
        if (health <= 0)
        {
            return;
        }

        health--;
        _event.parentLevel = parentLevel;
        _event.gridX = -1;
    }
}
