/*
 * Places a quest's clickable marker on the main map panel and wires its mouse events. The
 * constructor links marker and quest both ways. SetupQuestBuilding then runs SetupButtons, the
 * overridable SetupOverlay hook, and SetStateOverlay with the kingdom's current state, in that
 * order. SetupButtons creates the jiggling toggle button once, positions it through a matching
 * dungeon's quest flags or at the stored map position, and on every call rebuilds its events and
 * tooltip.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class QuestBuildingBase
{
	protected ToggleButton buildingButton;

	protected InfoPanelBase parentPanel;

	protected QuestBase attachedQuest;

	protected Vector2 mapPos;

	public QuestBase Quest
	{
		get
		{
			return attachedQuest;
		}
		set
		{
			attachedQuest = value;
		}
	}

	public ToggleButton BuildingButton => buildingButton;

	/// <summary>
	/// Setting attachedQuest.QuestBuilding makes the link two-way, so _quest must not be null.
	/// </summary>
	public QuestBuildingBase(QuestBase _quest, Vector2 _position)
	{
		attachedQuest = _quest;
		mapPos = _position;
		parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		attachedQuest.QuestBuilding = this;
	}

	public virtual void SetupQuestBuilding()
	{
		SetupButtons();
		SetupOverlay();
		SetStateOverlay(KingdomManager.kingdom.CurrentState);
	}

	/// <summary>
	/// Recomputes the race and class checks on every call but builds the button only on the first;
	/// the double-click that selects the quest is attached only when both checks pass.
	/// </summary>
	public virtual void SetupButtons()
	{
		// True when raceList is empty, or when any kingdom building lists a required race in
		// RaceTypes or as a key of RaceClassTypes; break only leaves the inner loop, and the flag
		// is never reset to false.
		bool hasRace = false;
		if (Quest.raceList.Count > 0)
		{
			foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
			{
				foreach (Type race in Quest.raceList)
				{
					if (building.RaceTypes.Contains(race))
					{
						hasRace = true;
						break;
					}
					if (building.RaceClassTypes.ContainsKey(race))
					{
						hasRace = true;
						break;
					}
				}
			}
		}
		else
		{
			hasRace = true;
		}
		bool hasClass = false;
		if (Quest.classList.Count > 0)
		{
			// The classes are narrowed to those viable for the first viable dungeon; with no
			// viable dungeon the full classList is checked, matching ClassTypes or values of
			// RaceClassTypes.
			List<Type> viableDungeons = KingdomManager.questManager.GetViableDungeons(Quest);
			Type dungeonType = ((viableDungeons.Count > 0) ? viableDungeons[0] : null);
			List<Type> list = ((dungeonType == null) ? Quest.classList : KingdomManager.questManager.GetViableClasses(Quest, dungeonType));
			foreach (BuildingBase building2 in KingdomManager.kingdom.Buildings)
			{
				foreach (Type classType in list)
				{
					if (building2.ClassTypes.Contains(classType))
					{
						hasClass = true;
						break;
					}
					if (building2.RaceClassTypes.ContainsValue(classType))
					{
						hasClass = true;
						break;
					}
				}
			}
		}
		else
		{
			hasClass = true;
		}
		if (buildingButton == null)
		{
			List<Type> viableDungeonTypes = KingdomManager.questManager.GetViableDungeons(Quest);
			DungeonBuildingBase dungeonBuildingBase = null;
			// Picks the first kingdom dungeon whose DungeonType equals any viable type; both loops
			// stop once one is found.
			if (viableDungeonTypes.Count > 0)
			{
				foreach (DungeonBuildingBase dungeon in KingdomManager.kingdom.Dungeons)
				{
					foreach (Type viableType in viableDungeonTypes)
					{
						if (dungeon.DungeonType == viableType)
						{
							dungeonBuildingBase = dungeon;
							break;
						}
					}
					if (dungeonBuildingBase != null)
					{
						break;
					}
				}
			}
			// Pivot offsets become local units by dividing by 30 (12/30 = 0.4, 5/30 ≈ 0.167); each
			// jiggle transform sits at the pivot and its child sprite at the negated offset, so
			// the sprite's resting position is unchanged while the animation acts about that
			// point.
			float pivotX = 12f;
			float pivotY = 5f;
			SpriteBase spriteBase = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(203f, 472f, 271f, 540f), 68f / 60f, 68f / 60f);
			// Only this first sprite is tinted fully transparent.
			spriteBase.SetColor(new Color(0f, 0f, 0f, 0f));
			SpriteBase spriteBase2 = SpriteLoader.GetSpriteLoader().CloneSprite(spriteBase, 68f / 60f, 68f / 60f);
			SpriteBase spriteBase3 = SpriteLoader.GetSpriteLoader().CloneSprite(spriteBase, 68f / 60f, 68f / 60f);
			SpriteBase spriteBase4 = SpriteLoader.GetSpriteLoader().CloneSprite(spriteBase, 68f / 60f, 68f / 60f);
			AnimTransform animTransform = AnimTransform.CreateNew("AnimationClips/IntrestJiggle", true, false, true);
			spriteBase.AddChild(animTransform);
			animTransform.transform.localPosition = new Vector3(pivotX / 30f, pivotY / 30f, 0f);
			AnimTransform animTransform2 = AnimTransform.CreateNew("AnimationClips/IntrestJiggle", true, false, true);
			spriteBase2.AddChild(animTransform2);
			animTransform2.transform.localPosition = new Vector3(pivotX / 30f, pivotY / 30f, 0f);
			AnimTransform animTransform3 = AnimTransform.CreateNew("AnimationClips/IntrestJiggle", true, false, true);
			spriteBase3.AddChild(animTransform3);
			animTransform3.transform.localPosition = new Vector3(pivotX / 30f, pivotY / 30f, 0f);
			AnimTransform animTransform4 = AnimTransform.CreateNew("AnimationClips/IntrestJiggle", true, false, true);
			spriteBase4.AddChild(animTransform4);
			animTransform4.transform.localPosition = new Vector3(pivotX / 30f, pivotY / 30f, 0f);
			SpriteBase spriteBase5 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(203f, 472f, 271f, 540f), 68f / 60f, 68f / 60f);
			SpriteBase spriteBase6 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(274f, 472f, 342f, 540f), 68f / 60f, 68f / 60f);
			SpriteBase spriteBase7 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(345f, 472f, 413f, 540f), 68f / 60f, 68f / 60f);
			SpriteBase spriteBase8 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(416f, 472f, 484f, 540f), 68f / 60f, 68f / 60f);
			animTransform.AddChild(spriteBase5);
			spriteBase5.transform.localPosition = new Vector3((0f - pivotX) / 30f, (0f - pivotY) / 30f, 0f);
			animTransform2.AddChild(spriteBase6);
			spriteBase6.transform.localPosition = new Vector3((0f - pivotX) / 30f, (0f - pivotY) / 30f, 0f);
			animTransform3.AddChild(spriteBase7);
			spriteBase7.transform.localPosition = new Vector3((0f - pivotX) / 30f, (0f - pivotY) / 30f, 0f);
			animTransform4.AddChild(spriteBase8);
			spriteBase8.transform.localPosition = new Vector3((0f - pivotX) / 30f, (0f - pivotY) / 30f, 0f);
			// spriteBase3 fills two state slots; spriteBase4 is layered on top as an extra child.
			buildingButton = ToggleButton.CreateNew(68f / 60f, 68f / 60f, spriteBase, spriteBase3, spriteBase2, spriteBase3);
			buildingButton.AddChild(spriteBase4);
			spriteBase4.transform.localPosition = new Vector3(0.33333334f, -0.16666667f, 0.3f);
			parentPanel.AddChild(buildingButton);
			// With a matching dungeon, its SetupQuestFlags handles the marker; otherwise the
			// button goes to mapPos at z = -1.
			if (dungeonBuildingBase != null)
			{
				dungeonBuildingBase.SetupQuestFlags();
			}
			else
			{
				buildingButton.transform.localPosition = new Vector3(mapPos.x, mapPos.y, -1f);
			}
			// Derived from the sprite's world x divided by 8, e.g. x = 4 gives 0.5, so markers at
			// different x pass different values to all four animations.
			float percent = spriteBase.transform.position.x / 8f;
			animTransform.Play(percent, true);
			animTransform2.Play(percent, true);
			animTransform3.Play(percent, true);
			animTransform4.Play(percent, true);
		}
		// Clearing first stops repeated SetupButtons calls from stacking duplicate handlers.
		buildingButton.ClearAllEvents();
		if (hasRace && hasClass)
		{
			buildingButton.AddEvent(MouseEventType.mouseDoubleClick, typeof(SetQuestEvent), Quest, Quest.Name);
		}
		buildingButton.AddEvent(MouseEventToggles.toggledOn, typeof(ShowQuestInfoEvent), Quest, true, false);
		buildingButton.AddEvent(MouseEventToggles.toggledOff, typeof(HideDungeonInfoEvent));
		buildingButton.AddEvent(MouseEventType.mouseOver, typeof(HighlightDungeonsEvent), Quest);
		buildingButton.AddEvent(MouseEventType.mouseOut, typeof(HideExtraInfoEvent));
		buildingButton.ToolTip = Quest.Name;
		buildingButton.ToolTipHorizontalDock = ToolTipHDock.LeftIn;
		buildingButton.ToolTipVerticalDock = ToolTipVDock.Top;
		// Markers above local y = 16 dock their tooltip at the bottom instead of the top.
		if (buildingButton.transform.localPosition.y > 16f)
		{
			buildingButton.ToolTipVerticalDock = ToolTipVDock.Bottom;
		}
		KingdomManager.kingdom.QuestGroup.AddButton(buildingButton);
	}

	/// <summary>
	/// Requires SetupButtons to have created the button; z stays at -1 as in the initial placement.
	/// </summary>
	public void MoveButton(float _x, float _y)
	{
		buildingButton.transform.localPosition = new Vector3(_x, _y, -1f);
	}

	/// <summary>
	/// Empty hook for subclasses; SetStateOverlay is likewise empty here.
	/// </summary>
	protected virtual void SetupOverlay()
	{
	}

	public virtual void Demolish()
	{
		if (buildingButton != null)
		{
			buildingButton.Destroy();
		}
	}

	public virtual void SetStateOverlay(KingdomState kingdomStates)
	{
	}
}
