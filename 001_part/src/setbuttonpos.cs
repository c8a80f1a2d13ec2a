/*
 * Tracks a rectangle dragged with the left mouse button, in GUI coordinates. On release, it prints
 * that rectangle as a GUI.Button call scaled against a 1024 by 566 layout.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class setbuttonpos : MonoBehaviour
{
	private Vector2 startpoint;
	
	public bool resetflag;
	
	private int count = 0;
	
	private int button = 1;
	
	public float yvalue;
	
	public float xvalue;
	
	public float xsize;
	
	public float ysize;
	
	private float Width;
	
	private float Height;
	
	public virtual void Awake()
	{
		Width = Screen.width;
		Height = Screen.height;
	}
	
	public virtual void Update()
	{
		if ( Input.GetMouseButtonDown(0) )
		{
			// Mouse y counts up from the bottom while GUI y counts down from the top, so y is
			// flipped here.
			startpoint = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
			xvalue = Mathf.Round(startpoint.x);
			yvalue = Mathf.Round(startpoint.y);
		}
		if ( Input.GetMouseButton(0) )
		{
			xsize = Mathf.Round(Mathf.Abs(Input.mousePosition.x - startpoint.x));
			// The current mouse y is flipped the same way before the distance from the start is
			// taken.
			ysize = Mathf.Round(Mathf.Abs(startpoint.y - Screen.height + Input.mousePosition.y));
		}
		if ( Input.GetMouseButtonUp(0) )
		{
			print(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("if(GUI.Button(Rect(", xvalue), "*Width/1024,"), yvalue), "*Height/566,"), xsize), "*Width/1024,"), ysize), "*Height/566),))"));
		}
	}
	
	public virtual void Main()
	{
	}
}
