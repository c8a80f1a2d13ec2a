/*
 * Wraps a parameterless callback as an action that completes as soon as it runs, firing the stored
 * callback before the inherited internal one.
 */
using UnityEngine;

public class CCallFunc : CAction 
{
	// Call Back
	public delegate void CallBack();
	public CallBack animationCompleteCallBack;
	
	private void Start()
	{
		
	}
	
	public void actionWithCallBack( CallBack pCompletionCallBack )
	{
		animationCompleteCallBack = pCompletionCallBack;
	}
	
	public override void runAction()
	{
		meState = ActionState.ActionRun;
		
		// There is no duration, so completion happens inside the same runAction call.
		OnActionComplete();
	}
	
	protected override void OnActionComplete()
	{
		meState = ActionState.ActionComplete;
		
		if ( animationCompleteCallBack != null )
		{
			animationCompleteCallBack ();
		}
		
		if ( internalAnimationCallBack != null )
		{
			internalAnimationCallBack( this );
		}		
	}
}
