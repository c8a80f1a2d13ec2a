using UnityEngine;

public class CChangeColorGUITexture : CAction 
{
	public GUITexture _TargetTexture;
	public Vector4 _StartColor 			= new Vector4( 0f, 0f, 0f, 0f );
	public Vector4 _DestinationColor 	= new Vector4( 0f, 0f, 0f, 0f );

	// color 
	private Color mColor 				= new Color( 0f, 0f, 0f, 0f );
	
	// Internal
	private Vector4 mvNormalized 		= new Vector4( 0f, 0f, 0f, 0f );
	private float mfDistanceMagnitude	= 0f;
	private Vector4 mvColor4d			= new Vector4( 0f, 0f, 0f, 0f );
	
	private float mfCompletion			= 0f;
	/// <summary>
	/// Completion gained per second of progress: a 0.5 s duration gives 2.
	/// </summary>
	private float mfRate				= 0f;

	// Animate the color
	public void actionWith( GUITexture pTexture, Color pEndColor, float pDuration )
	{
		// Only the end colour is stored here; the start colour is read from the texture when
		// runAction runs.
		_DestinationColor.Set( pEndColor.r, pEndColor.g, pEndColor.b, pEndColor.a );  
		_Duration			=	pDuration;
		_TargetTexture		=	pTexture;
	}
	
	public override void runAction()
	{	
		// With no texture the state is left as it was, so Update never advances.
		if ( _TargetTexture == null )
		{
			return;
		}
		
		// Take the startColor from the original object
		Color tInitialColor 	= _TargetTexture.color;
		_StartColor.Set( tInitialColor.r, tInitialColor.g, tInitialColor.b, tInitialColor.a );
		
		// A zero or negative duration snaps straight to the end colour.
		if( _Duration <= 0f )
		{
			_TargetTexture.color = ( Color )_DestinationColor;
			OnActionComplete ();
		}
		else
		{			
			// set the action state to run
			meState = ActionState.ActionRun;
			
			// setup the deltas
			mfRate				= 1f / _Duration;
			// Calculate the direction
			mvNormalized.Set( _DestinationColor.x - _StartColor.x, _DestinationColor.y - _StartColor.y, _DestinationColor.z - _StartColor.z, _DestinationColor.w - _StartColor.w );
			
			// Find the distance than the component has to travel
			mfDistanceMagnitude	= Mathf.Sqrt( Vector4.SqrMagnitude( mvNormalized ) );
			
			// normalize the direction
			mvNormalized		= Vector4.Normalize( mvNormalized );
			
			// setup the animation variables
			mfCompletion		= 0f;
			
			// setup variables used for finding the color
			mvColor4d.Set( _StartColor.x, _StartColor.y, _StartColor.z, _StartColor.w );
		}
	}
	
	/// <summary>
	/// Sets the colour to start + completion × (destination − start), since the normalised
	/// direction times the distance is just that difference. For example, alpha 0 to 1 at
	/// completion 0.25 gives 0.25. Needs runAction to have set the direction first.
	/// </summary>
	public override void setCompletion( float completion )
	{
		// find how much it has to travel wrt time
		mvColor4d.Set( mfDistanceMagnitude * mvNormalized.x, mfDistanceMagnitude * mvNormalized.y, mfDistanceMagnitude * mvNormalized.z, mfDistanceMagnitude * mvNormalized.w );

		// find where it should be at
		mvColor4d.Set( completion * mvColor4d.x, completion * mvColor4d.y, completion * mvColor4d.z, completion * mvColor4d.w );
		
		// find where it should be based upon the start position
		mvColor4d.Set( _StartColor.x + mvColor4d.x, _StartColor.y + mvColor4d.y, _StartColor.z + mvColor4d.z, _StartColor.w + mvColor4d.w );
		
		// set the component to that position
		mColor.r = mvColor4d.x;
		mColor.g = mvColor4d.y;
		mColor.b = mvColor4d.z;
		mColor.a = mvColor4d.w;
		_TargetTexture.color = mColor;
	}	
	
	#region Internal Methods
	/// <summary>
	/// Performs the transform.
	/// </summary>
	private void performAction()
	{
		// Progress past 1 is clamped so the end colour is reached exactly before completing.
		if ( mfCompletion >= 0 && mfCompletion < 1 )
		{
			// set the completion
			setCompletion( mfCompletion );
		}
		else if ( mfCompletion >= 1 )
		{
			mfCompletion 		= 1;
			setCompletion( mfCompletion );
			OnActionComplete();
		}
	}
	#endregion
	
	#region Unity3D implementation
	private void Update () 
	{
		// check whether self updation is on and if action is not complete
		if( _SelfUpdate && meState == ActionState.ActionRun )
		{
			// When _FrameRateDependant is false each frame adds a fixed 0.02 s, so a 1 s fade
			// takes 50 frames at any frame rate.
			if( !_FrameRateDependant )
			{
				// calculate the progress
				mfCompletion	+=	0.02f * mfRate;
			}
			else
			{
				// calculate the progress wrt time
				mfCompletion 	+= 	Time.deltaTime * mfRate;		
			}
			
			// update the position
			performAction();
		}
	}
	#endregion
}
