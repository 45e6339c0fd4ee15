/*
 * Shows a selected enemy's info panel with radial action buttons. The first is an attack button,
 * or a talk button for a PacifistEffect enemy, followed by up to seven combat items from the
 * player's inventory. CreateNew builds the panel, registers an EnemySelectInfoPanelHandler and
 * refreshes it. RefreshPanel resets the prediction, updates the health bar, rebuilds the buttons
 * after a click and re-checks item usability through simulated try-use events. Item i of
 * targetButtonItems sits at targetButtons[i + 1].
 */
using UnityEngine;
using System.Collections.Generic;

public class EnemySelectedInfoPanel : EnemyInfoPanel
{
	/// <summary>
	/// Buttons in display order: index 0 is the attack or talk button, followed by one button per
	/// combat item.
	/// </summary>
	public List< RadialMenuButton > targetButtons;
	/// <summary>
	/// Parallel to targetButtons, shifted by one: targetButtonItems[i] belongs to targetButtons[i +
	/// 1].
	/// </summary>
	public List< InventoryItem > targetButtonItems;
	/// <summary>
	/// Created when an eighth usable combat item is found; it is kept outside targetButtons, so it
	/// does not shift the item offset.
	/// </summary>
	protected ButtonBase moreButton;
	/// <summary>
	/// Chooses between two layouts. One shows hotkey labels with backings at y -0.55; the other
	/// leaves labels empty and shows effects in a separate strip.
	/// </summary>
	protected bool keyboardSupport;
	protected LastEnemySelectionHandler selectionHandler;
	/// <summary>
	/// When set, the next RefreshPanel rebuilds the buttons and then clears it.
	/// </summary>
	public bool buttonClicked;
	/// <summary>
	/// When set, RefreshPanel skips queuing a fight prediction.
	/// </summary>
	public bool noFightPrediction;

	/// <summary>
	/// Cleared while the pointer is over an item button, through
	/// UISelectedEnemyInteractSwitchEvent, so PlayerInteract does nothing then.
	/// </summary>
	public bool canInteract = true;
	
	public StatBarSpriteDisplay HealthBar
	{
		get { return healthBar; }
		set { healthBar = value; }
	}

	public bool CanInteract
	{
		get { return canInteract; }
		set { canInteract = value; }
	}
	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();

