using UnityEngine;

public class EnemyKnockBackEvent : GameEvent
{
    public EnemyBase enemy;
    public GridPos playerGridPos;
    public GridPos enemyGridPos;
    public int knockDamage;
    /// <summary>
    /// Starts false in both constructors.
    /// </summary>
    public bool didDamage;//set to true if enemy actually got knocked
    public AttackInfoObject attackInfo;
    public bool glyphKnock;//true if the spell is the glyph one, so playerHittingAI knows to set glyph knock true

    //------------------------------
    //Default Constructor
    //------------------------------
    public EnemyKnockBackEvent(EnemyBase _enemy, GridPos _gridPos, int _knockDamage, AttackInfoObject _attackInfo)
    {
        // Saves the enemy's cell at construction time, so it stays the starting cell even after
        // the enemy moves.
        enemyGridPos = new GridPos(_enemy.GridPosX, _enemy.GridPosY);
        enemy = _enemy;
        playerGridPos = _gridPos;
        knockDamage = _knockDamage;
        didDamage = false;
        attackInfo = _attackInfo;
        glyphKnock = false;
    }

    //------------------------------
    //Additional Constructors
    //------------------------------

    public EnemyKnockBackEvent(EnemyBase _enemy, GridPos _gridPos, int _knockDamage, AttackInfoObject _attackInfo, bool _glyphKnock)
    {
        enemyGridPos = new GridPos(_enemy.GridPosX, _enemy.GridPosY);
        enemy = _enemy;
        playerGridPos = _gridPos;
        knockDamage = _knockDamage;
        didDamage = false;
        attackInfo = _attackInfo;
        glyphKnock = _glyphKnock;
    }
    //------------------------------
    //Default functions
    //------------------------------
    public override string ToString()
    {
        // Uses enemy.Name, so a null enemy throws here, as it already does in the constructor.
        return base.ToString() + " Enemy '" + enemy.Name + "' is knocked back";
    }
}//end of EnemyKnockBackEvent class
