using UnityEngine;

public enum ActionState
{
	ActionIdle,
	ActionRun,
	ActionComplete
}

/// <summary>
/// Base of the timed actions: runAction starts one, setCompletion applies a point of its progress,
/// and OnActionComplete ends it and tells whoever ran it through internalAnimationCallBack.
/// </summary>
public abstract class CAction : MonoBehaviour
{
	public delegate void ActionCallBack( CAction pAction );
	public ActionCallBack internalAnimationCallBack;

	public ActionState meState			= ActionState.ActionIdle;
	public float _Duration				= 0f;
	// Update advances the action by itself while this is on
	public bool _SelfUpdate				= true;
	// Progress by Time.deltaTime instead of a fixed 0.02 s a frame
	public bool _FrameRateDependant		= false;

	public abstract void runAction();

	public virtual void setCompletion( float completion )
	{
	}

	protected virtual void OnActionComplete()
	{
		meState = ActionState.ActionComplete;

		if ( internalAnimationCallBack != null )
		{
			internalAnimationCallBack( this );
		}
	}
}
