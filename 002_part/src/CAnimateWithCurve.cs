using UnityEngine;

// USAGE
// Animation Curve involves animating in seconds

public class CAnimateWithCurve : MonoBehaviour
{
	public AnimationCurve _Curve;
	
	private float mfStartTime;
	
	private void Start()
	{
		mfStartTime = Time.time;
	}
	
	private void Update()
	{
		// The curve runs from this component's start.
		OnCurveEvaluation( _Curve.Evaluate( Time.time - mfStartTime ) );
	}

	public virtual void OnCurveEvaluation( float pEvaluatedValue )
	{
	}
}
