/*
 * Sorts codex entry keys by the name stored for each key in CodexMainPanel.EntryData, using
 * culture-sensitive string comparison.
 */
using System;
using System.Collections.Generic;

public class CodexComparer : IComparer<string>
{
    public CodexComparer()
    {
    }

    public int Compare(string x, string y)
    {
        object item;
        object obj;
        // A null key fails the is-string test and throws ArgumentException.
        if (x is string)
        {
            item = CodexMainPanel.EntryData[x].name;
        }
        else
        {
            throw new ArgumentException("Object is not of type string.");
        }
        if (y is string)
        {
            obj = CodexMainPanel.EntryData[y].name;
        }
        else
        {
            throw new ArgumentException("Object is not of type string.");
        }
        return ((string)item).CompareTo((string)obj);
    }
}
