/*
 * Builds and drives an octagonal toggle button for the preparation screen, with one of three
 * sprite sets chosen by PrepType. CreateNew makes the seven state sprites, sizes the button to 1.4
 * units and gives it an eight-point mesh collider. SetGlow later reuses that collider mesh as the
 * outline for a highlight. The Cost setter creates a cost badge (icon, number and dark backing)
 * the first time it accepts a cost, and on every set colours the number red when the cost cannot
 * be afforded. OverlayIcon replaces and centres a child icon, which ButtonEnabled, LookDisabled
 * and SetDragPosition later tint or move.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PrepOverlayToggleButton : ToggleButton
{
    /// <summary>
    /// Backing field for OverlayIcon. It is public, so assigning it directly skips the
    /// destroy-and-centre steps the property performs.
    /// </summary>
    public SpriteBase overlayIcon;
    public SpriteBase costIcon;
    public SpriteBase costBG;
    public Type slotType;
    public Type itemType;
    public Type raceClassType;
    public TextMeshBase costText;
    /// <summary>
    /// -1 means no cost has been set yet. The setter accepts only values of 0 or more, so the first
    /// accepted cost always differs from this and builds the badge.
    /// </summary>
    public int cost = -1;

    public SpriteBase OverlayIcon
    {
		get
        {
            return overlayIcon;
        }
        set
        {
			// The old icon is destroyed before the new one is stored, so only one overlay stays
			// attached to the button.
			if ( overlayIcon != null)
			{
				overlayIcon.Destroy();
			}
            overlayIcon = value;
            AddChild(overlayIcon);
            // Centres the icon on the button. For a 1.4-wide button and a 0.8-wide icon, x = (1.4
            // - 0.8) / 2 = 0.3. The z of -0.1 matches the cost icon's depth.
            overlayIcon.transform.localPosition = new Vector3((width - overlayIcon.Width) / 2f, (height - overlayIcon.Height) / 2f, -0.1f);
        }
    }

    public override bool ButtonEnabled
    {
        get
        {
            return base.ButtonEnabled;
        }
        set
        {
            base.ButtonEnabled = value;
            // Only re-enabling is handled here: it resets the overlay to white. The dimmed overlay
            // for a disabled button is set in LookDisabled.
            if (this.ButtonEnabled && this.OverlayIcon != null)
            {
                this.OverlayIcon.SetColor(Color.white);
            }
        }
    }

	public int Cost
	{
		get{
			return cost;
		}
		set
		{
            // The badge is built or refreshed only when the value really changes and is not
            // negative. Setting the same cost or a negative one goes straight to the colour check
            // below.
            if(cost != value && value >= 0)
            {
                cost = value;
                // Badge parts are created on the first accepted cost and then reused, so later
                // changes only update the text and visibility.
                if (costIcon == null)
                {
                    costIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3072, 0.5f, 0.5f);
                    AddChild(costIcon);
                    costIcon.transform.localPosition = new Vector3(0.2f, -0.5f, -0.1f);
                }
                costIcon.Visible = true;

                if (costText == null)
                {
                    costText = TextMeshBase.CreateNew("fonts/Arial 24");
                    AddChild(costText);
                    costText.transform.localPosition = new Vector3(0f, 0f, -0.15f);
                }
                costText.Text = cost.ToString();
                // Places the number just right of the icon. With the icon at x 0.2 and, say, 0.5
                // wide, the text starts at 0.2 + 0.5 + 0.05 = 0.75, and its existing z is kept.
                costText.transform.localPosition = new Vector3(costIcon.transform.localPosition.x + costIcon.Width + 0.05f, 0, costText.transform.localPosition.z);
                costText.NormalisePosition();
                costText.Visible = true;

                if (costBG == null)
                {
                    costBG = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
                    AddChild(costBG);
                    costBG.SetColor(new Color(0f, 0f, 0f, 0.7f));
                    costBG.Height = 1;
                    costBG.Width = 1.1f;
                    // Centres the 1.1-wide backing under the button. For the 1.4-wide button from
                    // CreateNew, x = 0.7 - 0.55 = 0.15.
                    costBG.transform.localPosition = new Vector3((this.Width/2) - (costBG.Width/2), -0.55f, 0.1f);
                }
                costBG.Visible = true;
            }

            ///Colour coding:
            Color c = Color.white;
            // This check runs on every set, including skipped ones, so re-setting an unchanged
            // cost still refreshes the colour. Example: cost 30, preparation cost 50 and gold 70
            // give 80 > 70, so the text turns red unless the button is toggled on.
            if(cost + KingdomManager.kingdom.PreparationCost > KingdomManager.kingdom.Gold && !toggledOn)
            {
                c = Color.red;
            }
            
            if(costText != null)
            {
    			if(costText.DefaultColor != c)
                {
                    costText.DefaultColor = c;
                }
            }

		}
	}


    public static PrepOverlayToggleButton CreateNew(PrepType _prepType)
    {
        GameObject container = new GameObject("PrepOverlayToggleButton");
        PrepOverlayToggleButton item = (PrepOverlayToggleButton)container.AddComponent(typeof(PrepOverlayToggleButton));

        // The three sprite numbers are small offsets ORed onto 0xB000. Because the low bits of the
        // base are zero, OR works as addition here: Class gives 0xB003, 0xB004 and 0xB005.
        int overIndex = 0xB000;
        int normalEntrance = overIndex | 0x00;
        int mouseOverEntrance = overIndex | 0x01;
        int clickedEntrance = overIndex | 0x02;

        
        float sizeX = 1.4f;
        float sizeY = 1.4f;

        // Any PrepType other than Class, Race or Prep keeps the defaults set above, which are the
        // same as the Prep set.
        if(_prepType == PrepType.Class)
        {
            normalEntrance = overIndex | 0x03;
            mouseOverEntrance = overIndex | 0x04;
            clickedEntrance = overIndex | 0x05;
        }
        if(_prepType == PrepType.Race)
        {
            normalEntrance = overIndex | 0x06;
            mouseOverEntrance = overIndex | 0x07;
            clickedEntrance = overIndex | 0x08;
        }
        if(_prepType == PrepType.Prep)
        {
            normalEntrance = overIndex | 0x00;
            mouseOverEntrance = overIndex | 0x01;
            clickedEntrance = overIndex | 0x02;
        }

        item.currentSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(normalEntrance, sizeX, sizeY);

		item.clickedSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(clickedEntrance, sizeX, sizeY);

        item.mouseOverSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(mouseOverEntrance, sizeX, sizeY);

        item.normalSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(normalEntrance, sizeX, sizeY);

        // The toggled and toggled-hover states both reuse the clicked frame, so hovering over a
        // toggled button shows no change.
        item.toggleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(clickedEntrance, sizeX, sizeY);
        item.mouseOverToggleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(clickedEntrance, sizeX, sizeY);

        // The disabled look is a separate copy of the normal frame, tinted gray.
        item.disabledSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(normalEntrance, sizeX, sizeY);
        item.disabledSprite.SetColor(Color.gray);

        item.AddChild(item.currentSprite);
        item.AddChild(item.clickedSprite);
        item.AddChild(item.mouseOverSprite);
        item.AddChild(item.normalSprite);
        item.AddChild(item.toggleSprite);
        item.AddChild(item.mouseOverToggleSprite);
        item.AddChild(item.disabledSprite);
        // Size is set after the sprites are added. OverlayIcon reads it to centre the icon, and
        // the Cost setter reads it to place the backing.
        item.Width = sizeX;
        item.Height = sizeY;

        ButtonAttach buttonattach = (ButtonAttach)item.gameObject.AddComponent(typeof(ButtonAttach));
        MeshCollider collider = (MeshCollider)item.gameObject.AddComponent(typeof(MeshCollider));

        // The collider is an octagon: eight points on a unit square, listed clockwise from the
        // left midpoint and scaled by 1.4. The corners are cut at 0.1 of the side, so (0.1, 0.9)
        // becomes (0.14, 1.26).
        float baseCapUp = 1.4f;
        List<Vector3> coords = new List<Vector3>();
        coords.Add((new Vector3(0, 0.5f, 0)) * baseCapUp);
        coords.Add((new Vector3(0.1f, 0.9f, 0)) * baseCapUp);
        coords.Add((new Vector3(0.5f, 1f, 0)) * baseCapUp);
        coords.Add((new Vector3(0.9f, 0.9f, 0)) * baseCapUp);
        coords.Add((new Vector3(1, 0.5f, 0)) * baseCapUp);
        coords.Add((new Vector3(0.9f, 0.1f, 0)) * baseCapUp);
        coords.Add((new Vector3(0.5f, 0, 0)) * baseCapUp);
        coords.Add((new Vector3(0.1f, 0.1f, 0)) * baseCapUp);

        Mesh mesh = SpriteLoader.GetSpriteLoader().CreateClockwisePlane(coords);

        collider.sharedMesh = mesh;

        // ButtonAttach sits on the container object that also owns the collider, and links hits
        // back to this button.
        buttonattach.Button = item;

        item.currentSprite.transform.localPosition = new Vector3(0f, 0f, 0f);

        return item;
    }

    public void SetDragPosition(Vector3 mousePosition)
    {
        if(this.overlayIcon != null)
        {
            // Sets the world position rather than the local one, so the overlay follows the
            // pointer, offset by -0.5 on x and y, while the button stays where it is.
            this.overlayIcon.transform.position = mousePosition + new Vector3(-0.5f, -0.5f, 0f);
        }
    }

    public override void LookDisabled()
    {
        base.LookDisabled();
        if(this.overlayIcon != null)
        {
            // Dims the overlay to 0.3 gray after the base disabled look; ButtonEnabled resets it
            // to white when the button is enabled again.
            this.overlayIcon.SetColor(new Color(0.3f, 0.3f, 0.3f));
        }
    }



    public override void SetGlow(bool _glow)
    {
        // When the collider is a MeshCollider, as CreateNew sets up, its mesh becomes the
        // highlight outline. Any other collider falls back to the base glow.
        MeshCollider glowMesh = this.collider as MeshCollider;
        if (glowMesh != null)
        {
            if (_glow)
            {
                // A highlight is created only if none exists, so repeated calls with true add at
                // most one.
                if(glow == null)
                {
                    glow = AnimTutorialHighlight.CreateNew(glowMesh.sharedMesh);
                    glow.Visible = true;
                    AddChild(glow);
                    glow.transform.localPosition = new Vector3(0f, 0f, -0.09f);
                }
            }
            else
            {
                if(glow != null)
                {
                    glow.Destroy();
                }
            }

        }
        else
        {
            base.SetGlow(_glow);
        }
    }


}