		// Set after the base setup so this value replaces whatever the base assigned.
		RemoveOn = RemoveOnEnum.Never;
	}

	public static EnemySelectedInfoPanel CreateNew( EnemyBase _enemy, LastEnemySelectionHandler _handler )
	{
		GameObject obj = new GameObject();
		EnemySelectedInfoPanel panel = (EnemySelectedInfoPanel)obj.AddComponent( typeof( EnemySelectedInfoPanel ) );

		panel.enemy = _enemy;
		panel.selectionHandler = _handler;
		// Copies the panel's keyboardSupport as it stands right after AddComponent.
		panel.selectionHandler.keyboardSupport = panel.keyboardSupport;
		panel.PopulatePanel();
	
		// Must be assigned before RefreshPanel, whose ResetPredictionText casts panelHandler to
		// this type.
		panel.panelHandler = new EnemySelectInfoPanelHandler( panel );
		EventManager.AddHandler( panel.panelHandler );

		panel.RefreshPanel();

		return panel;
	}

	protected override void PopulatePanel()
	{
		base.PopulatePanel();

		// Each populate starts with no pending rebuild and with fight predictions enabled.
		this.buttonClicked = false;
		noFightPrediction = false;

		SetEffects();
	}

	public override void PlayerInteract()
	{
		if ( canInteract )
		{	
			base.PlayerInteract();

			// Builds a path to the enemy's cell; its IsValid result decides whether anything is
			// queued below.
			GameManager.interfaceManager.pathManager.GeneratePath( enemy.GridPosX, enemy.GridPosY );

			if ( GameManager.interfaceManager.pathManager.IsValid )
			{
				if ( !enemy.Effects.CheckEffect( typeof( PacifistEffect ) ) )
				{
					// Compares exact types, so a registered subclass of ClickHandler takes the
					// else branch. That branch spoofs a click and refreshes instead of moving and
					// attacking.
					if ( EventManager.GetHandlerByType( typeof( ClickHandler ) ).GetType() == typeof( ClickHandler ) )
					{
						AttackInfoObject attackInfo = new AttackInfoObject( GameManager.player, enemy );
						
						// The move to the path's destination is queued ahead of the attack.
						EventManager.AddEvent( new MoveEvent( GameManager.interfaceManager.pathManager.CurrentDestination.x, GameManager.interfaceManager.pathManager.CurrentDestination.y ) );
						EventManager.AddEvent( new AttackEvent( GameManager.player, enemy, attackInfo ) );
					}
					else
					{
						EventManager.AddEvent( new RadialSpoofClickEvent() );
						EventManager.AddEvent( new UIRefreshPanelEvent( this ) );
					}
				}
				else
				{
					// A PacifistEffect enemy is interacted with instead of attacked.
					EventManager.AddEvent( new PlayerInteractWithEnemyEvent( GameManager.player, enemy ) );
				}
			}

			// Runs whether or not a path was found: it forgets the selection handler's last item
			// and refreshes the panel.
			selectionHandler.lastItem = null;
			EventManager.AddEvent( new UIRefreshPanelEvent( this ) );
		}
	}


	#region Overrides
	
	public override void RefreshPanel()
	{
		// Clears the handler's prediction flags and restores the default safe text before any new
		// prediction arrives.
		ResetPredictionText();

		// Both values are set to current health so no pending change is previewed.
		healthBar.CurrentValue = enemy.Health;
		healthBar.PreviewValue = enemy.Health;

		if ( buttonClicked )
		{
			RepopulateButtons();
			buttonClicked = false;
		}

		// Only the panel on top of the panel stack asks for a prediction, and only when
		// noFightPrediction is unset.
		if ( ( GameManager.interfaceManager.PanelStack.CurrentPanel == this ) && !noFightPrediction )
		{
			EventManager.AddEvent( new EnemyPredictionEvent( GameManager.player, enemy ) );
		}

		// Runs last so usability reflects any buttons just rebuilt.
		RefreshButtonUsability();
	}

	#endregion
	
	public void RepopulateButtons()
	{
		if ( targetButtons == null )
		targetButtons = new List< RadialMenuButton >();
		
		if ( targetButtonItems == null )
			targetButtonItems = new List< InventoryItem >();
		
		// Regenerated here because the item filter below reads pathManager.IsValid for this enemy.
		GameManager.interfaceManager.pathManager.GeneratePath( enemy.GridPosX, enemy.GridPosY );
		
		targetButtonItems.Clear();
		// The old buttons and the more button are destroyed before the lists are cleared, so each
		// rebuild starts from an empty set.
		foreach ( ButtonBase thing in targetButtons )
		{
			thing.Destroy();
		}
		
		if ( moreButton != null )
		{
			moreButton.Destroy();
		}
		
		targetButtons.Clear();
		
		// The first button is attack for a normal enemy or talk for a PacifistEffect enemy; either
		// way it lands at index 0.
		if ( !enemy.Effects.CheckEffect( typeof( PacifistEffect ) ) )
		{
			RadialMenuButton attackButton;
			{
				attackButton = RadialMenuButton.CreateNew();
				SpriteBase attackIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( 3080, 1.0f, 1.0f ); 
				TextMeshBase keyText = TextMeshBase.CreateNew( "fonts/Arial 24" );
				
				// The keyboard layout shows the attack key label over a 70% alpha black 1.1 by
				// 0.75 backing at y -0.55. The other layout leaves the label empty and moves the
				// backing to y 0.2.
				if ( keyboardSupport )
				{
					keyText.Text = "!#w#!" + TextManager.getTextManager().GetText( "UI_Attack_Key" );
					
					attackButton.AddChild( keyText );
					attackButton.OverlayIcon = attackIcon;
					
					// Subtracting half the label's width centres it on x 0.68.
					keyText.transform.localPosition = new Vector3( ( 0.680f ) - ( keyText.Width / 2 ),
					                                               -0.0f,
					                                               -0.1f );
					
					SpriteBase keyBack = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
					attackButton.AddChild( keyBack );
					
					keyBack.SetColor( new Color( 0, 0, 0, 0.7f ) );
					keyBack.Height = 0.75f;
					keyBack.Width = 1.1f;
					
					keyBack.transform.localPosition = new Vector3( attackButton.Width / 2 - keyBack.Width / 2,
					                                               -0.55f,
					                                               0.1f );
				}
				else
				{
					keyText.Text = string.Empty;
					
					attackButton.AddChild( keyText );
					attackButton.OverlayIcon = attackIcon;
					
					keyText.transform.localPosition = new Vector3( ( portrait.transform.localPosition.x - attackButton.transform.localPosition.x + 1.3333333f ) - ( keyText.Width / 2 ),
					                                               portrait.transform.localPosition.y - attackButton.transform.localPosition.y - portrait.Height + keyText.Height + 0.2f,
					                                               -0.1f );
					
					SpriteBase keyBack = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
					attackButton.AddChild( keyBack );
					keyBack.SetColor( new Color( 0, 0, 0, 0.7f ) );
					
					keyBack.Height = 0.75f;
					keyBack.Width = 1.1f;
					
					keyBack.transform.localPosition = new Vector3( attackButton.Width / 2 - keyBack.Width / 2,
					                                               0.2f,
					                                               0.1f );
				}
				
				targetButtons.Add( attackButton );
				AddChild( attackButton );
				
				// Release events are added in the order click, attack, click end; hover adds the
				// radial highlight and a fight prediction.
				attackButton.AddEvent( MouseEventType.mouseRelease, typeof( RadialButtonClickEvent ), new object[] {
					attackButton
				} );
				attackButton.AddEvent( MouseEventType.mouseRelease, typeof( AttackEvent ), new object[] {
					GameManager.player,
					enemy
				} );
				attackButton.AddEvent( MouseEventType.mouseRelease, typeof( RadialButtonClickEndEvent ), new object[]{} );
				
				attackButton.AddEvent( MouseEventType.mouseOver, typeof( RadialButtonMouseOverEvent ), new object[] {
					attackButton
				} );
				attackButton.AddEvent( MouseEventType.mouseOver, typeof( EnemyPredictionEvent ), new object[] {
					GameManager.player,
					enemy
				} );
				
				attackButton.AddEvent( MouseEventType.mouseOut, typeof( RadialButtonMouseOutEvent ), new object[]{} );
			}
		}
		else
		{
			RadialMenuButton talkButton;
			{
				talkButton = RadialMenuButton.CreateNew();
				SpriteBase attackIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( 3083, 1.0f, 1.0f ); 
				TextMeshBase keyText = TextMeshBase.CreateNew( "fonts/Arial 24" );
				
				if ( keyboardSupport )
				{
					keyText.Text = "!#w#!" + TextManager.getTextManager().GetText( "UI_Attack_Key" );
					
					talkButton.AddChild( keyText );
					talkButton.OverlayIcon = attackIcon;
					
					keyText.transform.localPosition = new Vector3( ( 0.680f ) - ( keyText.Width / 2 ),
					                                               -0.0f,
					                                               -0.1f );
					
					SpriteBase keyBack = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
					talkButton.AddChild( keyBack );
					
					keyBack.SetColor( new Color( 0, 0, 0, 0.7f ) );
					keyBack.Height = 0.75f;
					keyBack.Width = 1.1f;
					
					keyBack.transform.localPosition = new Vector3( talkButton.Width / 2 - keyBack.Width / 2,
					                                               -0.55f,
					                                               0.1f );
				}
				else
				{
					keyText.Text = string.Empty;
					
					talkButton.AddChild( keyText );
					talkButton.OverlayIcon = attackIcon;
					
					keyText.transform.localPosition = new Vector3( ( portrait.transform.localPosition.x - talkButton.transform.localPosition.x + 1.3333333f ) - ( keyText.Width / 2 ),
					                                               portrait.transform.localPosition.y - talkButton.transform.localPosition.y - portrait.Height + keyText.Height + 0.2f,
					                                               -0.1f );
					
					SpriteBase keyBack = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
					talkButton.AddChild( keyBack );
					keyBack.SetColor( new Color( 0, 0, 0, 0.7f ) );
					
					keyBack.Height = 0.75f;
					keyBack.Width = 1.1f;
					
					keyBack.transform.localPosition = new Vector3( talkButton.Width / 2 - keyBack.Width / 2,
					                                               0.2f,
					                                               0.1f );
				}
				
				targetButtons.Add( talkButton );
				AddChild( talkButton );
				
				talkButton.AddEvent( MouseEventType.mouseRelease, typeof( RadialButtonClickEvent ), new object[] {
					talkButton
				} );
				// Release starts an interaction instead of an attack, and hover adds no fight
				// prediction.
				talkButton.AddEvent( MouseEventType.mouseRelease, typeof( PlayerInteractWithEnemyEvent ), new object[] {
					GameManager.player,
					enemy
				} );
				talkButton.AddEvent( MouseEventType.mouseRelease, typeof( RadialButtonClickEndEvent ), new object[]{} );
				
				talkButton.AddEvent( MouseEventType.mouseOver, typeof( RadialButtonMouseOverEvent ), new object[] {
					talkButton
				} );
				
				talkButton.AddEvent( MouseEventType.mouseOut, typeof( RadialButtonMouseOutEvent ), new object[]{} );
			}
		}
		
		// maxButtons counts the item buttons made so far and minButtons is the cap of 7; the
		// attack or talk button is not counted.
		int maxButtons = 0;
		int minButtons = 7;
		
		// A PacifistEffect enemy gets no item buttons, so targetButtonItems stays empty.
		if ( !enemy.Effects.CheckEffect( typeof( PacifistEffect ) ) )
		{
			for ( int i = 0 ; i < GameManager.player.Inventory.NumSlots ; i ++ )
			{
				foreach ( InventoryItem thisItem in GameManager.player.Inventory.GetSlot( i ).GetAllItems() )
				{
					// Without a valid path to the enemy, only items flagged Ranged are offered;
					// items lacking the Combat flag are never offered.
					if ( ( thisItem.UseType & InventoryItemUseInfo.Ranged ) != InventoryItemUseInfo.Ranged && !GameManager.interfaceManager.pathManager.IsValid )
						continue;
					
					if ( ( thisItem.UseType & InventoryItemUseInfo.Combat ) != InventoryItemUseInfo.Combat )
						continue;
					
					// use is false for an unusable item and true for one flagged both Targeted and
					// Enemy. Otherwise it is true only if the item is flagged Player, so a usable
					// Targeted item without Enemy needs Player.
					bool use = thisItem.Usable ? ( ( ( thisItem.UseType & InventoryItemUseInfo.Targeted ) != InventoryItemUseInfo.Targeted ||
					                              ( thisItem.UseType & InventoryItemUseInfo.Enemy ) != InventoryItemUseInfo.Enemy ) ?
					                              ( thisItem.UseType & InventoryItemUseInfo.Player ) == InventoryItemUseInfo.Player : true ) : false;
					
					// On the eighth usable item, the count moves past the cap and one more button
					// appears. From then on neither branch runs, so later items add nothing.
					if ( use && maxButtons == minButtons )
					{
						maxButtons ++;
						SpriteBase moreIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( 21509, 0.75555555f, 0.75555555f );
						moreButton = ButtonBase.CreateNew( 0.5f, 0.5f, moreIcon, moreIcon, moreIcon );
						AddChild( moreButton );
						
						moreButton.transform.localPosition = new Vector3( 6.1499996f, 0.55f, -0.6f );
						moreButton.ToolTip = TextManager.getTextManager().GetText( "Inventory_MoreItems" );
					}
					
					if ( use && maxButtons < minButtons )
					{
						maxButtons ++;
						
						RadialMenuButton thisButton = RadialMenuButton.CreateNew();
						SpriteBase itemIcon = thisItem.CreateSprite( 1, 1 );
						TextMeshBase keyText = TextMeshBase.CreateNew( "fonts/Arial 24" );
						string textString = string.Empty;
						
						string hotString = GameManager.player.Inventory.GetHotKeyString( thisItem.GetType() );
						
						// The label is the slot number plus one for a usable item in a single-item
						// slot, joined by a comma to the item type's hotkey. For example,
						// slotNumber 2 with hotkey Q gives 3,Q.
						if ( thisItem.Usable && GameManager.player.Inventory.GetSlot( i ).MaxItems == 1 )
						{
							textString = string.Empty + ( GameManager.player.Inventory.GetSlot( i ).slotNumber + 1 );
						}
						
						if ( textString != string.Empty &&
						    hotString != string.Empty )
						{
							textString += ",";
						}
						
						textString += hotString;
						
						// The label appears only in the keyboard layout; an empty textString
						// leaves the text as TextMeshBase.CreateNew made it.
						if ( textString != string.Empty )
						{
							if ( keyboardSupport )
							{
								keyText.Text = "!#w#!" + textString;
							}
							else
							{
								keyText.Text = string.Empty;
							}
						}
						thisButton.AddChild( keyText );
						
						if ( keyboardSupport )
						{
							keyText.transform.localPosition = new Vector3( ( 0.680f ) - ( keyText.Width / 2 ),
							                                               -0.0f,
							                                               -0.1f );
						}
						else
						{
							keyText.transform.localPosition = new Vector3( ( 0.680f ),
							                                               -0.0f,
							                                               -0.1f );
						}
						
						thisButton.OverlayIcon = itemIcon;
						
						SpriteBase keyBack = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
						thisButton.AddChild( keyBack );
						
						keyBack.SetColor( new Color( 0, 0, 0, 0.7f ) );
						keyBack.Height = 0.75f;
						keyBack.Width = 1.1f;
						
						if ( keyboardSupport )
						{
							keyBack.transform.localPosition = new Vector3( thisButton.Width / 2 - keyBack.Width / 2,
							                                               -0.55f,
							                                               0.1f );
						}
						else
						{
							keyBack.transform.localPosition = new Vector3( thisButton.Width / 2 - keyBack.Width / 2,
							                                               0.2f,
							                                               0.1f );
						}
						
						if ( thisItem.Charges > 0 )
						{
							thisButton.Charges = thisItem.Charges;
						}
						
						// Item and button are added together so the item's index stays one below
						// its button's.
						targetButtonItems.Add( thisItem );
						targetButtons.Add( thisButton );
						AddChild( thisButton );
						
						thisButton.AddEvent( MouseEventType.mouseRelease, typeof( RadialButtonClickEvent ), new object[] {
							thisButton,
							thisItem
						} );

						thisButton.AddEvent( MouseEventType.mouseOver, typeof( RadialButtonMouseOverEvent ), new object[] {
							thisButton,
							thisItem
						} );
						
						thisButton.AddEvent( MouseEventType.mouseOut, typeof( RadialButtonMouseOutEvent ), new object[]{} );
						
						// Items aimed at an enemy spoof a click on release and, on hover, fire a
						// try-use event and an item hover event; leaving removes the click
						// handler.
						if ( ( thisItem.UseType & InventoryItemUseInfo.Targeted ) == InventoryItemUseInfo.Targeted &&
						    ( thisItem.UseType & InventoryItemUseInfo.Enemy ) == InventoryItemUseInfo.Enemy )
						{
							thisButton.AddEvent( MouseEventType.mouseRelease, typeof( RadialSpoofClickEvent ), new object[]{} );
							
							thisButton.AddEvent( MouseEventType.mouseOver, typeof( RadialCancelSpoofClickEvent ), new object[]{} );
							thisButton.AddEvent( MouseEventType.mouseOver, typeof( InventoryTryUseItemEvent ), new object[] {
								GameManager.player.Inventory.GetSlot( i ),
								thisItem
							} );
							thisButton.AddEvent( MouseEventType.mouseOver, typeof( UISelectedEnemyItemMouseOverEvent ), new object[] {
								GameManager.player,
								enemy,
								thisItem
							} );
							
							thisButton.AddEvent( MouseEventType.mouseOut, typeof( RemoveClickHandlerEvent ), new object[]{} );
						}
						else if ( ( thisItem.UseType & InventoryItemUseInfo.Player ) == InventoryItemUseInfo.Player )
						{
							// Player-use items cancel any spoofed click on hover, try to use the
							// item on release and send the inventory exit event on leaving.
							thisButton.AddEvent( MouseEventType.mouseOver, typeof( RadialCancelSpoofClickEvent ), new object[]{} );
							thisButton.AddEvent( MouseEventType.mouseOver, typeof( UISelectedEnemyItemMouseOverEvent ), new object[] {
								GameManager.player,
								enemy,
								thisItem
							} );
							
							thisButton.AddEvent( MouseEventType.mouseOut, typeof( InventoryMouseExitItemEvent ), new object[] {
								GameManager.player.Inventory.GetSlot( i ),
								thisItem
							} );
							
							thisButton.AddEvent( MouseEventType.mouseRelease, typeof( InventoryTryUseItemEvent ), new object[] {
								GameManager.player.Inventory.GetSlot( i ),
								thisItem
							} );
						}
						
						// Every item button disables panel interaction while hovered, restores it
						// on leaving, then re-requests the fight prediction.
						thisButton.AddEvent( MouseEventType.mouseOver, typeof( UISelectedEnemyInteractSwitchEvent ), new object[] {
							false
						} );
						thisButton.AddEvent( MouseEventType.mouseOut, typeof( UISelectedEnemyInteractSwitchEvent ), new object[] {
							true
						} );
						thisButton.AddEvent( MouseEventType.mouseOut, typeof( EnemyPredictionEvent ), new object[] {
							GameManager.player,
							enemy
						} );
						
						thisButton.AddEvent( MouseEventType.mouseRelease, typeof( RadialButtonClickEndEvent ), new object[]{} );
					}
				}
			}
		}
		
		// Buttons are laid out four per row: column i % 4, row i / 4. For i 5, x is 1.0 + 1.3 =
		// 2.3, and y is 3.0 - 1.75 = 1.25 with keyboard support or 2.1 - 1.35 = 0.75 without.
		for ( int i = 0 ; i < targetButtons.Count ; i ++ )
		{
			if ( keyboardSupport )
			{
				targetButtons[i].transform.localPosition = new Vector3( 1.0f + 1.3f * ( i % 4 ),
				                                                       3.0f - 1.75f * ( i / 4 ),
				                                                       -0.6f );
			}
			else
			{
				targetButtons[i].transform.localPosition = new Vector3( 1.0f + 1.3f * ( i % 4 ),
				                                                       2.1f - 1.35f * ( i / 4 ),
				                                                       -0.6f );
			}
		}
	}
	
	public override void SetLevelSprite()
	{
		//SPECIAL LEVEL 11 IMAGE
		if ( enemy.Level < 11 && enemy.Level > 0 )
		{
			// Levels 1 to 10 OR Level - 1 into 32768, so Level 3 gives sprite 32770; other levels
			// get no level sprite here.
			levelSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( 32768 | ( enemy.Level - 1 ), 1, 0.7333333f );
			AddChild( levelSprite );
			
			// The portrait's height is added so the sprite moves up as the portrait grows.
			levelSprite.transform.localPosition = new Vector3( 3.6333334f,
			                                                  5.733333f + portrait.Height - 0.5f,
			                                                  -0.7f );
		}
	}
	
	public override void SetEffects()
	{
		enemy.Effects.ClearPortrait();
		
		// The keyboard layout draws effects on the portrait. The other creates a fixed-extents 5.5
		// by 0.8 strip whose top edge sits at y 4.333333 and draws them there.
		if ( keyboardSupport )
		{
			enemy.Effects.SetPortrait( portrait, false );
		}
		else
		{
			effectDisplay = DDGameObject.CreateNew( 5.5f, 0.8f );
			effectDisplay.FixedExtents = true;
			AddChild( effectDisplay );
			
			effectDisplay.transform.localPosition = new Vector3( 1.0f,
			                                                    4.333333f - effectDisplay.Height,
			                                                    -0.1f );
			
			enemy.Effects.SetPortrait( effectDisplay, false );
		}
	}

	public void ResetPredictionText()
	{
		( (EnemySelectInfoPanelHandler)panelHandler ).ResetPredictions();
		
		predictionText.Text = textManager.GetText( "UI_CombatPrediction_SAFE" );

		// Subtracting half the width centres the text on x 2.0333333; half the height is added to
		// y 7.3.
		predictionText.transform.localPosition = new Vector3( 2.0333333f - ( predictionText.Width / 2 ),
			                                                  7.3f + ( predictionText.Height / 2 ),
			                                                  -0.5f );
	}
	
	//Checks each simulated use of each combat item against the current enemy.
	public void RefreshButtonUsability()
	{
		// The list is null before the first RepopulateButtons, in which case nothing is checked.
		if ( targetButtonItems != null )
		{
			for ( int i = 0 ; i < targetButtonItems.Count ; i ++ )
			{
				if ( targetButtonItems[i].Usable )
				{
					// Simulated try-use events go to handlers' ProcessSimulatedGameEvent methods,
					// such as the one in EnemySelectInfoPanelHandler; unusable items are not
					// simulated.
					EventManager.AddSimulatedEvent( new InventoryTryUseItemEvent( GameManager.player.Inventory.GetSlot( targetButtonItems[i] ), targetButtonItems[i] ) );
				}

				if ( targetButtonItems[i].Charges > 0 )
				{
					// The button index is one above the item index because index 0 holds the
					// attack button.
					targetButtons[i+1].Charges = targetButtonItems[i].Charges;
				}
			}
		}
	}

	//Sets an item's button on whether it has a valid target or not.
	public void SetUsability( InventoryItem _item, bool _usable )
	{
		// Skips the attack button at index 0.
		int itemOffset = 1;

		int itemIndex = targetButtonItems.IndexOf( _item );

		// IndexOf returns -1 for an item without a button, which leaves all buttons unchanged; the
		// flag is written only when it differs.
		if ( itemIndex >= 0 && targetButtons[itemIndex + itemOffset].ButtonEnabled != _usable )
		{
			targetButtons[itemIndex + itemOffset].ButtonEnabled = _usable;
		}
	}
}
