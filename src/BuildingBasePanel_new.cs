/*
 * Builds and lays out the stacked info panel shown for one building. CreateNew sets the building,
 * then PopulatePanel picks sub-panels from the building's type and collections and places them,
 * RefreshPanel refreshes them, and the result is registered as the interface's building panel. The
 * header is always panel 0, and every other sub-panel is appended after it in a fixed order.
 * OpenPanel computes each sub-panel's TargetY so that the opened one rests on the panel below it,
 * and it pushes the others up or down to keep their spacing under maxHeight.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class BuildingBasePanel_new : InfoPanelBase{
	/// <summary>
	/// Returns the live list, in stack order, that OpenPanel indexes; reordering it changes which
	/// neighbours each panel is placed against.
	/// </summary>
	public List< BuildingPanel_Base > Panels
	{
		get{ return panels;}
	}
	public BuildingBase Building
	{
		get{return building;}
	}
	
	
	protected	BuildingBase building;
	protected	List<BuildingPanel_Base> panels;
	/// <summary>
	/// Index in panels of the last panel passed to OpenPanel; it defaults to 0, the header.
	/// </summary>
	protected int openPanelIndex;
	
	/// <summary>
	/// Upper bound used in OpenPanel: a panel at index i is kept with TargetY + Height no more than
	/// maxHeight minus i times seperation.
	/// </summary>
	protected	float	maxHeight = 19f;
	protected	float	minHeight = 19f;
	/// <summary>
	/// Gap kept between the tops of neighbouring panels, and the amount by which the height cap
	/// drops for each index.
	/// </summary>
	protected	float	seperation = 2f;
  

    /// <summary>
    /// The building is assigned before PopulatePanel because every branch there reads it;
    /// registering with the interface manager comes last, after the panels exist.
    /// </summary>
    public static BuildingBasePanel_new CreateNew(BuildingBase _building)
    {
		GameObject newPanelObject = new GameObject();
		
		BuildingBasePanel_new newpanel = (BuildingBasePanel_new)newPanelObject.AddComponent(typeof(BuildingBasePanel_new));
		
		newpanel.building = _building;
		
		newpanel.transform.localPosition = new Vector3(20, 0,0);
		
		newpanel.PopulatePanel();
		newpanel.RefreshPanel();
		
		KingdomManager.interfaceManager.BuildingPanel = newpanel;
		
		return newpanel;
    }
    #region PRIVATE PANEL FUNCTIONS
    protected	override void PopulatePanel ()
    {

		panels = new List<BuildingPanel_Base>();
		
		// HEADER
		panels.Add( BuildingPanel_Header.CreateNew(this));
		// Each sub-panel below goes through the same steps: append, parent under this panel, show,
		// and take its height off minHeight.
		AddChild( panels[panels.Count- 1]);
		panels[panels.Count- 1].Visible = true;

		minHeight -= panels[panels.Count- 1].Height;


		// Explorer guilds of either level get the puzzles panel, and they are excluded from the
		// preps branch further down even when they have slots.
		if( building.GetType() == typeof(ExplorerGuild) ||
			building.GetType() == typeof(ExplorerGuild_lvl2))
		{
			panels.Add( BuildingPanel_Puzzles.CreateNew(this));
			AddChild( panels[panels.Count- 1]);
			panels[panels.Count- 1].Visible = true;
			
			minHeight -= panels[panels.Count- 1].Height;
		}

		// CLASSES
		if( building.PossibleClassTypes.Count > 0 )
		{
			panels.Add( BuildingPanel_Classes.CreateNew(this));
			AddChild( panels[panels.Count- 1]);
			panels[panels.Count- 1].Visible = true;

			minHeight -= panels[panels.Count- 1].Height;
		}

		// Races
		if( building.RaceTypes.Count > 0 )
		{
			panels.Add( BuildingPanel_Races.CreateNew(this));
			AddChild( panels[panels.Count- 1]);
			panels[panels.Count- 1].Visible = true;

			minHeight -= panels[panels.Count- 1].Height;
		}

		// PREPS
		if( building.Slots.Count > 0 &&
			building.GetType() != typeof(ExplorerGuild) &&
			building.GetType() != typeof(ExplorerGuild_lvl2))
		{
			// The SelectPrepBuildingEvent is queued for this building before its preps panel is
			// created.
			EventManager.AddEvent( new SelectPrepBuildingEvent( building));
			panels.Add( BuildingPanel_Preps.CreateNew(this));
			AddChild( panels[panels.Count- 1]);
			panels[panels.Count- 1].Visible = true;

			minHeight -= panels[panels.Count- 1].Height;
		}
		
		if( building.GetType() == typeof(Bazaar_lvl3))
		{
			panels.Add( BuildingPanel_Veto.CreateNew(this));
			AddChild( panels[panels.Count- 1]);
			panels[panels.Count- 1].Visible = true;

			minHeight -= panels[panels.Count- 1].Height;
		}

		if( building.GetType() == typeof(Taxidermist))
		{
			panels.Add( BuildingPanel_Trophies.CreateNew(this));
			AddChild( panels[panels.Count- 1]);
			panels[panels.Count- 1].Visible = true;

			minHeight -= panels[panels.Count- 1].Height;
		}
		
		if( building.GetType() == typeof(Bank_lvl3))
		{
			panels.Add( BuildingPanel_Bank.CreateNew(this));
			AddChild( panels[panels.Count- 1]);
			panels[panels.Count- 1].Visible = true;

			minHeight -= panels[panels.Count- 1].Height;
		}

		if( building.GetType() == typeof( GoatGlade_lvl1))
		{
			panels.Add( BuildingPanel_GoatQuests.CreateNew(this));
			AddChild( panels[panels.Count- 1]);
			panels[panels.Count- 1].Visible = true;

			minHeight -= panels[panels.Count- 1].Height;
			
			// The gamble panel is added only once TripleQuest01 is among the completed quests, and
			// always directly after the goat quests panel.
			if( KingdomManager.questManager.CompleteQuests.Contains( typeof( TripleQuest01)))
			{
				panels.Add( BuildingPanel_GoatGamble.CreateNew(this));
				AddChild( panels[panels.Count- 1]);
				panels[panels.Count- 1].Visible = true;

				minHeight -= panels[panels.Count- 1].Height;
			}
		}
			
		if(building.CanUpgrade)
		{
			panels.Add( BuildingPanel_Upgrade.CreateNew(this));
			AddChild( panels[panels.Count- 1]);
			panels[panels.Count- 1].Visible = true;
			
			minHeight -= panels[panels.Count- 1].Height;
		}
		

		// OpenPanel uses this value as the TargetY of the last panel, the bottom of the stack.
		minHeight = 2.5f;

		int j = 0;
		foreach(BuildingPanel_Base pb in panels)
		{
			// Every panel starts one height below its anchor with TargetY 0, and each later panel
			// is offset 0.4 further along z so that no two share a depth.
			pb.transform.localPosition = new Vector3( -1f/3f, 	-pb.Height, -j*0.4f);			
			pb.TargetY = 0;
			j++;
		}
		
		// Opening from the bottom up makes each call rest its panel on a neighbour whose TargetY
		// was just set. The header is skipped, opening index 1 last leaves openPanelIndex at 1,
		// and with only the header present the loop does nothing.
		for( int i = panels.Count-1; i >= 1; i--)
		{
			OpenPanel( panels[i]);
		}
		
		// Only the header is moved straight to its computed TargetY; the others keep the starting
		// y set above.
		panels[0].transform.localPosition = new Vector3( panels[0].transform.localPosition.x, panels[0].TargetY, panels[0].transform.localPosition.z);
		
    }
    #endregion
    #region PUBLIC INFO PANEL FUNCTIONS
    /// <summary>
    /// Refreshes the base panel first, then each sub-panel in stack order.
    /// </summary>
    public	override	void RefreshPanel()
    {
		base.RefreshPanel();
		
		foreach(BuildingPanel_Base p in panels)
		{
			p.RefreshPanel();
		}
    }
    #endregion
    #region PUBLIC FUNCTIONS
	/// <summary>
	/// TargetY is a panel's bottom edge and TargetY + Height its top. With maxHeight 19, seperation
	/// 2, minHeight 2.5 and heights header 3, A 5, B 4: opening B sets B to 2.5, then pushes A to
	/// 3.5 and the header to 7.5. Opening A next sets A to 6.5 (B's top) and pushes the header to
	/// 10.5. B is left alone, because its top of 6.5 is not above A's bottom.
	/// </summary>
	public	virtual	void	OpenPanel( BuildingPanel_Base _panel)
	{
		// A call for a panel that is not in the list, or for the panel already open, changes
		// nothing.
		if( panels.Contains( _panel) &&
			panels.IndexOf( _panel) != openPanelIndex)
		{
			int index = panels.IndexOf( _panel);
			openPanelIndex = index;
			if( index == panels.Count -1)
			{
				panels[index].TargetY = minHeight;
			}
			else
			{
				panels[index].TargetY = panels[index + 1].TargetY + panels[index + 1].Height;
			}
		
			// Cap example: a panel at index 1 with height 5 may not have TargetY above 19 - 5 - 2
			// = 12.
			if(panels[index].TargetY >  maxHeight - panels[index].Height - index*seperation)
			{
				panels[index].TargetY =  maxHeight - panels[index].Height - index*seperation;
			}
			
			if( index != 0)
			{
				for(int i = index - 1; i >= 0; i--)
				{
					// Walking up, a panel is raised only if its top is less than seperation above
					// the top of the panel below it.
					if( panels[i].TargetY + panels[i].Height < panels[i+ 1].TargetY + panels[i+1].Height + seperation )
					{
						panels[i].TargetY = panels[i+1].TargetY + panels[i+1].Height - panels[i].Height + seperation;
					}
				}
			}
			
			if( index != panels.Count - 1)
			{
				for(int i = index + 1; i < panels.Count; i++)
				{
					if( i == index +1)
					{
						// The panel directly below the opened one must have its top no higher than
						// the opened panel's bottom, with no gap.
						if( panels[i].TargetY + panels[i].Height > panels[i-1].TargetY )
						{
							panels[i].TargetY = panels[i-1].TargetY - panels[i].Height;
						}
					}
					else
					{
						// Panels further down keep their tops at least seperation below the top of
						// the panel above, and this loop only ever lowers them.
						if( panels[i].TargetY + panels[i].Height > panels[i-1].TargetY + panels[i-1].Height - seperation)
						{
							panels[i].TargetY = panels[i-1].TargetY +  panels[i-1].Height - panels[i].Height - seperation;
						}
					}
				}
			}
		}
	}
    #endregion
}
