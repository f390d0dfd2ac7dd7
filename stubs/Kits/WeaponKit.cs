// Stand-in for the weapon kit the game uses (GunHanddle, Gun): only the members the game calls,
// written from its callers. See README.
using System;
using UnityEngine;

/// <summary>Holds the chosen rifle, 0 to 5.</summary>
public class GunHanddle : MonoBehaviour
{
	public static int gunnumber;
}

/// <summary>A rifle, with the statics the game shares, and its zoom level.</summary>
public class Gun : MonoBehaviour
{
	public static bool enemyDeathConform, isBullet1, Zooming;
	public static int totalkillenemy;
	public int zoomLevel, maxZoom = 7;

	/// <summary>Steps the zoom level up or down within its range; Zooming says whether it is zoomed in.</summary>
	public void ZoomDelta(int delta)
	{
		zoomLevel = Math.Clamp(zoomLevel + delta, 0, maxZoom);
		Zooming = zoomLevel > 0;
	}
}
