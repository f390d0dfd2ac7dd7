/*
 * Declares an empty class, a name, index and distance struct, and an enum of nine touch positions.
 */
using UnityEngine.UI;

class an
{
}

struct casthit
{
	public string name;
	public int index;
	public float distance;
}

public enum TouchPosition{ 
	Top, Middle, Bottom,
	TopLeft, TopRight,    
	MiddleLeft, MiddleRight,
	BottomLeft, BottomRight			
}
