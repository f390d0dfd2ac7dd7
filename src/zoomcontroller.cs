/*
 * Drives weapon zoom from diagonal swipes in a touch area at the upper right of the screen. Start
 * picks the Gun on one of six named rifles by GunHanddle.gunnumber and disables it. Update turns
 * swipes into rotAngle steps and ZoomDelta calls, and OnGUI draws the scope texture rotated by
 * rotAngle and re-enables the gun.
 */
using UnityEngine;
	
public class zoomcontroller : MonoBehaviour {

	public		Gun										zoom;
	public 		Texture2D								xx;
	public Texture2D x3;
	public Texture2D x4;
	public Texture2D x2;
	
	private			int					rotAngle	= 0;				/* Rotation Angle                      */
	private Vector2 pivotPoint;

	public		Rect					AreaTouch;
	

	void Start () {


if(GunHanddle.gunnumber==0)
{
	zoom=GameObject.Find("AssaultRifle01").GetComponent<Gun>();
}
if(GunHanddle.gunnumber==1)
{
	zoom=GameObject.Find("AssaultRifle04").GetComponent<Gun>();
}

if(GunHanddle.gunnumber==2)
{
	zoom=GameObject.Find("AssaultRifle06").GetComponent<Gun>();
}

if(GunHanddle.gunnumber==3)
{
	zoom=GameObject.Find("AssaultRifle08").GetComponent<Gun>();
}

if(GunHanddle.gunnumber==4)
{
	zoom=GameObject.Find("AssaultRifle09").GetComponent<Gun>();
}

if(GunHanddle.gunnumber==5)
{
	zoom=GameObject.Find("AssaultRifle10").GetComponent<Gun>();
}

		// The height follows the width at 4:3; at 1920 by 1080 the area spans x 1344 to 1728 and y
		// 108 to 396, counted from the top.
		AreaTouch = new Rect (Screen.width * 0.7f, Screen.height * 0.1f, Screen.width * (0.2f), Screen.width * (0.2f) * (3f / 4f));
		zoom.enabled=false;
	}
	
	/// <summary>
	/// OnEnable runs before Start, so zoom is null here unless it is set in the Inspector; the
	/// check avoids touching it then.
	/// </summary>
	void OnEnable()
	{
		if(zoom)
		zoom.enabled = false;
	}
	
	
	void Update () {
		
		for (int i = 0; i < Input.touchCount; ++i) {
			
			if (Input.touchCount > 0 ) {
				if(Input.GetTouch(i).phase==TouchPhase.Moved)
				{
					if(Input.GetTouch(i).position.x>=AreaTouch.xMin)
					{
						if(Input.GetTouch(i).position.x<=AreaTouch.xMax)
						{
							// Touch y counts from the bottom, so it is flipped into the top-down
							// space that AreaTouch uses.
							if(Screen.height - Input.GetTouch(i).position.y >= AreaTouch.yMin)
							{
								if(Screen.height - Input.GetTouch(i).position.y<=AreaTouch.yMax)
								{
									if(Input.GetTouch(i).deltaPosition.x>0)
									{
										if(Input.GetTouch(i).deltaPosition.y<0)
										{
											//move bar to left
											if(rotAngle<21)
											{
												// Starting from 0, rotAngle steps through 3 and 6
												// (x2), 9 to 15 (x3) and 18 to 21 (x4); the guard
												// caps it at 21, and each step calls ZoomDelta(1).
												rotAngle+=3;
												if(rotAngle<8)
												{
													xx=x2;
													zoom.ZoomDelta(1);
												}
												else if(rotAngle>=8 && rotAngle<16)
												{
													xx=x3;
													zoom.ZoomDelta(1);
												}
												else if(rotAngle>=16)
												{
													xx=x4;
													zoom.ZoomDelta(1);
												}
												
											}
										}
									}
									else if(Input.GetTouch(i).deltaPosition.x<0)
									{
										if(Input.GetTouch(i).deltaPosition.y>0)
										{
											//move bar to right
											if(rotAngle>2)
											{
												// Each decrement calls ZoomDelta(-1) and stops at 0:
												// 18 picks x4, 15 to 9 pick x3, and 6 to 0 pick x2.
												rotAngle-=3;
												if(rotAngle>16)
												{
													xx=x4;
													zoom.ZoomDelta(-1);
												}
												else if(rotAngle>=8 && rotAngle<=16)
												{
													xx=x3;
													zoom.ZoomDelta(-1);
												}
												else if(rotAngle<8)
												{
													xx=x2;
													zoom.ZoomDelta(-1);
												}
											}
										}
									}
								}
							}
							
						}
					}
				}
			}
		}
		
	}
	

	
	
	void OnGUI()
	{
		// Nothing is drawn and the gun stays disabled while an object named Camera exists or any
		// pause, fail or complete flag is set.
		if( GameObject.Find("Camera")==null)
		{
		if(!UserInterface.pauseBool && !UserInterface.levelFailBool && !UserInterface.levelCompBool){
			if(Gun.Zooming)
			{
				pivotPoint = new Vector2(Screen.width / 2, Screen.height / 2);
				GUIUtility.RotateAroundPivot(rotAngle, pivotPoint);
				GUI.DrawTexture(new Rect(Screen.width * 0.44f, Screen.height * 0.05f, Screen.width * 0.4f, Screen.width * 0.4f),  xx);
			}
			zoom.enabled=true;
		
		}
		
		}
	}
}
