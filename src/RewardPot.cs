/*
 * A holder for one public gold total.
 */
using System;
using System.Runtime.CompilerServices;

[Serializable]
public class RewardPot
{
	public int goldEarned;

	public RewardPot()
	{
	}
}
