/*
 * Scripts the monk boss encounter. When an EasyMonkBoss spawns in the main dungeon, its instance
 * is remembered. Once player melee or spell damage leaves it below half health, it shows a retreat
 * line and is quietly removed. Stairs spawned on the root dungeon's grid are moved onto the boss's
 * tile. Taking stairs removes the ladder at the destination and shows a trapped line there. The
 * boss must be recorded before the stairs spawn, because the move reads its position.
 */
using UnityEngine;

public class EasyMonkHandler : GameEventHandler {
	private bool triggered;
	private EnemyBase boss;

	private GridPos stairPos;

	public EasyMonkHandler() : base( 5 ) {
		typeList.Add( typeof( DungeonStairsSpawnEvent ) );
		typeList.Add( typeof( DungeonStairsEvent ) );
		typeList.Add( typeof( EnemySpawnEvent ) );
		typeList.Add( typeof( PlayerDealMeleeDamageEvent ) );
		typeList.Add( typeof( PlayerDealSpellDamageEvent ) );
	}

	public virtual void BossReact( EnemyBase _boss ) {
		// This uses integer division: with a HealthMax of 75 the threshold is 37, so the boss
		// leaves at 36 or lower.
		if (_boss.Health < _boss.HealthMax / 2 ) {
			// The bubble sits at the tile centre (+0.5), offset by the current grid's world
			// position.
			SpeechBubblePanel.CreateNew( TextManager.getTextManager().GetText( "Quest_EasyMonk_Retreat" ), null, ImageAlign.left, new Vector2( _boss.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _boss.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y ), SpeechBubbleAlign.none, SpeechBubbleType.game_event );
			EventManager.AddEvent( new EnemyQuietRemoveEvent( _boss ) );
		}
	}

	public virtual void ProcessGameEvent( PlayerDealMeleeDamageEvent _event ) {
		// Only damage dealt to the recorded boss instance triggers the health check.
		if (_event.enemy == boss) {
			BossReact( _event.enemy );
		}
	}

	public virtual void ProcessGameEvent( PlayerDealSpellDamageEvent _event ) {
		if (_event.enemy == boss) {
			BossReact( _event.enemy );
		}
	}

	public virtual void ProcessGameEvent( DungeonStairsSpawnEvent _event ) {
		if (_event.parentLevel == GameManager.gridManager.RootDungeon.MyGrid) {
			DungeonStairsInteraction interaction = null;
			// If several stairs interactions share the tile, the last one found is the one moved.
			foreach (PickupBase pickup in GameManager.gridManager.CurrentGrid.GetPickupList(_event.gridX, _event.gridY)) {
				if (pickup is DungeonStairsInteraction) {
					interaction = (DungeonStairsInteraction)pickup;
				}
			}
			if (interaction != null) {
				GameManager.gridManager.CurrentGrid.RemovePickup( _event.gridX, _event.gridY, interaction );
				GameManager.gridManager.CurrentGrid.PlacePickup( boss.GridPosX, boss.GridPosY, interaction );
			}
		}
	}

	public virtual void ProcessGameEvent( EnemySpawnEvent _event ) {
		if (_event.enemyType == typeof( EasyMonkBoss ) && _event.parentLevel.IsMainDungeon) {
			EnemyBase enemy = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
			boss = enemy;
		}
	}

	public virtual void ProcessGameEvent( DungeonStairsEvent _event ) {
		DungeonStairsInteraction oldLadder = null;
		// Looks at the stairs' destination tile; as above, the last stairs interaction found there
		// is kept.
		foreach (PickupBase pickup in GameManager.gridManager.CurrentGrid.GetPickupList( _event.stairs.destPos.x, _event.stairs.destPos.y ))
		{
			if (pickup is DungeonStairsInteraction) {
				oldLadder = (DungeonStairsInteraction)pickup;
			}
		}
		if (oldLadder != null)
		{
			// The old ladder is killed and then taken off the grid before the trapped bubble is
			// shown.
			oldLadder.Kill();
			GameManager.gridManager.CurrentGrid.RemovePickup( _event.stairs.destPos.x, _event.stairs.destPos.y, oldLadder );
		}

		SpeechBubblePanel.CreateNew( TextManager.getTextManager().GetText( "Quest_EasyMonk_Trapped" ), null, ImageAlign.left, new Vector2( _event.stairs.destPos.x + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.stairs.destPos.y + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y ), SpeechBubbleAlign.none, SpeechBubbleType.game_event );
	}
}
