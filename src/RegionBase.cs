/*
 * A data holder for a region: sub-dungeon types, a frequency and its quests. The constructor
 * starts both lists empty and sets frequency to 5.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

[Serializable]
public class RegionBase
{
	protected List<Type> subDungeonList;

	protected int frequency;

	protected List<QuestBase> questList;

	public List<Type> SubDungeonList
	{
		get
		{
			return subDungeonList;
		}
		set
		{
			subDungeonList = value;
		}
	}

	public int Frequency
	{
		get
		{
			return frequency;
		}
		set
		{
			frequency = value;
		}
	}

	public List<QuestBase> QuestList
	{
		get
		{
			return questList;
		}
		set
		{
			questList = value;
		}
	}

	public RegionBase()
	{
		subDungeonList = new List<Type>();
		frequency = 5;
		questList = new List<QuestBase>();
	}
}
