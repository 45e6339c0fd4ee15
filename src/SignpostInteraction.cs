/*
 * A grid pickup that holds a signpost message. Its pickupEventType is UIAddSignpostPanel, and
 * CreateInfoPanel builds a SignpostPanel bound to this sign.
 */
using UnityEngine;

public class SignpostInteraction : PickupBase
{
	public SignpostInteraction(GridLevel _parentLevel, string _message) : base(_parentLevel)
	{
		this.spriteName = "textures/Signpost";
		this.spriteNumber = 3082;
		this.pickupEventType = typeof(UIAddSignpostPanel);
		this.message = _message;
		this.depthPriority = 30;
		// Setup runs last, so it sees spriteName, spriteNumber and the other fields set above.
		this.Setup();
	}

	public override string ToString()
	{
		return "Message : " + this.message;
	}

	protected override void SetupGraphic()
	{
		// Uses the tileset's custom signpost tile when it has one; otherwise it falls back to the
		// base graphic setup.
		this.graphic = this.parentLevel.Tileset.GetCustomTile(CustomTileGraphic.SignPost);
		if (this.graphic == null)
		{
			base.SetupGraphic();
		}
	}

	public InfoPanelBase CreateInfoPanel()
	{
		SignpostPanel signpostPanel = SignpostPanel.CreateNew(this);
		return signpostPanel;
	}

	/// <summary>
	/// Empty override, so the base Conceal never runs for signposts.
	/// </summary>
	public override void Conceal(GridLevel _parentLevel)
	{
	}

	public string message;

	public bool firstTime = true;
}
