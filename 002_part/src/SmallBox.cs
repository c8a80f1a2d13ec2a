using UnityEngine;

/// <summary>
/// A half of the split block: a 1x1x1 cube at y 1.7 that rolls one tile for each swipe while
/// Boxactivity has it enabled, then has Boxactivity check the tile under it.
/// </summary>
public class SmallBox : MainBox
{
	protected override Vector3 HalfSize ()
	{
		return 0.5f * Vector3.one;
	}

	protected override void Land (Vector3 pDirection)
	{
		Vector3 tPosition = transform.position;
		transform.position = new Vector3 (Mathf.Round (tPosition.x), 1.7f, Mathf.Round (tPosition.z));
	}
}
