/*
 * Attaches two poison-stack marker sprites to an enemy graphic and switches between them on each
 * MouseOverGridEvent. It counts the unrevealed, in-bounds tiles around the hovered path
 * destination. When that count reaches the effect's numTiles, it shows the alternate sprite.
 * PostRemovalHook destroys both sprites.
 */
using UnityEngine;

public class EnemyPoisonStackEffectHandler : GameEventHandler
{
	protected DDGameObject enemyGraphic;
	protected PoisonStackEnemyEffect effect;
	protected SpriteBase poisonEffectSprite = null;
	protected SpriteBase poisonEffectSpriteOff = null;

	public EnemyPoisonStackEffectHandler( DDGameObject _enemyGraphic, PoisonStackEnemyEffect _effect )
	{
		priority = 15;
		// Clearing drops any types the base constructor registered, so this handler reacts only to
		// MouseOverGridEvent.
		typeList.Clear();
		typeList.Add( typeof( MouseOverGridEvent ) );

		enemyGraphic = _enemyGraphic;
		effect = _effect;
		poisonEffectSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( 6171, 0.333333333f, 0.333333333f );
		poisonEffectSpriteOff = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( 6173, 0.333333333f, 0.333333333f );

		enemyGraphic.AddChild( poisonEffectSprite );
		enemyGraphic.AddChild( poisonEffectSpriteOff );

		poisonEffectSprite.transform.localPosition = new Vector3( 0.666666667f, 0.666666667f, -0.001f );
		poisonEffectSpriteOff.transform.localPosition = new Vector3( 0.666666667f, 0.666666667f, -0.001f );

		// Both sprites share one position and only one is visible at a time, starting with the
		// first.
		poisonEffectSpriteOff.Visible = false;
	}

	public virtual void ProcessGameEvent( MouseOverGridEvent _event )
	{
		if ( poisonEffectSprite == null )
			return;

		poisonEffectSprite.Visible = true;
		poisonEffectSpriteOff.Visible = false;

		if ( GameManager.interfaceManager.pathManager.IsValid )
		{
			GridPos onPos = new GridPos( GameManager.interfaceManager.pathManager.CurrentDestination );

			if ( GameManager.gridManager.CurrentGrid.IsRevealed( onPos.x, onPos.y ) )
			{
				int relevantTiles = 0;

				// Scans the 3x3 block around the destination; the centre is revealed here, so at
				// most 8 tiles count. With numTiles 3 and four hidden neighbours, the off sprite
				// is shown.
				for ( int y = -1 ; y < 2 ; y++ )
				{
					for ( int x = -1 ; x < 2 ; x++ )
					{
						int X = onPos.x + x;
						int Y = onPos.y + y;

						if ( GameManager.gridManager.CurrentGrid.InBounds( X, Y ) &&
							 !GameManager.gridManager.CurrentGrid.IsRevealed( X, Y ) )
						{
							relevantTiles++;
						}
					}
				}

				if ( relevantTiles >= effect.numTiles && relevantTiles > 0 )
				{
					poisonEffectSprite.Visible = false;
					poisonEffectSpriteOff.Visible = true;
				}
			}
		}
	}

	public override void PostRemovalHook()
	{
		base.PostRemovalHook();

		// The null check lets removal run twice without touching destroyed sprites, and the event
		// method returns early once they are null.
		if ( poisonEffectSprite != null )
		{
			poisonEffectSprite.Destroy();
			poisonEffectSprite = null;
			poisonEffectSpriteOff.Destroy();
			poisonEffectSpriteOff = null;
		}

		enemyGraphic = null;
	}
}
