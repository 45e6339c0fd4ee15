/*
 * Turns newline-separated KEY:value text into a DungeonRunSaveData, or returns null when the text
 * does not match exactly ten keys. Each trimmed line is tested against ten prefixes. The text
 * after its first colon is parsed into the matching property, and each match adds one to count. A
 * missing race, class or dungeon type falls back to RaceHuman, ClassFighter or SimpleDungeon01.
 */
using System;

internal static class DungeonRunParser
{
	public static DungeonRunSaveData ParseDungeonRunString(string _dataString)
	{
		DungeonRunSaveData result = new DungeonRunSaveData(string.Empty, string.Empty);
		result.Uploaded = false;
		
		// Empty lines are dropped, and Trim also removes any trailing carriage return from each
		// line.
		string[] lines = _dataString.Split(new string[]{"\n"}, StringSplitOptions.RemoveEmptyEntries);
		string line = string.Empty;
		
		int count = 0;
		for (int i = 0; i < lines.Length; i++)
		{
			line = lines[i].Trim();
			
			if (line.StartsWith("TIME:"))
			{
				// For example, "TIME:120" yields 120. int.Parse and bool.Parse throw on malformed
				// values, and nothing here catches them.
				result.Time = int.Parse(line.Substring(line.IndexOf(":")+1));
				count++;
			}
			
			if (line.StartsWith("BADGES:"))
			{
				result.Badges = int.Parse(line.Substring(line.IndexOf(":")+1));
				count++;
			}
			
			if (line.StartsWith("CLASS:"))
			{
				result.Class = new TypeWrapper(line.Substring(line.IndexOf(":")+1));	
				count++;
			}
			
			if (line.StartsWith("RACE:"))
			{
				result.Race = new TypeWrapper(line.Substring(line.IndexOf(":")+1));	
				count++;
			}
			
			if (line.StartsWith("DUNGEON:"))
			{
				result.DungeonType = new TypeWrapper(line.Substring(line.IndexOf(":")+1));	
				count++;
			}
			
			if (line.StartsWith("VICTORY:"))
			{
				result.Victory = bool.Parse(line.Substring(line.IndexOf(":")+1));	
				count++;
			}
			
			if (line.StartsWith("ESCAPE:"))
			{
				result.Escape = bool.Parse(line.Substring(line.IndexOf(":")+1));	
				count++;
			}
			
			if (line.StartsWith("UPLOADED:"))
			{
				result.Uploaded = bool.Parse(line.Substring(line.IndexOf(":")+1));	
				count++;
			}
			
			if (line.StartsWith("RUNGUID:"))
			{
				result.RunGuid = line.Substring(line.IndexOf(":")+1);	
				count++;
			}
			
			if (line.StartsWith("UNIQUESAVEID:"))
			{
				result.UniqueSaveID = line.Substring(line.IndexOf(":")+1);	
				count++;
			}
		}
		
		if (result.Race == null)
		{
			result.Race = new TypeWrapper(typeof(RaceHuman));
		}
		if (result.Class == null)
		{
			result.Class = new TypeWrapper(typeof(ClassFighter));
		}
		if (result.DungeonType == null)
		{
			result.DungeonType = new TypeWrapper(typeof(SimpleDungeon01));
		}
		
		// A repeated key counts again, so it can stand in for a missing one and still bring count
		// to ten.
		if (count == 10)
		{
			return result;
		}
		else
		{
			return null;
		}
	}
}
