/*
 * Builds and runs the popup action ring shown for one grid cell. CreateNew stores the cell and
 * handler. PopulatePanel then works out whether the cell holds an enemy, the player or a wall, and
 * creates the button group. RepopulateButtons, which RefreshPanel runs again, destroys and
 * rebuilds every button, lays the buttons out around a centre image and keeps the group on screen.
 * Button mouse events are queued on the EventManager, and Update watches that queue so a pending
 * radial click is not cut off by the close. SetUsability later toggles item buttons and depends on
 * the index pairing between targetButtons and targetItems.
 */
using System.Collections.Generic;
using UnityEngine;

public class RadialSelectionPanel : InfoPanelBase {
   /// <summary>
   /// The cell the menu acts on. PopulatePanel uses it to find the target, and RepopulateButtons
   /// uses it to centre the button group.
   /// </summary>
   public GridPos gridPos; //Position of the grid... 
   protected DDGameObject targetGroup; //Where all the buttons are in group form...
   protected SpriteBase targetBG;  //The box that holds the buttons...
   public List<InventoryItem> targetItems; //List of items in question. Corresponds to target buttons...
   /// <summary>
   /// When a reachable enemy is on the cell, this list holds one extra leading button (attack or
   /// interact) that has no entry in targetItems. SetUsability depends on that one-slot offset.
   /// </summary>
   public List<ButtonBase> targetButtons; //List of buttons. The first button will be the first item in the targetItems array.
   //Anything with more than the maximum size goes in the "other" bin.
   protected RadialSelectionHandler myHandler; //Our info carrier...
   /// <summary>
   /// Set only in PopulatePanel and never reset here. Together with wallSelected, it chooses the
   /// item filter and the centre image.
   /// </summary>
   protected bool playerSelected = false; //If the player has been selected and not a tile..
   protected bool wallSelected = false;
   /// <summary>
   /// Update sets this on a mouse release, and the close event goes out on the following Update.
   /// This leaves one frame for a button's click events to be queued first.
   /// </summary>
   protected bool closeMe = false; //Set when the panel should send its close event on the next update.
   /// <summary>
   /// Created only when more usable item types exist than the eight ring slots. It is not part of
   /// targetButtons, so it is placed on its own to the right of the group.
   /// </summary>
   protected ButtonBase moreButton; // More items shower
   /// <summary>
   /// Enemy on the cell, or null when there is none. An enemy here takes priority over the player
   /// and wall flags when filtering items.
   /// </summary>
   protected EnemyBase targetEnemy;
   
   /// <summary>
   /// Keeps the base setup but sets RemoveOn to Never. Closing this panel is then driven by the
   /// CloseRadialSelectionEvent that Update queues.
   /// </summary>
   protected override void SetupDDGameObject()
   {
       base.SetupDDGameObject();
       RemoveOn = RemoveOnEnum.Never;
   }

	/// <summary>
	/// The order matters. gridPos must be set before PopulatePanel, which reads it. RefreshPanel
	/// then rebuilds the buttons a second time, and RepopulateButtons destroys the first set before
	/// doing so. Visible must be true because Update does nothing while the panel is hidden.
	/// </summary>
	public static RadialSelectionPanel CreateNew(GridPos _gridPos, RadialSelectionHandler _handler)
	{
		GameObject g = new GameObject();
		RadialSelectionPanel myPanel = (RadialSelectionPanel)g.AddComponent(typeof(RadialSelectionPanel));
        myPanel.gridPos = _gridPos;
        myPanel.myHandler = _handler;
        myPanel.PopulatePanel(); //Determines what we're supposed to have on the panel...

        myPanel.RefreshPanel(); //Sets up all the graphics...

        myPanel.Visible = true; //Makes sure our panel can be seen...

        EventManager.AddEvent(new UIRegisterPopupPanelEvent(myPanel));

		return myPanel;
	}

