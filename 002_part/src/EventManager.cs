/*
 * Holds static parameterless game events that other scripts subscribe to. The trigger methods
 * raise Resume, Pause or Retry. Resume and Pause print a message when nothing is subscribed.
 */
using UnityEngine;

public class EventManager:MonoBehaviour
{
	public delegate void GameEvent();

	public static event GameEvent GameStart;

	public static event GameEvent Home;

	public static event GameEvent GameOver;

	public static event GameEvent Resume;

	public static event GameEvent Pause;

	public static event GameEvent Retry;



	void Update ()
	{

	}


	public static void ResumeTrigger()
	{
		if (Resume != null) { 
			Resume ();
		} else {
			print ("reference is missing");
		}

	}

	public static void PauseTrigger()
	{
		if (Pause != null) { 
			Pause ();
		} else {
			print ("reference is missing");
		}
	}



	/// <summary>
	/// Unlike the other two triggers, this one does nothing at all when Retry has no subscriber.
	/// </summary>
	public static void RetryTrigger()
	{
		if (Retry != null) {
			Retry ();
		}
	}
}
