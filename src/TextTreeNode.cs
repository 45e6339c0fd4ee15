/*
 * A binary search tree node holding a key and a value. Lookup compares keys case-insensitively and
 * recurses left for smaller keys and right for larger ones.
 */
using System;

public class TextTreeNode
{
	protected string key;
	protected string value;

	protected TextTreeNode left;
	protected TextTreeNode right;
	protected TextTreeNode parent;
	
	private TextTreeNode(string _key, string _value)
	{
		key = _key;
		value = _value;
	}

	/**
	 * Searches for a key in the subtree
	 */
	public bool ContainsKey(string _key)
	{
		// Ordinal ignore-case comparison makes "Gold" and "gold" equal, so either spelling finds
		// the same node.
		int compare = String.Compare(_key, key, StringComparison.OrdinalIgnoreCase);
		if (compare == 0)
		{
			// We found the key
			return true;
		}
		else if (compare < 0)
		{
			if (left != null)
			{
				return left.ContainsKey(_key);
			}
		}
		else if (compare > 0)
		{
			if (right != null)
			{
				return right.ContainsKey(_key);
			}
		}
		
		return false;
	}
}
