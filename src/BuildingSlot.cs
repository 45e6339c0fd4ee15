/*
 * Base slot a building can hold: it stores an item, a cost, flags and text, and gives neutral
 * defaults for sprite lookups. Its dungeon and inventory generation hooks are left empty for
 * subclasses to override. Activate opens a purchase panel for the building's slot types.
 */
using UnityEngine;
public class BuildingSlot
{
    protected string listText;
    protected string toolTip;
    protected int cost;
    protected InventoryItem item;
    protected bool active;
    public bool faded;
    protected bool removable;
    protected string parentBuilding;
    protected bool toggle;
	/// <summary>
	/// A new slot shows the empty-slot tooltip and is removable and not faded; active, toggle and
	/// cost keep their default values.
	/// </summary>
	public BuildingSlot() 
    {
        toolTip = TextManager.getTextManager().GetText("Kingdom_prep_empty");
        faded = false;
        removable = true;
    }

    public bool Toggle { get => toggle; set => toggle = value; }
    public bool Active { get => active; set => active = value; }
    public bool Removable { get => removable; set => removable = value; }
    public string ParentBuilding { get => parentBuilding; set => parentBuilding = value; }
    public InventoryItem Item { get => item; set => item = value; }
    public virtual string ListText { get { return listText; }}
    public virtual string ToolTip {get { return toolTip; }}
    public virtual int Cost {get => cost; set => cost = value; }

    /// <summary>
    /// The defaults are an empty path, sprite number -1, hue shift 0 and CheckToggle true;
    /// subclasses override what they need.
    /// </summary>
    public virtual string GetSpritePath()
    {
        return string.Empty;
    }

    public virtual int GetSpriteNumber()
    {
        return -1;
    }

    public virtual float GetHueShift()
    {
        return 0f;
    }
    
    public virtual void SubdungeonGeneration(DungeonBuilderBase _builder)
    {

    }

    public virtual void PickupGeneration(DungeonBuilderBase _builder)
    {

    }

    public virtual void PostPlacementEffect(DungeonBuilderBase _builder)
    {

    }

    public virtual void InventoryGeneration()
    {

    }


    public virtual void Activate(BuildingBase buildingBase, InfoPanelBase panel)
    {
        Debug.Log("Creating purchase Panel");
        PurchaseSlotPanel.CreateNew(buildingBase, buildingBase.SlotTypes, 1);
    }

    public virtual bool CheckToggle()
    {
        return true;
    }
}
