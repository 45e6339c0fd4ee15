/*
 * Builds an item's info panel as a new GameObject and lays out its child texts, icons and sprites
 * according to the display type. CreateNew stores the item, display type and size bounds, then
 * PopulatePanel does the layout, and RefreshPanel normalises text positions and applies the
 * default colour. Layout moves one cursor vector to larger y, section by section: the gold and
 * conversion row, the effect rows, the long description, the shop row, the portrait, and then the
 * name, badges, cost and short description beside the portrait. AddHotkeyInfo later rewrites the
 * long description, so it needs a panel built in a full display type.
 */
using System;
using UnityEngine;

public class ItemInfoPanel : InfoPanelBase
{
	protected TextMeshBase name;

	protected TextMeshBase descShort;

	protected TextMeshBase descLong;

	protected TextMeshBase manaCost;

	protected TextMeshBase goldValue;

	protected TextMeshBase convertValue;

	protected TextMeshBase numCharges;

	protected TextMeshBase shopCost;

	protected TextMeshBase shopYourGold;

	protected TextMeshBase shopRemainingGold;

	protected TextMeshBase nameRTT;

	protected SpriteBase portrait;

	protected SpriteBase numChargesBG;

	protected SpriteBase shopInfoSprite;

	/// <summary>
	/// Holds the badge sprite created last. When a stackable item also gets a tier badge, both stay
	/// as children, but only the later one is kept here.
	/// </summary>
	protected SpriteBase smallness;

	protected ButtonBase manaCostButton;

	protected ButtonBase goldValueButton;

	protected ButtonBase convertValueButton;

	protected ButtonBase typeButton;

	/// <summary>
	/// Panel width. Right-aligned elements use maxWidth - spacer - their own width as their x.
	/// </summary>
	protected float maxWidth;

	/// <summary>
	/// minHeight and maxHeight bound where the long description may sit. It starts at the top that
	/// maxHeight allows and is never placed lower than a floor derived from minHeight.
	/// </summary>
	protected float minHeight;

	protected float maxHeight;

	/// <summary>
	/// Gap used between neighbouring elements and at the panel edges.
	/// </summary>
	protected float spacer = 0.1f;

	/// <summary>
	/// Applied by RefreshPanel to the name, short description, long description, gold value and
	/// conversion value texts.
	/// </summary>
	protected Color defaultColor = Color.white;

	protected ItemInfoDisplayType displayType;

	protected InventoryItem item;

	/// <summary>
	/// Null until PopulatePanel has created the portrait.
	/// </summary>
	public SpriteBase ItemGraphic
	{
		get
		{
			return portrait;
		}
	}

	public Color DefaultColor
	{
		set
		{
			defaultColor = value;
			// Re-runs RefreshPanel so that text already built takes the new colour at once.
			RefreshPanel();
		}
	}

	public static ItemInfoPanel CreateNew(InventoryItem _item, ItemInfoDisplayType _displayType, float _width, float _minHeight, float _maxHeight)
	{
		GameObject gameObject = new GameObject();
		ItemInfoPanel itemInfoPanel = (ItemInfoPanel)(object)gameObject.AddComponent(typeof(ItemInfoPanel));
		// The item, type and size fields must be set before PopulatePanel, because the layout
		// reads all of them. RefreshPanel must come after it, since it only touches elements the
		// layout created.
		itemInfoPanel.item = _item;
		itemInfoPanel.displayType = _displayType;
		itemInfoPanel.maxWidth = _width;
		itemInfoPanel.minHeight = _minHeight;
		itemInfoPanel.maxHeight = _maxHeight;
		itemInfoPanel.PopulatePanel();
		itemInfoPanel.RefreshPanel();
		return itemInfoPanel;
	}