   /// <summary>
   /// A close requested on an earlier frame is sent first, before the pending-click check. So a
   /// release on frame N sends CloseRadialSelectionEvent on frame N+1, unless that release was
   /// handled while a click event was still waiting.
   /// </summary>
   public override void Update()
   {
       base.Update();

       if (Visible)
       {
           
           if (closeMe) //If we've been asked to close, send the close event.
           {
               EventManager.AddEvent(new CloseRadialSelectionEvent());
               closeMe = false;
           }
           // The release that fired a button also matches the checks below. Returning while a
           // RadialButtonClickEvent is unprocessed keeps the close from being requested before
           // that click is handled.
           if (EventManager.GetUnProcessessedEventsByType(typeof(RadialButtonClickEvent)).Count > 0)
               return; //Our button still has a chance to active!


           // A left or a right button release both request the close. Neither sends it directly.
           if (Input.GetMouseButtonUp(0)) //This is the condition  where the mouse isn't dragging...
           {
               closeMe = true; //Close the panel
           }
           if (Input.GetMouseButtonUp(1)) //This is the condition  where the mouse isn't dragging...
           {
               closeMe = true; //Close the panel
           }
       }
   }

    /// <summary>
    /// The flags are independent: a cell can be both the player's cell and a wall. The lists and
    /// targetGroup must exist, and targetGroup must already be a child, before RepopulateButtons
    /// adds buttons to it. A MouseOverGridEvent for the cell is queued as soon as the panel opens.
    /// </summary>
    protected override void PopulatePanel()
    {
        base.PopulatePanel();
		
        targetEnemy = GameManager.gridManager.CurrentGrid.GetEnemy(gridPos.x, gridPos.y);
		
		EventManager.AddEvent(new MouseOverGridEvent(gridPos));

        GridPos playerGridPosition = new GridPos(GameManager.player.GridPosX, GameManager.player.GridPosY);
        if (playerGridPosition == gridPos)
        {
            playerSelected = true;
        }
		
		if (GameManager.gridManager.CurrentGrid.IsWall(gridPos.x, gridPos.y))
		{
			wallSelected = true;
		}
		
        
        targetButtons = new List<ButtonBase>(); //The list of buttons in question...
        targetItems = new List<InventoryItem>();
        targetGroup = DDGameObject.CreateNew(1f, 1f);
        AddChild(targetGroup);

        RepopulateButtons(); //Buttons need to be regenerated a lot, so just so we have buttons.

        //We've now got a list of buttons we want on our system...
        ClearBackground();
    }

    /// <summary>
    /// Returns the sign of num as a float. For example, 2.5 gives 1, 0 gives 0 and -3.2 gives -1.
    /// </summary>
    private float CheckSign(float num)
    {
        if (num > 0)
            return 1;
        else if (num == 0)
            return 0;
        else
            return -1;
    }


