/*
 * Holds a serializable rectangle given by its minimum and maximum corners.
 */
using UnityEngine;
[System.Serializable]
public class CannonBoundary
{
	public Vector2 min;
	public Vector2 max; 
}
