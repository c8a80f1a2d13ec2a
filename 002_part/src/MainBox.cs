using UnityEngine;

/// <summary>
/// Rolls the block a quarter turn over its bottom edge for each swipe that Boxactivity records,
/// then has Boxactivity check the tiles under it. The block's local x axis is its long axis, up
/// while it stands; its centre is at y 2.2 standing and 1.7 lying.
/// </summary>
public class MainBox : MonoBehaviour
{
	#region VARIABLES
	// 0 standing, 1 lying along z, 2 lying along x
	public int longways;

	private Boxactivity mBoxactivity;
	private bool mIsRolling;
	private Vector3 mDirection;
	private Vector3 mPivot;
	private Vector3 mAxis;
	private float mfAngle;
	private Quaternion mStartRotation;
	#endregion

	#region UNITY_METHODS
	void Start ()
	{
		// The level's Boxactivity is on "bridge" where a "split" object exists, else on "MainCube".
		if (GameObject.Find ("split") == null)
		{
			mBoxactivity = GameObject.Find ("MainCube").GetComponent<Boxactivity> ();
		}
		else
		{
			mBoxactivity = GameObject.Find ("bridge").GetComponent<Boxactivity> ();
		}
	}

	void Update ()
	{
		if (mIsRolling)
		{
			Roll ();
		}
		else if (mBoxactivity.checkbaseflag)
		{
			mBoxactivity.checkbaseflag = false;
			mBoxactivity.checkbase ();
			mBoxactivity.animating = true;
		}
		else if (mBoxactivity.control)
		{
			TakeSwipe ();
		}
	}
	#endregion

	#region METHODS
	void TakeSwipe ()
	{
		if (mBoxactivity.RightClick)
		{
			mBoxactivity.RightClick = false;
			BeginRoll (Vector3.right);
		}
		else if (mBoxactivity.LeftClick)
		{
			mBoxactivity.LeftClick = false;
			BeginRoll (-Vector3.right);
		}
		else if (mBoxactivity.UpwardClick)
		{
			mBoxactivity.UpwardClick = false;
			BeginRoll (Vector3.forward);
		}
		else if (mBoxactivity.DownwardClick)
		{
			mBoxactivity.DownwardClick = false;
			BeginRoll (-Vector3.forward);
		}
	}

	void BeginRoll (Vector3 pDirection)
	{
		Vector3 tHalf = HalfSize ();
		mDirection = pDirection;
		mPivot = transform.position + new Vector3 (pDirection.x * tHalf.x, -tHalf.y, pDirection.z * tHalf.z);
		mAxis = Vector3.Cross (Vector3.up, pDirection);
		mStartRotation = transform.rotation;
		mfAngle = 0f;
		mIsRolling = true;
		// Swipes wait until the landing has been checked
		mBoxactivity.animating = false;
	}

	void Roll ()
	{
		float tLeft = 90f - mfAngle;
		float tStep = Mathf.Min (mBoxactivity.movingspeed * Time.deltaTime, tLeft);
		transform.RotateAround (mPivot, mAxis, tStep);
		mfAngle += tStep;
		if (tStep >= tLeft)
		{
			mIsRolling = false;
			transform.rotation = Quaternion.AngleAxis (90f, mAxis) * mStartRotation;
			Land (mDirection);
			mBoxactivity.checkbaseflag = true;
		}
	}

	/// <summary>
	/// Half the block's extent along each world axis in its present pose.
	/// </summary>
	protected virtual Vector3 HalfSize ()
	{
		return new Vector3 (longways == 2 ? 1f : 0.5f, longways == 0 ? 1f : 0.5f, longways == 1 ? 1f : 0.5f);
	}

	/// <summary>
	/// Notes the new pose and snaps the centre to the grid: whole tiles standing, a half tile
	/// along the long axis lying.
	/// </summary>
	protected virtual void Land (Vector3 pDirection)
	{
		int tLying = pDirection.x != 0 ? 2 : 1;
		if (longways == 0)
		{
			longways = tLying;
		}
		else if (longways == tLying)
		{
			longways = 0;
		}
		Vector3 tPosition = transform.position;
		transform.position = new Vector3 (Mathf.Round (tPosition.x * 2) / 2, longways == 0 ? 2.2f : 1.7f, Mathf.Round (tPosition.z * 2) / 2);
	}
	#endregion
}