	protected override void PopulatePanel()
	{
		ClearBackground();

		// Layout cursor. x is the left inset and y climbs as each section is placed; z -0.1 is the
		// depth used by most elements.
		Vector3 vector = new Vector3(spacer, 0f, -0.1f);
		if (displayType == ItemInfoDisplayType.full || displayType == ItemInfoDisplayType.shop_full)
		{
			// Full modes start with a row that shows the gold value on the left and the conversion
			// value on the right.
			SpriteBase goldIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3072, 0.5f, 0.5f);
			goldValueButton = ButtonBase.CreateNew(0.5f, 0.5f, goldIcon, null, null);
			AddChild(goldValueButton);
			goldValueButton.transform.localPosition = vector;
			goldValue = TextMeshBase.CreateNew("fonts/Arial 24");
			goldValue.Text = item.Value + string.Empty;
			AddChild(goldValue);
			// The text is offset upward by its own height from the icon row's y.
			goldValue.transform.localPosition = new Vector3(goldValueButton.transform.localPosition.x + goldValueButton.Width + spacer, vector.y + goldValue.Height, -0.1f);
			int convertIconNumber = 1039;
			// A negative conversion value switches to the other icon and leaves out the number.
			if (item.ConversionValue < 0)
			{
				convertIconNumber = 1038;
			}
			SpriteBase convertIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(convertIconNumber, 0.5f, 0.5f);
			convertValueButton = ButtonBase.CreateNew(0.5f, 0.5f, convertIcon, null, null);
			AddChild(convertValueButton);
			convertValueButton.transform.localPosition = new Vector3(maxWidth - spacer - convertValueButton.Width, vector.y, -0.1f);
			if (item.ConversionValue >= 0)
			{
				convertValue = TextMeshBase.CreateNew("fonts/Arial 24");
				convertValue.Text = item.ConversionValue + string.Empty;
				AddChild(convertValue);
				convertValue.transform.localPosition = new Vector3(convertValueButton.transform.localPosition.x - convertValue.Width - spacer, vector.y + convertValue.Height, -0.1f);
			}
			// The effect rows start just above the gold text.
			vector = new Vector3(spacer, goldValue.transform.localPosition.y + spacer, -0.1f);
			if (item.AddedEffects.Count > 0)
			{
				TextMeshBase plusSign = TextMeshBase.CreateNew("fonts/Arial 24");
				plusSign.Text = "+";
				AddChild(plusSign);
				plusSign.transform.localPosition = new Vector3(vector.x, vector.y + plusSign.Height + spacer, -0.1f);
				DDGameObject addedEffectsHolder = DDGameObject.CreateNew(maxWidth / 2f, 0f);
				item.AddedEffects.ClearPortrait();
				item.AddedEffects.SetPortrait(addedEffectsHolder, false);
				AddChild(addedEffectsHolder);
				addedEffectsHolder.transform.localPosition = new Vector3(plusSign.transform.localPosition.x + plusSign.Width + spacer, vector.y, -0.1f);
				// When added effects are shown, the removed-effects row moves to the right half of
				// the panel; otherwise it starts at the left inset.
				vector = new Vector3(maxWidth / 2f + spacer, vector.y, vector.z);
			}
			if (item.RemovedEffects.Count > 0)
			{
				TextMeshBase minusSign = TextMeshBase.CreateNew("fonts/Arial 24");
				minusSign.Text = "-";
				AddChild(minusSign);
				minusSign.transform.localPosition = new Vector3(vector.x, vector.y + minusSign.Height + spacer, -0.1f);
				DDGameObject removedEffectsHolder = DDGameObject.CreateNew(maxWidth, 0f);
				item.RemovedEffects.ClearPortrait();
				item.RemovedEffects.SetPortrait(removedEffectsHolder, false);
				AddChild(removedEffectsHolder);
				removedEffectsHolder.transform.localPosition = new Vector3(minusSign.transform.localPosition.x + minusSign.Width + spacer, vector.y, -0.1f);
			}
			// The long description first goes to the highest spot maxHeight allows. In shop_full
			// it sits one shop row (0.6 plus spacer) lower.
			vector = new Vector3(spacer, maxHeight - 1.2f - spacer, -0.1f);
			if (displayType == ItemInfoDisplayType.shop_full)
			{
				vector += new Vector3(0f, -0.6f - spacer, 0f);
			}
			descLong = TextMeshBase.CreateNew("fonts/Arial 24");
			descLong.Width = maxWidth - spacer - spacer;
			descLong.Text = "!#0.24,0.12,0#!" + item.Description;
			AddChild(descLong);
			descLong.transform.localPosition = vector;
			// Space kept below the description: 1.6 when an effect row is shown, 0.6 when the item
			// has neither added nor removed effects.
			float effectRowSpace = 1.6f;
			if (item.RemovedEffects.Count == 0 && item.AddedEffects.Count == 0)
			{
				effectRowSpace = 0.6f;
			}
			// Drops the last word and re-adds the ellipsis until the text fits above the reserved
			// space. For example, "a b c" becomes "a b..." and then "a...", because each pass cuts
			// at the last space and so removes the previous ellipsis along with its word.
			while (descLong.Height > vector.y - effectRowSpace)
			{
				int lastSpace = descLong.Text.LastIndexOf(" ");
				descLong.Text = descLong.Text.Substring(0, lastSpace) + "...";
			}
			// After trimming, the description moves down to sit just above the reserved space, but
			// never below a floor taken from minHeight. Example: minHeight 5, spacer 0.1 and
			// effects shown give a floor of 5 - 1.2 - 0.1 - 1.6 = 2.1. A 1.5-high text then lands
			// at max(2.1, 1.5) + 1.6 = 3.7, and the cursor moves to 4.0.
			float descFloor = minHeight - 1.2f - spacer - effectRowSpace;
			if (displayType == ItemInfoDisplayType.shop_full)
			{
				descFloor -= 0.6f + spacer;
			}
			vector = new Vector3(spacer, Mathf.Max(descFloor, descLong.Height) + effectRowSpace, -0.1f);
			descLong.transform.localPosition = vector;
			vector = new Vector3(spacer, descLong.transform.localPosition.y + spacer + 0.2f, -0.1f);
		}
		// Shop row at fixed x positions: the item's cost, the player's current gold, and the gold
		// left after buying.
		if (displayType == ItemInfoDisplayType.shop_full || displayType == ItemInfoDisplayType.shop_top)
		{
			shopCost = TextMeshBase.CreateNew("fonts/Arial24");
			shopCost.Text = "!#0.24,0.12,0#!" + item.Value;
			AddChild(shopCost);
			shopCost.transform.localPosition = new Vector3(1.2f, vector.y + 0.51f, -0.2f);
			int goldAfterPurchase = GameManager.player.Gold - item.Value;
			// Zero remaining gold keeps this tag; a negative or a positive balance each picks its
			// own tag.
			string goldColorTag = "!#w#!";
			if (goldAfterPurchase < 0)
			{
				goldColorTag = "!#1,0.5,0.5#!";
			}
			if (goldAfterPurchase > 0)
			{
				goldColorTag = "!#0.5,1,0.5#!";
			}
			shopYourGold = TextMeshBase.CreateNew("fonts/Arial24");
			shopYourGold.Text = GameManager.player.Gold.ToString();
			AddChild(shopYourGold);
			shopYourGold.transform.localPosition = new Vector3(2.8f, vector.y + 0.48f, -0.2f);
			shopRemainingGold = TextMeshBase.CreateNew("fonts/Arial24");
			shopRemainingGold.Text = goldColorTag + goldAfterPurchase;
			AddChild(shopRemainingGold);
			shopRemainingGold.transform.localPosition = new Vector3(4.75f, vector.y + 0.48f, -0.2f);
			// The cursor clears the 0.6-high shop row plus a gap.
			vector = new Vector3(spacer, vector.y + spacer + 0.6f, -0.1f);
		}
		// The portrait is 1 by 1 and sits at the final cursor position, above every section placed
		// before it. The panel height is derived from it at the end.
		portrait = item.CreateSprite(1f, 1f);
		AddChild(portrait);
		portrait.transform.localPosition = vector;
		if (item.Charges > 0)
		{
			numCharges = TextMeshBase.CreateNew("fonts/Arial 24");
			numCharges.Text = string.Empty + item.Charges;
			AddChild(numCharges);
			// The charge count overlays the portrait's corner on a translucent dark background
			// sized to the text, at a depth between the text and the other elements.
			numCharges.transform.localPosition = new Vector3(vector.x, vector.y + numCharges.Height, -0.2f);
			numChargesBG = SpriteLoader.GetSpriteLoader().CreateSprite("textures/fog", 20, 20, numCharges.Width, numCharges.Height);
			AddChild(numChargesBG);
			numChargesBG.SetColor(new Color(0f, 0f, 0f, 0.7f));
			numChargesBG.transform.localPosition = new Vector3(vector.x, vector.y, -0.15f);
		}
		// Value 0 of ItemInfoDisplayType skips name, badges, cost and short description;
		// RefreshPanel checks nameRTT and descShort for null.
		if (displayType != 0)
		{
			nameRTT = TextMeshBase.CreateNew("fonts/PortCred_20");
			// Locker items get their own name tag even in inventory mode; other inventory names
			// get the inventory tag.
			if (item.FromLocker)
			{
				nameRTT.Text = "!#0.047,0.439,0.047#!" + item.Name;
			}
			else if (displayType == ItemInfoDisplayType.inventory)
			{
				nameRTT.Text = "!#0.24,0.12,0#!" + item.Name;
			}
			else
			{
				nameRTT.Text = item.Name;
			}
			AddChild(nameRTT);
			// The name sits to the right of the 1-wide portrait, near its top.
			nameRTT.transform.localPosition = new Vector3((float)portrait.Width + spacer + 0.01f, vector.y + 0.95f + 0.13333334f, -0.15f);
			// Bit test on the item type flags.
			if ((item.ItemType & InventoryItemType.Stackable) == InventoryItemType.Stackable)
			{
				smallness = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/smallness", new Vector4(0f, 0f, 16f, 16f), 0.53333336f, 0.53333336f);
				AddChild(smallness);
				smallness.transform.localPosition = new Vector3(maxWidth - smallness.Width - spacer, portrait.transform.localPosition.y + (float)portrait.Height - smallness.Height + 0.033333335f, -0.1f);
				smallness.Visible = true;
				smallness.name = "SMALL";
				smallness.SetColor(new Color(1f, 1f, 1f, 0.6f));
			}
			// Only one tier badge is added: the vicious pool is checked first, then tier 3, then
			// quest items, each by exact type. Tier badges sit about one badge height below the
			// stackable badge slot.
			if (InfoCarrier.GetInfoCarrier().ViciousItemPool.Contains(item.GetType()))
			{
				smallness = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/vicious", new Vector4(0f, 0f, 16f, 16f), 0.53333336f, 0.53333336f);
				AddChild(smallness);
				smallness.transform.localPosition = new Vector3(maxWidth - smallness.Width - spacer, portrait.transform.localPosition.y + (float)portrait.Height - smallness.Height * 2f + 0.1f, -0.1f);
				smallness.Visible = true;
				smallness.name = "VICIOUS";
				smallness.SetColor(new Color(1f, 1f, 1f, 0.6f));
			}
			else if (InfoCarrier.GetInfoCarrier().itemTier3.Contains(item.GetType()))
			{
				smallness = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/elite", new Vector4(0f, 0f, 16f, 16f), 0.53333336f, 0.53333336f);
				AddChild(smallness);
				smallness.transform.localPosition = new Vector3(maxWidth - smallness.Width - spacer, portrait.transform.localPosition.y + (float)portrait.Height - smallness.Height * 2f + 0.1f, -0.1f);
				smallness.Visible = true;
				smallness.name = "ELITE";
				smallness.SetColor(new Color(1f, 1f, 1f, 0.6f));
			}
			else if (InfoCarrier.GetInfoCarrier().QuestItemPool.Contains(item.GetType()))
			{
				smallness = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/quest", new Vector4(0f, 0f, 16f, 16f), 0.53333336f, 0.53333336f);
				AddChild(smallness);
				smallness.transform.localPosition = new Vector3(maxWidth - smallness.Width - spacer, portrait.transform.localPosition.y + (float)portrait.Height - smallness.Height * 2f + 0.1f, -0.1f);
				smallness.Visible = true;
				smallness.name = "QUEST";
				smallness.SetColor(new Color(1f, 1f, 1f, 0.6f));
			}
			// The cursor moves to the right of the portrait for the cost and the short
			// description.
			vector = new Vector3((float)portrait.Width + spacer, portrait.transform.localPosition.y, -0.1f);
			GlyphItem glyphItem = item as GlyphItem;
			if (glyphItem != null)
			{
				BloodPowerGlyph bloodPowerGlyph = glyphItem as BloodPowerGlyph;
				SpriteBase spriteBase;
				if (bloodPowerGlyph != null)
				{
					spriteBase = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3081, 0.5f, 0.5f);
				}
				else
				{
					spriteBase = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3079, 0.5f, 0.5f);
				}
				AddChild(spriteBase);
				manaCost = TextMeshBase.CreateNew("fonts/Harmony");
				// Without an owner the raw mana cost is shown; with one, the owner's CalcManaCost
				// adjusts it.
				if (item.Owner == null)
				{
					manaCost.Text = glyphItem.ManaCost + string.Empty;
				}
				else
				{
					manaCost.Text = glyphItem.Owner.CalcManaCost(glyphItem.ManaCost) + string.Empty;
				}
				// Blood power glyphs replace that text with a health cost, shown as 3 when there
				// is no owner.
				if (bloodPowerGlyph != null)
				{
					if (item.Owner == null)
					{
						manaCost.Text = "3";
					}
					else
					{
						manaCost.Text = bloodPowerGlyph.CalcHealthCost(item.Owner) + string.Empty;
					}
				}
				if (displayType == ItemInfoDisplayType.inventory)
				{
					manaCost.Text = "!#0.24,0.12,0#!" + manaCost.Text;
				}
				AddChild(manaCost);
				// The cost text comes first with its icon after it. The cursor then skips past the
				// icon by two gaps so the short description follows.
				manaCost.transform.localPosition = new Vector3(vector.x, vector.y + spriteBase.Height / 2f + manaCost.Height / 2f, -0.1f);
				spriteBase.transform.localPosition = new Vector3(vector.x + manaCost.Width + spacer / 2f, vector.y, -0.1f);
				vector = new Vector3(spriteBase.transform.localPosition.x + spriteBase.Width + spacer + spacer, vector.y, -0.1f);
			}
			descShort = TextMeshBase.CreateNew("fonts/Harmony");
			descShort.Text = item.Explanation;
			if (displayType == ItemInfoDisplayType.inventory)
			{
				descShort.Text = "!#0.24,0.12,0#!" + descShort.Text;
			}
			AddChild(descShort);
			descShort.transform.localPosition = new Vector3(vector.x + 0.01f, vector.y + 0.25f + descShort.Height / 2f, -0.1f);
			descShort.NormalisePosition();
			// Only panels built with a non-zero display type set Visible here.
			Visible = true;
		}
		Width = maxWidth;
		// The height ends one portrait height plus a gap above the portrait's y. For example, a
		// portrait at y 4.7 with spacer 0.1 gives a height of 5.8.
		Height = portrait.transform.localPosition.y + 1f + spacer;
	}

	public override void RefreshPanel()
	{
		// The base refresh runs first. Each element is null-checked because which ones exist
		// depends on the display type and the item.
		base.RefreshPanel();
		if (nameRTT != null)
		{
			nameRTT.NormalisePosition();
		}
		if (descShort != null)
		{
			descShort.NormalisePosition();
		}
		if (shopCost != null)
		{
			shopCost.NormalisePosition();
		}
		if (shopYourGold != null)
		{
			shopYourGold.NormalisePosition();
		}
		if (shopRemainingGold != null)
		{
			shopRemainingGold.NormalisePosition();
		}
		if (goldValue != null)
		{
			goldValue.NormalisePosition();
		}
		if (convertValue != null)
		{
			convertValue.NormalisePosition();
		}
		if (descLong != null)
		{
			descLong.NormalisePosition();
		}
		// Only these five texts take defaultColor; the shop texts, the cost and the charge count
		// are not recoloured here.
		if (nameRTT != null)
		{
			nameRTT.DefaultColor = defaultColor;
		}
		if (descShort != null)
		{
			descShort.DefaultColor = defaultColor;
		}
		if (descLong != null)
		{
			descLong.DefaultColor = defaultColor;
		}
		if (goldValue != null)
		{
			goldValue.DefaultColor = defaultColor;
		}
		if (convertValue != null)
		{
			convertValue.DefaultColor = defaultColor;
		}
	}

	public void AddHotkeyInfo(string _key)
	{
		// An empty key leaves the description untouched. descLong exists only in full and
		// shop_full panels.
		if (!(_key == string.Empty))
		{
			Vector3 vector = new Vector3(spacer, maxHeight - 1f - spacer, -0.1f);
			// Keeps the description as PopulatePanel left it, possibly already trimmed, so that
			// further trimming starts from there.
			string trimmedDesc = descLong.Text;
			// The untrimmed description is tried first, with the hotkey line appended.
			descLong.Text = "!#0.24,0.12,0#!" + item.Description + "\n" + "!#0.24,0.12,0#!" + "Hotkey: " + "!#a#!" + _key;
			float effectRowSpace = 1.6f;
			if (item.RemovedEffects.Count == 0 && item.AddedEffects.Count == 0)
			{
				effectRowSpace = 0.6f;
			}
			// The text must fit within maxHeight - effectRowSpace - 1 - spacer. Each pass trims
			// one more word from the description part only, so the hotkey line is always kept. The
			// text's position is not changed here.
			while (descLong.Height > maxHeight - effectRowSpace - 1f - spacer)
			{
				descLong.Text = trimmedDesc;
				int lastSpace = descLong.Text.LastIndexOf(" ");
				trimmedDesc = descLong.Text.Substring(0, lastSpace) + "...";
				descLong.Text = trimmedDesc + "\n" + "!#0.24,0.12,0#!" + "Hotkey: " + "!#a#!" + _key;
			}
		}
	}
}