    /// <summary>
    /// Rebuilds the whole ring from the current enemy, reachability and inventory. The steps are:
    /// the enemy button, one button per usable item type, the centre image, the layout, and then
    /// placement clamped to the screen.
    /// </summary>
    public void RepopulateButtons()
    {
        // Lazy creation lets the clear below run even if the lists were never set up.
        if (targetButtons == null)
            targetButtons = new List<ButtonBase>();

        if (targetItems == null)
            targetItems = new List<InventoryItem>();



        // Old buttons are destroyed before the lists are cleared, so a rebuild does not leave
        // stale buttons in the group.
        foreach (ButtonBase b in targetButtons)
        {
            b.Destroy();
        }
        targetButtons.Clear();
        targetItems.Clear();

        int buttonAmount = 0;
        // Eight is the number of ring slots. The layout switches below have cases 0 to 7, and the
        // enemy button counts toward this limit.
        int attackSize = 8;
        // The enemy button appears only when the cell passes the reachability test with false.
        if (targetEnemy != null && GameManager.interfaceManager.pathManager.TestReachability(gridPos.x, gridPos.y, false))
        {
            // A non-pacifist enemy gets an AttackEvent button, and a pacifist one gets a
            // PlayerInteractWithEnemyEvent button. Both queue RadialButtonClickEvent first and
            // RadialButtonClickEndEvent last on drag release, and both show an enemy prediction on
            // hover.
            if(!targetEnemy.Effects.CheckEffect( typeof(PacifistEffect) ))
            {
                RadialMenuButton attackButton = RadialMenuButton.CreateNew();
                SpriteBase attackSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3080, 1f, 1f);
                attackButton.OverlayIcon = attackSprite;
                targetButtons.Add(attackButton);

                attackButton.AddEvent(MouseEventType.mouseDragRelease, typeof(RadialButtonClickEvent), attackButton);
                
                attackButton.AddEvent(MouseEventType.mouseDragRelease, typeof(AttackEvent), new object[]{GameManager.player, targetEnemy});
                attackButton.AddEvent(MouseEventType.mouseDragRelease, typeof(RadialButtonClickEndEvent));

                attackButton.AddEvent(MouseEventType.mouseOver, typeof(RadialButtonMouseOverEvent), attackButton);
                attackButton.AddEvent(MouseEventType.mouseOver, typeof(MouseOverGridEvent), gridPos, true);
                attackButton.AddEvent(MouseEventType.mouseOver, typeof(EnemyPredictionEvent), new object[] { GameManager.player, targetEnemy });

                attackButton.AddEvent(MouseEventType.mouseOut, typeof(RadialButtonMouseOutEvent));

            }
            else
            {
                RadialMenuButton spoofButton = RadialMenuButton.CreateNew();
                SpriteBase spoofSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3083, 1f, 1f);
                spoofButton.OverlayIcon = spoofSprite;
                targetButtons.Add(spoofButton);

                spoofButton.AddEvent(MouseEventType.mouseDragRelease, typeof(RadialButtonClickEvent), spoofButton);
                spoofButton.AddEvent(MouseEventType.mouseDragRelease, typeof(PlayerInteractWithEnemyEvent), new object[] { GameManager.player, targetEnemy });
                spoofButton.AddEvent(MouseEventType.mouseDragRelease, typeof(RadialButtonClickEndEvent));

                spoofButton.AddEvent(MouseEventType.mouseOver, typeof(RadialButtonMouseOverEvent), spoofButton);
                spoofButton.AddEvent(MouseEventType.mouseOver, typeof(MouseOverGridEvent), gridPos, true);
                spoofButton.AddEvent(MouseEventType.mouseOver, typeof(EnemyPredictionEvent), new object[] { GameManager.player, targetEnemy });

                spoofButton.AddEvent(MouseEventType.mouseOut, typeof(RadialButtonMouseOutEvent));
                
            }


