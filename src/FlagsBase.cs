using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Set of integer flags stored in a list with no duplicates.
/// </summary>
public class FlagsBase
{
	protected List<Int32> flags;
	
	// Constructor.
	public FlagsBase()
	{
		// Starts empty, so every flag reads as off.
		flags = new List<int>();
	}

	// Constructor.
	public FlagsBase(FlagsBase _copyFlags)
	{
		// Only works with value types (int, fixed point, bool, etc);
		// if using other types, need to manually copy values.
		Int32[] tempArray = _copyFlags.flags.ToArray();
		// Copies the values, so changes to the copy do not affect the source.
		flags = new List<Int32>(tempArray);
	}
	
	// Gets the number of flags.
	public Int32 Count
	{
		get
		{
			return flags.Count;
		}
	}
	
	// Sets a flag on or off.
	public void SetFlag(Int32 _flagNum, Boolean _on)
	{
		if (_on)
		{
			// Add the flag if it's unique.
			if (!flags.Contains(_flagNum))
			{
				// Duplicates are skipped, so Count is the number of distinct flags on.
				flags.Add(_flagNum);
			}
		}
		else
		{
			// Remove the flag if it exists.
			if (flags.Contains(_flagNum))
			{
				// Removes one occurrence, which is enough since duplicates are never added.
				flags.Remove(_flagNum);
			}
		}
	}
	
	// Combines two flag objects with an or operator.
	public void CombineFlagsOr(FlagsBase _combineFlags)
	{
		// Union: adds each of the other set's flags that is missing here.
		for (Int32 i = 0; i < _combineFlags.flags.Count; i++)
		{
			if (!flags.Contains(_combineFlags.flags[i]))
			{
				flags.Add(_combineFlags.flags[i]);
			}
		}
	}
    
	// Combines two flag objects with an and operator.
	public void CombineFlagsAnd(FlagsBase _combineFlags)
	{
		for (Int32 i = 0; i < flags.Count; i++)
		{
			if (!_combineFlags.flags.Contains(flags[i]))
			{
				// Intersection in place; stepping i back keeps the element that moves into the
				// removed slot.
				flags.RemoveAt(i);
                i--;
			}
		}
	}
	
	// Swaps two flags over - note, a limitation is that it ignores state of the second flag, 
	// instead just setting it to the state of the first flag.
	public void SwapFlags(Int32 _flag1, Int32 _flag2)
	{
		// Get min and max values.
		Int32 flagMin = Mathf.Min(_flag1, _flag2);
		// The result does not depend on argument order.
		Int32 flagMax = Mathf.Max(_flag1, _flag2);
		
		// Get current values.
		Boolean flag1Active = flags.Contains(flagMin);
		Boolean flag2Active = flags.Contains(flagMax);
		
		// Update flags.
		if (flag1Active)
		{
			if (!flag2Active)
			{
				// Exactly one flag on moves to the other; both on or both off leave the set as it
				// is.
				flags.Remove(flagMin);
				flags.Add(flagMax);
			}
		}
		else
		{
			if (flag2Active)
			{
				flags.Remove(flagMax);
				flags.Add(flagMin);
			}
		}
	}

	// Compares matching of two flag-bases, using an "and" logical operator.
	public Boolean CompareFlagsAnd(FlagsBase _compareFlags)
	{
		// True if this set holds every flag of the other; an empty other set gives true.
		for (Int32 i = 0; i < _compareFlags.flags.Count; i++)
		{
			if (!flags.Contains(_compareFlags.flags[i]))
			{
				return false;
			}
		}
		
		return true;
	}
	
	// Compares matching of two flag-bases, using an "or" logical operator.
	public Boolean CompareFlagsOr(FlagsBase _compareFlags)
	{
		// True if any flag is shared; an empty other set gives false.
		for (Int32 i = 0; i < _compareFlags.flags.Count; i++)
		{
			if (flags.Contains(_compareFlags.flags[i]))
			{
				return true;
			}
		}
		
		return false;
	}
	
	// Removes all flags in this flag list that exist in the second flag list.
	public void RemoveFlags(FlagsBase _removeFlags)
	{
		for (Int32 i = 0; i < _removeFlags.flags.Count; i++)
		{
			if (flags.Contains(_removeFlags.flags[i]))
			{
				// Flags not present here are ignored.
				flags.Remove(_removeFlags.flags[i]);
			}
		}
	}
	
	// Compares two flag bases, returning true if they're identical.
	public Boolean CompareFlags(FlagsBase _compareFlags)
	{
		// Numer of flags aren't the same, so return false.
		if (flags.Count != _compareFlags.flags.Count)
		{
			// Equal counts plus containment means equal sets, since neither list has duplicates.
			return false;	
		}
		
		// Check each flag.
		for (Int32 i = 0; i < flags.Count; i++)
		{
			// Flag at index isn't the same, return false.
			if (!_compareFlags.flags.Contains(flags[i]))
			{
				return false;
			}
		}
		
		// No non-equal flags found, therefore return true.
		return true;
	}
	
	// Checks to see if a flag is on.
	public Boolean CheckFlag(Int32 _flag)
	{
		// Negative flags are always off.
		if (_flag < 0)
		{
			// A negative flag number always reads as off, even if one was set.
			return false;
		}
		
		return flags.Contains(_flag);
	}
	
	// Clears all flags.
	public void ClearFlags()
	{
		flags.Clear();
	}
	
	// Returns a string representation of the object, i.e. "1,2,3,4,5,6,7".
	public override string ToString()
	{
		// An empty set gives an empty string.
		string flagString = string.Empty;

		foreach (int flag in flags)
		{
			if (flagString.Length > 0)
			{
				flagString += ",";
			}
			flagString += flag.ToString();
		}

		return flagString;
	}
}
