using UnityEngine;

// USAGE
// Animation Curve involves animating in seconds

public class CAnimateWithCurve : MonoBehaviour
{
	public AnimationCurve _Curve;
	
	private void Start()
	{
	}
	
	private void Update()
	{
		// Time.time counts seconds since the game started, not since this component began.
		OnCurveEvaluation( _Curve.Evaluate( Time.time ) );
	}

	public virtual void OnCurveEvaluation( float pEvaluatedValue )
	{
	}
}
