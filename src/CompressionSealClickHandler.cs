/*
 * Temporarily takes the place of the normal click handler while a compression seal waits for a
 * target. CompressionSealItem.UseItem swaps it in and passes in the old handler; the constructor
 * loads a smoke-and-sparkle spell animation and a seal load sound. Trying to use a non-stackable
 * item queues a ShrinkItemEvent. Handling that event marks the item Stackable, removes the seal
 * and re-adds the item. Every exit path, successful or cancelled, goes through RemoveHandler,
 * which puts the old handler back.
 */
using UnityEngine;

public class CompressionSealClickHandler : ClickHandler
{
    /// <summary>
    /// The seal that started this mode; clicked items are compared against it, and it is removed on
    /// success.
    /// </summary>
    private InventoryItem compressionSeal;
    private InventoryItem mouseOverItem;
    private InventorySlot mouseOverSlot;

    public CompressionSealClickHandler(GameEventHandler _oldClickHandler, InventoryItem _compressionSeal)
    {
        this.oldClickHandler = _oldClickHandler;
        this.compressionSeal = _compressionSeal;
        this.mouseOverItem = null;
        this.mouseOverSlot = null;

        this.typeList.Add(typeof(InventoryTryUseItemEvent));
        this.typeList.Add(typeof(ShrinkItemEvent));
        this.typeList.Add(typeof(GridRightClickEvent));
        this.typeList.Add(typeof(InventoryDragItemEvent));

        // Both emitters, smoke first and sparkles second, are grouped under one AnimBase and
        // loaded with a single AnimSpellLoadEvent.
        AnimBase _draw = AnimBase.CreateNew(true);

        AnimParticles _s = AnimParticles.CreateNew("textures/particles/smokeparticle01", 0.2f, 0.35f, 0.2f, 0.65f, 0.1f, 0.3f, 50, 70, new Color[]
		{
			new Color(1f, 1f, 1f, 0f),
			new Color(0.73f, 0.47f, 0.12f, 0.8f),
			new Color(0.6f, 0.35f, 0.09f, 0.6f),
			new Color(0.5f, 0.3f, 0.4f, 0.4f),
			new Color(0f, 0f, 0f, 0f)
		}, false, new Vector3(0f, -1.3f, 0f), new Vector3(1f, 1.2f, 0f), new Vector3(0f, -1f, 0f), new Vector3(0.1f, 0.3f, 0f), true, ParticleShaderEnum.alpha_blended, true, 20f, false);
        _s.SimulateInWorldSpace = true;

        _draw.AddChildAnim(_s);

        _s = AnimParticles.CreateNew("textures/particles/sparkleparticle", 0.1f, 0.6f, -0.2f, 0.65f, 0.1f, 0.3f, 20, 25, new Color[]
		{
			new Color(0.23f, 0.843f, 0.16f, 1f),
			new Color(0.094f, 1f, 0f, 1f),
			new Color(0.113f, 0.619f, 0.058f, 1f),
			new Color(0.113f, 0.619f, 0.058f, 0.7f),
			new Color(0.113f, 0.619f, 0.058f, 0f)
		}, false, new Vector3(0f, -0.2f, 0f), new Vector3(1.5f, 1.7f, 0f), new Vector3(0f, -1f, 0f), new Vector3(0.1f, 0.3f, 0f), true, ParticleShaderEnum.alpha_blended, true, 20f, false);
        _s.SimulateInWorldSpace = true;
        _draw.AddChildAnim(_s);

        EventManager.AddEvent(new AnimSpellLoadEvent(_draw));
        EventManager.AddEvent(new AudioSealLoadEvent(0f));
    }

    public virtual void ProcessGameEvent(InventoryMouseOverItemEvent _event)
    {
    }

    public virtual void ProcessGameEvent(InventoryMouseExitItemEvent _event)
    {
    }

    public virtual void ProcessGameEvent(InventoryDragItemEvent _event)
    {
        this.RemoveHandler();
    }

    /// <summary>
    /// Hovering the grid only clears panels tagged RemoveOnEnum.MouseGridEvent.
    /// </summary>
    public override void ProcessGameEvent(MouseOverGridEvent _event)
	{
        InterfaceManager interfaceManager = GameManager.interfaceManager;

        interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);
	}

	/// <summary>
	/// Left-clicking the grid does nothing while the seal is armed.
	/// </summary>
	public override void ProcessGameEvent(GridClickEvent _event)
	{
	}

    public virtual void ProcessGameEvent(ShrinkItemEvent _event)
    {
        // Being non-stackable is what makes an item a target, so setting the flag also keeps the
        // same item from being shrunk twice.
        _event.shrunkItem.ItemType |= InventoryItemType.Stackable;

        // The seal is consumed only here, on success; every cancel path leaves it in the
        // inventory.
        EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, _event.compressionSeal));

        EventManager.AddEvent(new InventoryMouseExitItemEvent(this.mouseOverSlot, this.mouseOverItem));
        EventManager.AddEvent(new InventoryReAddItemEvent(GameManager.player, _event.shrunkItem));
        EventManager.AddEvent(new AudioSealCastEvent(0f));

        this.RemoveHandler();
    }

    public virtual void ProcessGameEvent(GridRightClickEvent _event)
    {
        this.RemoveHandler();
    }

    public virtual void ProcessGameEvent(InventoryTryUseItemEvent _event)
	{
	    // canUse is cleared first for every item, so no clicked item is used normally while this
	    // handler is active, including the stackable ones that are ignored below.
	    _event.canUse = false;

        // Clicking this seal or any other compression seal cancels the mode.
        if (_event.item == this.compressionSeal || _event.item.GetType() == typeof(CompressionSealItem))
        {
            this.RemoveHandler();
            return;
        }

        // Items that are already stackable are ignored, and the handler stays active for another
        // pick.
        if ((_event.item.ItemType & InventoryItemType.Stackable) == 0)
        {
            EventManager.AddEvent(new ShrinkItemEvent(this.compressionSeal, _event.item));
        }
	}

	/// <summary>
	/// Restores the previous click handler and clears the cursor animation; after a successful
	/// shrink the cancel sound is queued after the cast sound.
	/// </summary>
	protected void RemoveHandler()
	{
		EventManager.RemoveHandler(this);
		EventManager.AddHandler(this.oldClickHandler);
		EventManager.AddEvent(new AnimClearMouseEvent());
        EventManager.AddEvent(new AudioSealCancelEvent(0f));
	}
}
