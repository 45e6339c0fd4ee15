/*
 * Reports how much health the player stole on a hit; ToString includes the amount for logging.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;


public class PlayerLifeStealAmountEvent : GameEvent
{
	public PlayerLifeStealAmountEvent(int _stolen)
	{
		stolen = _stolen;
	}

	public override string ToString()
	{
		return base.ToString() + " Player steals " + stolen + " life";
	}


	// # FIELDS #

	public int stolen;
}
