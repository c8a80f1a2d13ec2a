/*
 * Counts frames in each Update and, once more than updateInterval seconds of real time have
 * passed, turns the count into frames per second. OnGUI draws that value as a black label.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class FpsCounter : MonoBehaviour
{
	public float updateInterval = 0.5f;
	
	private double lastInterval;
	
	private int frames = 0;
	
	private float fps;
	
	public virtual void Start()
	{
		lastInterval = Time.realtimeSinceStartup;
		frames = 0;
	}
	
	public virtual void OnGUI()
	{
		GUI.depth = -1;
		GUI.color = Color.black;
		GUILayout.Label(RuntimeServices.op_Addition(string.Empty, fps.ToString("f2")));
	}
	
	public virtual void Update()
	{
		++frames;
		float timeNow = Time.realtimeSinceStartup;
		if ( timeNow > lastInterval + updateInterval )
		{
			// For example, 30 frames over 0.5 seconds gives 60, shown as "60.00".
			fps = (float)(frames/(timeNow - lastInterval));
			frames = 0;
			lastInterval = timeNow;
		}
	}
	
	public virtual void Main()
	{
	}
}
