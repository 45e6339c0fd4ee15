using UnityEngine;

/// <summary>
/// Processes grid clicks: moves along the current path and handles enemies on the clicked cell
/// </summary>
public class SelectionClickHandler : ClickHandler
{
	public SelectionClickHandler()
		:base()
	{}

	/// <summary>
	/// Click on a revealed cell within the grid -> move there and talk to or open the radial menu on any enemy there
	/// </summary>
	/// <param name="_event">Mouse click Event</param>
	public override void ProcessGameEvent( GridClickEvent _event )
	{
		int posX = _event.mousePos.x;
		int posY = _event.mousePos.y;

		// make sure we're clicking within the grid
		if( GameManager.gridManager.CurrentGrid.InBounds( posX, posY ) && GameManager.gridManager.CurrentGrid.IsRevealed( posX, posY ) && GameManager.interfaceManager.pathManager.IsValid )
		{
			// The move goes to the path's current destination, which need not be the clicked cell.
			EventManager.AddEvent( new MoveEvent( GameManager.interfaceManager.pathManager.CurrentDestination.x, GameManager.interfaceManager.pathManager.CurrentDestination.y ) );

			// check if it's combatable
			if( GameManager.gridManager.CurrentGrid.IsEnemy( posX, posY ) )
			{
				// check if it's a pacifist
				EnemyBase baddie = GameManager.gridManager.CurrentGrid.GetEnemy( posX, posY );
				// An enemy with the pacifist effect only talks. It never opens the radial, so no
				// combat can start from this click.
				if( baddie.Effects.CheckEffect( typeof(PacifistEffect) ) )
				{
					PacifistEffect pacifist = (PacifistEffect)baddie.Effects.GetEffectInstance( typeof(PacifistEffect) );

					// pacifist! no combat allowed, just talk
					pacifist.FireEvents();
				}
				else
				{
					// never open the radial if the spell just failed, we don't want the player hitting the enemy again by accident
					if( !spellJustFailed && EventManager.GetHandlerByType( typeof(RadialSelectionHandler) ) == null )
					{
						EventManager.AddHandler( new RadialSelectionHandler( new GridPos( posX, posY ) ) );
					}
				}
			}
		}
	}

	/// <summary>
	/// Right clicks are ignored on purpose.
	/// </summary>
	public override void ProcessGameEvent( GridRightClickEvent _event )
	{
		// don't process for now
	}
}
