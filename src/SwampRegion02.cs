/*
 * Region type whose constructor adds no sub-dungeons or settings of its own.
 */
using System.Xml.Serialization;
using UnityEngine;

public class SwampRegion02 : RegionBase
{
	public SwampRegion02()
	{
	}



}
