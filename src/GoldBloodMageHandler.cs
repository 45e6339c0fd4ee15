/// <summary>
/// Heals the gold blood mage boss from blood pickups. Knockback, melee and spell damage events call
/// BossReact only on the main dungeon and only for an exact GoldBloodMageBoss. BossReact acts when
/// health is below max health divided by 1.3: with a max of 100 the threshold is about 76.9, so 76
/// qualifies and 77 does not. It keeps the last BloodPickup found on the current grid. It then
/// plays illusion-kill animations, queues acid blood on that tile, removes the pickup, heals a
/// quarter of max health, and cuts damage to 95 percent, truncated, so 20 becomes 19.
/// </summary>
public class GoldBloodMageHandler : GameEventHandler
{

    public GoldBloodMageHandler() : base(5)
    {
        typeList.Add(typeof(EnemyKnockBackEvent));
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        typeList.Add(typeof(PlayerDealSpellDamageEvent));
    }

    public virtual void BossReact(EnemyBase _boss)
    {
        if (_boss.Health < _boss.HealthMax / (1.3f))
        {
            BloodPickup blood = null;
            for (int i = 0; i < GameManager.gridManager.CurrentGrid.xBlocks; i++)
            {
                for (int j = 0; j < GameManager.gridManager.CurrentGrid.yBlocks; j++)
                {
                    foreach (PickupBase pickup in GameManager.gridManager.CurrentGrid.GetPickupList(i, j))
                    {
                        if (pickup.GetType() == typeof(BloodPickup))
                        {
                            blood = (BloodPickup)pickup;
                        }
                    }
                }
            }
            if (blood != null)
            {
                EventManager.AddEvent(new AnimIllusionKillEvent(new GridPos(blood.gridX,blood.gridY), 0.01f));
                EventManager.AddEvent(new AnimIllusionKillEvent(new GridPos(_boss.GridPosX, _boss.GridPosY), 0.01f));

                EventManager.AddEvent(new AudioMightCastEvent(0f));
                EventManager.AddEvent(new AcidBloodSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(blood.gridX, blood.gridY)));
                blood.Kill();
                GameManager.gridManager.CurrentGrid.RemovePickup(blood.gridX, blood.gridY, blood);
                _boss.AddHealth(_boss.HealthMax / 4);
                _boss.Damage = (int)(_boss.Damage * 0.95f);
            }
        }
    }

    public virtual void ProcessGameEvent(EnemyKnockBackEvent _event)
    {
        if (GameManager.gridManager.CurrentGrid.IsMainDungeon)
        {
            if (_event.enemy.GetType() == typeof(GoldBloodMageBoss))
            {
                BossReact(_event.enemy);
            }
        }
    }

    public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        if (GameManager.gridManager.CurrentGrid.IsMainDungeon)
        {
            if (_event.enemy.GetType() == typeof(GoldBloodMageBoss))
            {
                BossReact(_event.enemy);
            }
        }
    }

    public virtual void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
    {
        if (GameManager.gridManager.CurrentGrid.IsMainDungeon)
        {
            if (_event.enemy.GetType() == typeof(GoldBloodMageBoss))
            {
                BossReact(_event.enemy);
            }
        }
    }

}