            // Taking a count here makes the enemy button slot 0 in either layout, leaving seven
            // slots for items.
            buttonAmount++;
        }
        // Tracks item classes so that only one button per item type is offered, even when copies
        // sit in different slots.
        List<System.Type> itemTypesAlreadyAdded = new List<System.Type>();
        for (int i = 0; i < GameManager.player.Inventory.NumSlots; i++)
        {
            foreach (InventoryItem item in GameManager.player.Inventory.GetSlot(i).GetAllItems())
            {
                // An item is skipped when three things hold: it lacks the Ranged bit, the cell
                // fails the reachability test with false, and either it lacks the Wall bit or the
                // test with true also fails. A Ranged item is never skipped here.
                if(( (item.UseType & InventoryItemUseInfo.Ranged) != InventoryItemUseInfo.Ranged ) &&
                    !GameManager.interfaceManager.pathManager.TestReachability(gridPos.x, gridPos.y, false) && 
                    ( (item.UseType & InventoryItemUseInfo.Wall) != InventoryItemUseInfo.Wall ||
                                !GameManager.interfaceManager.pathManager.TestReachability(gridPos.x, gridPos.y, true) ))
                {
                    continue;
                }
                // The type is recorded before the usability check below. So only the first item of
                // each type found is considered, even if that first item turns out unusable.
                if (itemTypesAlreadyAdded.Contains(item.GetType()))
                {
                    continue;
                }
                else
                {
                    itemTypesAlreadyAdded.Add(item.GetType());
                }
                    
                bool usable = item.Usable; //Just do this comparison once...
                // The target rules checked in order are: a non-pacifist enemy needs both Targeted
                // and Enemy bits, the player's cell needs the Player bit, and a wall needs the
                // Wall bit. A pacifist enemy or an empty cell leaves plain item.Usable.
                if (targetEnemy != null) //If both are targets, and one of them is an enemy
                {
                    if (!targetEnemy.Effects.CheckEffect(typeof(PacifistEffect)))
                    {
                        usable = (usable &&
                                  (item.UseType & InventoryItemUseInfo.Targeted) ==
                                  InventoryItemUseInfo.Targeted &&
                                  (item.UseType & InventoryItemUseInfo.Enemy) == InventoryItemUseInfo.Enemy);
                    }
                }
                else if (playerSelected)
                {
                    usable = (usable && ((item.UseType & InventoryItemUseInfo.Player) > 0));
                }
                else if (wallSelected)
                {
                    usable = (usable && ((item.UseType & InventoryItemUseInfo.Wall) > 0));
                }
                
                // This fires when a usable item arrives with all eight slots full. buttonAmount
                // then becomes 9, so it fires once and no later item gets a button. For example,
                // the enemy button plus seven items gives 8, and the next usable item creates only
                // the more button.
                if (usable && buttonAmount == attackSize)
                {
                    buttonAmount++;
                    SpriteBase buttonSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(21509, 0.75555557f, 0.75555557f);
                    moreButton = ButtonBase.CreateNew( 0.5f, 0.5f, buttonSprite, buttonSprite, buttonSprite);
                    targetGroup.AddChild(moreButton);
                    moreButton.ToolTip = TextManager.getTextManager().GetText("Inventory_MoreItems");
                }
                // For each usable item, one button and one targetItems entry are added in step.
                // This keeps the index pairing that SetUsability uses.
                if (usable && buttonAmount < attackSize)
                {

                    RadialMenuButton itemButton = RadialMenuButton.CreateNew();
                    SpriteBase itemSprite = item.CreateSprite(1, 1);
                    itemButton.OverlayIcon = itemSprite;
                    targetButtons.Add(itemButton);
                    targetItems.Add(item);
                    // The charge count is shown only when it is positive.
                    if (item.Charges > 0)
                    {
                        itemButton.Charges = item.Charges;  //Displays the item number this time.
                    }
                    buttonAmount++;

                    // Every item button gets the same click, hover and out events. The branches
                    // below add events by use type, where enemy-targeted comes before Player, and
                    // Player comes before wall-targeted.
                    itemButton.AddEvent(MouseEventType.mouseDragRelease, typeof(RadialButtonClickEvent), itemButton, item);
                    itemButton.AddEvent(MouseEventType.mouseOver, typeof(RadialButtonMouseOverEvent), itemButton, item);
                    itemButton.AddEvent(MouseEventType.mouseOut, typeof(RadialButtonMouseOutEvent));

                    // Items that target enemies queue RadialSpoofClickEvent on release, and queue
                    // RadialCancelSpoofClickEvent and InventoryTryUseItemEvent on hover.
                    // RemoveClickHandlerEvent is queued when the mouse leaves.
                    if ((item.UseType & InventoryItemUseInfo.Targeted) == InventoryItemUseInfo.Targeted &&
                        (item.UseType & InventoryItemUseInfo.Enemy) == InventoryItemUseInfo.Enemy)
                    {

                        itemButton.AddEvent(MouseEventType.mouseDragRelease, typeof(RadialSpoofClickEvent));
                        itemButton.AddEvent(MouseEventType.mouseOver, typeof(RadialCancelSpoofClickEvent));

                        itemButton.AddEvent(MouseEventType.mouseOver, typeof(InventoryTryUseItemEvent),
                            GameManager.player.Inventory.GetSlot(i), item);
                        itemButton.AddEvent(MouseEventType.mouseOut, typeof(RemoveClickHandlerEvent));

                    }
                    else if ((item.UseType & InventoryItemUseInfo.Player) == InventoryItemUseInfo.Player)
                    {
                        itemButton.AddEvent(MouseEventType.mouseOver, typeof(InventoryMouseOverItemEvent),
                          GameManager.player.Inventory.GetSlot(i), item, false);
                        itemButton.AddEvent(MouseEventType.mouseOut, typeof(InventoryMouseExitItemEvent),
                            GameManager.player.Inventory.GetSlot(i), item);
                        itemButton.AddEvent(MouseEventType.mouseDragRelease, typeof(InventoryTryUseItemEvent), 
                            GameManager.player.Inventory.GetSlot(i), item);
                    }
                    else if ((item.UseType & InventoryItemUseInfo.Targeted) == InventoryItemUseInfo.Targeted &&
                        (item.UseType & InventoryItemUseInfo.Wall) == InventoryItemUseInfo.Wall)
                    {

                        itemButton.AddEvent(MouseEventType.mouseDragRelease, typeof(RadialSpoofClickEvent));
                        itemButton.AddEvent(MouseEventType.mouseOver, typeof(RadialCancelSpoofClickEvent));

                        itemButton.AddEvent(MouseEventType.mouseOver, typeof(InventoryTryUseItemEvent),
                            GameManager.player.Inventory.GetSlot(i), item);
                        itemButton.AddEvent(MouseEventType.mouseOut, typeof(RemoveClickHandlerEvent));

                    }

                    // Added after the type-specific events, so the end event follows them on drag
                    // release.
                    itemButton.AddEvent(MouseEventType.mouseDragRelease, typeof(RadialButtonClickEndEvent));
                    //This looks like it's not whoing anything when you hear it, but doing this enables the event to carry through...
                    if (item.Usable)
                    {
                        // The slot is looked up from the item here, rather than taken from the
                        // loop index i used for the button events.
                        EventManager.AddSimulatedEvent(new InventoryTryUseItemEvent(GameManager.player.Inventory.GetSlot(item),
                                item));
                    }
                }
            }
        }

        itemTypesAlreadyAdded.Clear();
        itemTypesAlreadyAdded = null;

        //Action button placement...
        SpriteBase actionBackgroundSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(45064, 1.4f, 1.4f);
        // The centre image is chosen here: the enemy sprite, the player's class sprite or the
        // wall's sprites. Each is centred on the background at z -0.1.
        if (targetEnemy != null)
        {
            SpriteBase enemySprite = targetEnemy.GetSprite(1f, 1f);
            actionBackgroundSprite.AddChild(enemySprite);
            // Centring is (background size minus sprite size) / 2. For example, a background 1.4
            // wide holding a sprite 1 wide puts the sprite at x 0.2.
            enemySprite.transform.localPosition = new Vector3(actionBackgroundSprite.Width / 2 - enemySprite.Width / 2,
                actionBackgroundSprite.Height / 2 - enemySprite.Height / 2, -0.1f);

        }
        if(playerSelected)
        {
            SpriteBase playerSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(GameManager.player.Class.SpriteNumber, 1f, 1f);
            actionBackgroundSprite.AddChild(playerSprite);
            playerSprite.transform.localPosition = new Vector3(actionBackgroundSprite.Width / 2 - playerSprite.Width / 2,
                 actionBackgroundSprite.Height / 2 - playerSprite.Height/ 2, -0.1f);

        }
        // Copies of the wall-level sprites are stacked slightly nearer the camera in turn. With
        // four chunks, z goes -0.1, -0.125, -0.15, -0.175. With an empty list, zincrement becomes
        // infinite, but the loop body never runs.
        if (wallSelected)
        {
            List<SpriteBase> spriteChunks = GameManager.gridManager.CurrentGrid.terrain[gridPos.x, gridPos.y].GetSpritesCopy(SpriteLevel.Wall);
            float zSetting = -0.1f;
            float zincrement = -0.1f / spriteChunks.Count;
            foreach ( SpriteBase s in spriteChunks ) {
                actionBackgroundSprite.AddChild(s  );
                s.transform.localPosition = new Vector3(actionBackgroundSprite.Width / 2 - 0.5f, actionBackgroundSprite.Height / 2 - 0.5f, zSetting);
                zSetting += zincrement;
            }

        }
        // baseX and baseY start at 1 and 2 and only move down to the lowest button corner, while
        // maxWidth and maxHeight track the extent measured from there. maxSize is three button
        // heights, taken from the last button, and stays 0 when there are no buttons.
        float maxSize = 0f;
        float maxWidth = 0f;
        float maxHeight = 0f;
        float baseX = 1.0f;
        float baseY = 2.0f;
        int count = 0;
        foreach (ButtonBase b in targetButtons)
        {
            maxSize = b.Height * 3;

            targetGroup.AddChild(b);
            // Both modes place buttons in a 3 by 3 grid of button-sized cells and leave the middle
            // cell (Width, Height) for the centre image. The modes differ only in the order the
            // cells are filled. Any other DragSelectMode leaves buttons at their default local
            // position.
            if (InfoCarrier.GetInfoCarrier().DragSelectMode == DragModeEnum.Cross)
            {
                switch (count)
                {
                    case 0:
                        //North
                        b.transform.localPosition = new Vector3( 0,   b.Height, -0.1f);
                        break;
                    case 1:
                        //East
                        b.transform.localPosition = new Vector3(b.Width * 2, b.Height, -0.1f);
                        break;
                    case 2:
                        //South
                        b.transform.localPosition = new Vector3(b.Width, b.Height * 2, -0.1f);
                        break;
                    case 3:
                        //West
                        b.transform.localPosition = new Vector3(b.Width, 0, -0.1f);
                        break;
                    case 4:
                        //Northwest
                        b.transform.localPosition = new Vector3(0, b.Height * 2, -0.1f);
                        break;
                    case 5:
                        //Northeast
                        b.transform.localPosition = new Vector3(b.Width * 2,  b.Height * 2, -0.1f);
                        break;
                    case 6:
                        //Southeast
                        b.transform.localPosition = new Vector3(b.Width * 2, 0, -0.1f);
                        break;
                    case 7:
                        //Southwest
                        b.transform.localPosition = new Vector3(0, 0, -0.1f);
                        break;
                }
            }
            else if( InfoCarrier.GetInfoCarrier().DragSelectMode == DragModeEnum.Clockwise)
            {
                switch (count)
                {
                    case 0:
                        //North
                        b.transform.localPosition = new Vector3(0, b.Height, -0.1f);
                        break;
                    case 1:
                        //NorthEast
                        b.transform.localPosition = new Vector3(0,  b.Height * 2, -0.1f);
                        break;
                    case 2:
                        //East
                        b.transform.localPosition = new Vector3(b.Width, b.Height * 2, -0.1f);
                        break;
                    case 3:
                        //SouthEast
                        b.transform.localPosition = new Vector3(b.Width * 2,  b.Height * 2, -0.1f);
                        break;
                    case 4:
                        //South
                        b.transform.localPosition = new Vector3(b.Width *2, b.Height, -0.1f);
                        break;
                    case 5:
                        //SouthWest
                        b.transform.localPosition = new Vector3(b.Width *2, 0, -0.1f);
                        break;
                    case 6:
                        //West
                        b.transform.localPosition = new Vector3(  b.Width, 0, -0.1f);
                        break;
                    case 7:
                        //NorthWest
                        b.transform.localPosition = new Vector3(  0, 0, -0.1f);
                        break;
                }
            }
            count++;
            // For example, three buttons of width w at x 0, w and 2w give baseX 0 and maxWidth 3w.
            if (baseX > b.transform.localPosition.x)
                baseX = b.transform.localPosition.x;
            if (baseY > b.transform.localPosition.y)
                baseY = b.transform.localPosition.y;
            if (maxWidth < b.transform.localPosition.x + b.Width - baseX)
                maxWidth = b.transform.localPosition.x + b.Width - baseX;
            if (maxHeight < b.transform.localPosition.y + b.Height - baseY)
                maxHeight = b.transform.localPosition.y + b.Height - baseY;
        }

        // The group is a square of maxSize, and the centre image and the more button are placed
        // against it.
        targetGroup.Width = maxSize;
        targetGroup.Height = maxSize;

        if (actionBackgroundSprite != null)
        {
            targetGroup.AddChild(actionBackgroundSprite);
            // Centres the action image in the group. For example, maxSize 3 and a width of 1.4 put
            // it at 0.8.
            actionBackgroundSprite.transform.localPosition = new Vector3(maxSize / 2- actionBackgroundSprite.Width/2, maxSize / 2 - actionBackgroundSprite.Height/2, -0.1f);
        }

        if (moreButton != null)
        {
            // Puts the more button 0.1 past the group's right edge, at the bottom.
            moreButton.transform.localPosition = new Vector3(targetGroup.Width + 0.1f, 0, -0.1f);
        }

        // Centres the group on the cell: cell index plus grid origin, minus half the group, plus
        // half a cell. For example, cell 3 with the grid at 0 and maxSize 3 gives 2.
        float xOffset = gridPos.x + GameManager.gridManager.CurrentGrid.transform.position.x - maxSize/2 + 0.5f;
        float yOffset = gridPos.y + GameManager.gridManager.CurrentGrid.transform.position.y - maxSize/2 + 0.5f;

        // Clamps so the lowest button is not left of or below 0, and the top is not above 20. For
        // example, yOffset 18.5 with baseY 0 and maxHeight 3 reaches 21.5 and is pulled to 17.
        if (xOffset + baseX < 0)
        {
            xOffset = -1 * baseX;
        }
        
        if (yOffset + baseY < 0)
            yOffset = -1 * baseY;
        if ((yOffset + baseY + maxHeight) > 20f)
            yOffset = 20f - maxHeight - baseY;
        targetGroup.transform.position = new Vector3(xOffset, yOffset, -3);

        // Every rebuild installs a fresh 20 by 20 "textures/Fog" sprite as the interface manager's
        // custom fade at 0,0.
        GameManager.interfaceManager.SetCustomFade(SpriteLoader.GetSpriteLoader().CreateSprite("textures/Fog", 20, 20, 20f, 20f), 0, 0);
    }

    /// <summary>
    /// Rebuilds the buttons after the base refresh, so the ring follows the current inventory and
    /// target.
    /// </summary>
    public override void RefreshPanel()
    {
        base.RefreshPanel();
        RepopulateButtons();

    }

    /// <summary>
    /// A leading enemy button shifts item indices by one. For example, with an enemy button and
    /// items [A, B], B's button is at index 2. Items not in targetItems are ignored, and the flag
    /// is written only when it changes.
    /// </summary>
    public void SetUsability(InventoryItem _item, bool _usable)
    {
        int lengthBonus = 0;
        if (targetButtons.Count > targetItems.Count)
        {
            lengthBonus = 1;
        }

        int ind = targetItems.IndexOf(_item);
        if (ind >= 0)
        {
            if (targetButtons[ind + lengthBonus].ButtonEnabled != _usable)
            {
                targetButtons[ind + lengthBonus].ButtonEnabled = _usable;
            }
        }
    }


}
