/*
 * Tests the game's small behaviours, each on its own bare object. Make creates a GameObject named
 * after the type, places it and adds the component. Each test then steps Host by frames or seconds
 * and checks positions, labels, colours, printed lines or callbacks. The tests that read the time
 * begin with Host.Run(5), so a behaviour that measured from time zero instead of from its own
 * start would fail them.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>Job 20: the small behaviours, each on a scene object of the host's.</summary>
public class BehaviourTests : GameTest
{
	static T Make<T>(Vector3 position = default(Vector3)) where T : MonoBehaviour
	{
		GameObject go = new GameObject(typeof(T).Name);
		go.transform.position = position;
		return go.AddComponent<T>();
	}

	/// <summary>Keeps what CAnimateWithCurve hands on.</summary>
	class CurveProbe : CAnimateWithCurve
	{
		public readonly List<float> Values = new List<float>();

		public override void OnCurveEvaluation(float pEvaluatedValue)
		{
			Values.Add(pEvaluatedValue);
		}
	}

	[Fact]
	public void FpsCounterLabelsTheFrameRateEveryHalfSecond()
	{
		Make<FpsCounter>();
		Host.Frames(10);
		// Before half a second has passed, the one label still holds 0.00. After it, the label
		// must be within 5 percent of 1 / Host.FrameTime, the only rate a fixed frame step can
		// give.
		Assert.Equal(new[] { "0.00" }, Host.Labels);
		Host.Run(0.5f);
		Assert.InRange(float.Parse(Assert.Single(Host.Labels)), 0.95f / Host.FrameTime, 1.05f / Host.FrameTime);
	}

	[Fact]
	public void SetButtonPosPrintsTheRectLineOfADrag()
	{
		Make<setbuttonpos>();
		Host.Frame();
		// A press at (100, 668), a drag to (300, 468) and a release. On the 768-pixel-high screen
		// the top-down y is 768 − 668 = 100, and the rect is 300 − 100 = 200 wide and 668 − 468 =
		// 200 high, as the expected line reads.
		Host.SetMouse(100, 668, true, true, false);
		Host.Frame();
		Host.SetMouse(300, 468, false, true, false);
		Host.Frame();
		Host.SetMouse(300, 468, false, false, true);
		Host.Frame();
		Assert.Contains("if(GUI.Button(Rect(100*Width/1024,100*Height/566,200*Width/1024,200*Height/566),))", Host.Output);
	}

	[Fact]
	public void TopAndDownBobsAboutItsPlaceAndGoesAfterItsTime()
	{
		Host.Run(5);
		TopAndDown bob = Make<TopAndDown>(new Vector3(0, 3, 0));
		bob._AnimationSpeed = 1;
		bob._timeTodestroy = 4;
		Host.Run(1);
		Assert.True(bob.transform.position.y > 3.9f);
		Host.Run(1);
		Assert.InRange(bob.transform.position.y, 2.9f, 3.1f);
		Host.Run(2.1f);
		// A destroyed Unity object compares equal to null, so this checks that the object was
		// removed once its 4 seconds had passed.
		Assert.True(bob == null);
	}

	[Fact]
	public void AnimateWithCurveEvaluatesFromItsOwnStart()
	{
		Host.Run(5);
		CurveProbe probe = Make<CurveProbe>();
		probe._Curve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 10));
		Host.Frames(26);
		Assert.Equal(0, probe.Values[0]);
		// 25 frames make half a second at this Host's step (the fade test below relies on the
		// same), so the linear curve gives 0 + (10 − 0) × 0.5 = 5.
		Assert.Equal(5, probe.Values[25], 3);
	}

	[Fact]
	public void CameraScriptKeepsItsTargetsScreenPosition()
	{
		GameObject camera = new GameObject("Camera");
		camera.AddComponent<Camera>();
		CameraScript script = camera.AddComponent<CameraScript>();
		script.cameratarget = new GameObject("Target").transform;
		script.cameratarget.position = new Vector3(0, 0, 10);
		Host.Frames(2);
		// A target straight ahead at depth 10 lands on the centre of the 1024 × 768 screen, and z
		// carries the depth.
		Assert.Equal(new Vector3(512, 384, 10), script.screenPos1);
		script.cameratarget.position = new Vector3(0, 2, 10);
		Host.Frame();
		Assert.True(script.screenPos1.y > 384);
	}

	[Fact]
	public void ChangeColorFadesOverItsDurationAndCallFuncCallsBackAtOnce()
	{
		GUITexture texture = Make<CChangeColorGUITexture>().gameObject.AddComponent<GUITexture>();
		texture.color = new Color(0, 0, 0, 0);
		CChangeColorGUITexture fade = texture.GetComponent<CChangeColorGUITexture>();
		List<string> calls = new List<string>();
		fade.internalAnimationCallBack = a => calls.Add("fade");
		fade.actionWith(texture, new Color(1, 1, 1, 1), 1);
		fade.runAction();
		Host.Frames(25);
		// A one-second fade from alpha 0 to 1 is half way after 25 frames, and its callback waits
		// for completion, which comes within 51 frames.
		Assert.Equal(0.5f, texture.color.a, 3);
		Assert.Empty(calls);
		Host.Frames(26);
		Assert.Equal(1, texture.color.r, 3);
		Assert.Equal(ActionState.ActionComplete, fade.meState);
		CCallFunc call = Make<CCallFunc>();
		call.actionWithCallBack(() => calls.Add("caller"));
		call.internalAnimationCallBack = a => calls.Add("internal " + a.meState);
		call.runAction();
		// CCallFunc does its work inside runAction: the caller's callback runs first, then the
		// internal one, with the state already ActionComplete.
		Assert.Equal(new[] { "fade", "caller", "internal ActionComplete" }, calls);
	}

	[Fact]
	public void EventManagerReachesItsSubscribers()
	{
		List<string> heard = new List<string>();
		EventManager.GameEvent pause = () => heard.Add("pause"), resume = () => heard.Add("resume"), retry = () => heard.Add("retry");
		EventManager.Pause += pause;
		EventManager.Resume += resume;
		EventManager.Retry += retry;
		EventManager.PauseTrigger();
		EventManager.ResumeTrigger();
		EventManager.RetryTrigger();
		// EventManager's events are static and outlive each test, so the handlers are removed
		// before any assert can fail.
		EventManager.Pause -= pause;
		EventManager.Resume -= resume;
		EventManager.Retry -= retry;
		Assert.Equal(new[] { "pause", "resume", "retry" }, heard);
	}

	[Fact]
	public void AddComponentAddsNothingWhileItsFlagsAreOff()
	{
		AddComponent adder = Make<AddComponent>(new Vector3(2.4f, 0, 3.6f));
		new GameObject("Child").transform.parent = adder.transform;
		Host.Frames(3);
		Assert.Empty(adder.GetComponentsInChildren<Rigidbody>());
		Assert.Empty(adder.GetComponentsInChildren<BoxCollider>());
		Assert.Equal(new Vector3(2.4f, 0, 3.6f), adder.transform.position);
	}
}
