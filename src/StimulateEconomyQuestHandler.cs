/*
 * Runs the in-dungeon tutorial steps of the two economy quests. It swaps the main dungeon's
 * level-10 boss for a banker boss. When the player's melee or spell damage hits a boss with the
 * matching resistance, it shows a one-time warning bubble. In the second quest it makes the first
 * revealed level-10 enemy pacifist until the player opens a codex menu with a nonzero category.
 * The reveal handler sets state that the menu handler reads, so the reveal must come first for the
 * codex step to do anything.
 */
using UnityEngine;

public class StimulateEconomyQuestHandler : VictoryQuestHandler
{
	/// <summary>
	/// Set once the first level-10 enemy is revealed; later reveals are then ignored.
	/// </summary>
	bool addedResist;
	bool codexSeen;
	/// <summary>
	/// Null until the second quest reveals its level-10 enemy; while it is null, the menu handler
	/// does nothing.
	/// </summary>
	private EnemyBase bossTarget;
	/// <summary>
	/// The melee and spell handlers share this flag, so only one warning shows, from whichever
	/// damage type hits first.
	/// </summary>
	private bool damageWarning;

	public StimulateEconomyQuestHandler(VictoryQuestBase _parentQuest) : base(_parentQuest) 
	{
		priority = 1;
		
		typeList.Add(typeof(RevealEvent));
		typeList.Add(typeof(TutorialCodexEvent));
		typeList.Add(typeof(UIShowMenuEvent));
		typeList.Add(typeof(EnemySpawnEvent));
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        typeList.Add(typeof(PlayerDealSpellDamageEvent));
	}

    /// <summary>
    /// The bubble sits at the centre of the enemy's cell, shifted by the grid's world position; for
    /// example, cell (3, 4) on a grid at (10, 2) gives (13.5, 6.5).
    /// </summary>
    public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        if(_event.enemy.IsBoss && !damageWarning && _event.enemy.Effects.CheckEffect(typeof(PhysicalResistEffect)))
        {
            damageWarning = true;
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_BankerPhysical"), null, ImageAlign.left, 
                new Vector2(_event.enemy.GridPosX + .5f + GameManager.gridManager.CurrentGrid.transform.position.x, 
                _event.enemy.GridPosY + .5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
        }
    }

    public virtual void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
    {
        if (_event.enemy.IsBoss && !damageWarning && _event.enemy.Effects.CheckEffect(typeof(MagicResistEffect)))
        {
            damageWarning = true;
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_BankerMagical"), null, ImageAlign.left,
                 new Vector2(_event.enemy.GridPosX + .5f + GameManager.gridManager.CurrentGrid.transform.position.x,
                 _event.enemy.GridPosY + .5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
        }
    }

	public virtual void ProcessGameEvent(UIShowMenuEvent _event)
	{
		// Acts only once, because codexSeen is set below; later menu openings leave the boss
		// untouched.
		if(bossTarget != null && !codexSeen && _event.category != 0)
		{
			bossTarget.Effects.RemoveEffect(typeof(PacifistEffect));
			codexSeen = true;
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonStarterHints_CodexCheck02"), null,  ImageAlign.left,
				new Vector2(10.5f + GameManager.gridManager.CurrentGrid.transform.position.x, 
				10.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.none);
			EventManager.AddEvent(new GridRightClickEvent(new GridPos(-1, -1)));
		}
	}
	
	/// <summary>
	/// Only the level-10 boss spawn of the main dungeon is rewritten, by changing the event's enemy
	/// type in place. Any dungeon other than the halfling one gets the second banker boss.
	/// </summary>
	public virtual void ProcessGameEvent(EnemySpawnEvent _event)
	{
		if(_event.level == 10 && _event.enemyType.IsSubclassOf(typeof(EnemyBoss)) && _event.parentLevel.IsMainDungeon)
		{
			//overwrite boss type.
			
			if(InfoCarrier.GetInfoCarrier().Dungeon == typeof(HalflingDungeon))
			{
				_event.enemyType = typeof(BankerBoss);
			}
			else
			{
				_event.enemyType = typeof(BankerBoss02);
			}
		}
	}

	/// <summary>
	/// Shows the codex hint at the centre of the player's cell, shifted by the grid's world
	/// position in the same way as the damage warnings.
	/// </summary>
	public virtual void ProcessGameEvent(TutorialCodexEvent _event)
	{
		SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonStarterHints_CodexCheck"), 
			null,
			ImageAlign.left,
			new Vector2(GameManager.player.GridPosX + .5f + GameManager.gridManager.CurrentGrid.transform.position.x, 
			GameManager.player.GridPosY + .5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
	}

	public virtual void ProcessGameEvent(RevealEvent _event)
	{
		// Only the first revealed level-10 enemy counts. In the first quest that reveal just sets
		// the flag; in the second it also starts the codex tutorial.
		if(!addedResist && _event.grid.IsEnemy(_event.xGridPos, _event.yGridPos)) 
		{

			EnemyBase enemy = _event.grid.GetEnemy(_event.xGridPos, _event.yGridPos);

			if(enemy.Level == 10) 
			{
				if(parentQuest.GetType() == typeof(StimulateEconomyQuest02))
				{
					EventManager.AddEvent(new TutorialCodexEvent());
					bossTarget = enemy;
					// If the codex was already opened, the boss is still tracked but is not made
					// pacifist.
					if(!codexSeen)
					{
						bossTarget.Effects.AddEffectInstance(typeof(PacifistEffect), 
							new PacifistEffect(bossTarget.Effects, new UIShowMenuEvent(CodexCategoryEnum.bosses)));
					}
				}
				
				addedResist = true;
			}
		}
	}
}
