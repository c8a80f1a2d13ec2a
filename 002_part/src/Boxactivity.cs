/*
 * Runs the block puzzle's play loop. OnGUI turns a swipe into one of four direction flags.
 * checkbase reads the tiles under the moved block and reacts by their tag. Update drops tiles
 * under a falling block and rejoins the two halves on levels that split. The shared flag control
 * gates all of this: a hole, an upright LW or a boundry result clears it, which stops input and
 * hands play to nextlevel or reset. Start subscribes Pause, Resume and Retry to EventManager, and
 * Retry and OnDestroy remove them again.
 */
using UnityEngine;
using System.Collections;

public class Boxactivity : MonoBehaviour {

	/// <summary>
	/// Counts each checkbase call in which neither sample point lands on a boundry tile.
	/// </summary>
	public int steps;
	GameObject mainbox;
	/// <summary>
	/// The block that swipes move: the whole cube, or the half last tapped. checkbase, Update and
	/// crosscheck branch on its name.
	/// </summary>
	public GameObject target;
	
	public GameObject mainbox1;
	public GameObject mainbox2;
	
	/// <summary>
	/// Tile objects last hit by checkbase's two downward rays. A missed ray keeps the previous
	/// object.
	/// </summary>
	private GameObject point1obj;
	private GameObject point2obj;
	
	public float movingspeed = 400.0f;
	private Rect rect_right, rect_up, rect_left, rect_down;
	private MainBox mainboxscript;
	
	private SmallBox smallboxscript1;
	private SmallBox smallboxscript2;
	
	float width1, height1;
	/// <summary>
	/// Screen positions of press and release. Ipoint is zeroed after each release so that a swipe
	/// is read only once.
	/// </summary>
	public Vector2 Ipoint, Fpoint;
	
	/// <summary>
	/// Spawn points of the two halves for the tile named split. The split1 tile uses cube11pos and
	/// cube21pos, which only level24 sets; on any other level they stay at the origin.
	/// </summary>
	private Vector3 cube1pos, cube2pos;
	
	private Vector3 cube11pos, cube21pos;
	
	/// <summary>
	/// Direction flags set by OnGUI from a swipe; this class only ever sets them to true.
	/// </summary>
	public bool LeftClick, RightClick, UpwardClick, DownwardClick;
	/// <summary>
	/// Cleared once the block falls. While it is false, OnGUI ignores input and Update knocks out
	/// the tiles under the block each frame.
	/// </summary>
	public bool control = true;
	
	public bool checkbaseflag;
	public bool baseflag;
	bool displayScore;
	public bool animating = true;
	bool restartflag;
	public bool levelcompletedflag;
	
	/// <summary>
	/// Toggle state per cross, plate and danger tile. checkcross and checkplate return indices 0 to
	/// 6, so the cross and plate arrays need length 7 to take any name.
	/// </summary>
	public bool[] crossstatus;
	public bool[] platestatus;
	public bool[] dangerstatus;
	
	public int levelindex;
	
	private string oldbase = string.Empty;
	
	/// <summary>
	/// Tags under the two sample points from the last checkbase call. A missed ray keeps the
	/// previous tag.
	/// </summary>
	string point1base, point2base;
	
	bool loopflag;
	
	ScreenManager _screenManger;
	
	void Awake()
	{
		// Awake expects an object named ScreenManager in the scene; Find returns null otherwise,
		// and the GetComponent call then throws.
		_screenManger = GameObject.Find("ScreenManager").GetComponent<ScreenManager>();
		_screenManger.LoadScreen("GamePlay");
		
		levelcompletedflag = false;
		baseflag = true;
		// Holds the displayed level number; reset maps it to a scene name.
		levelindex = LevelHandler.Instance._CurrentLevelNo;
		displayScore = false;
		
		checkbaseflag = false;
		
		
		mainbox = GameObject.Find("MainCube");
		mainboxscript = mainbox.GetComponent<MainBox>();
		
		target = GameObject.Find("MainCube");
		
		// Only these five scenes look up the halves and their spawn points. On any other scene
		// both SmallBox references stay null.
		if(Application.loadedLevelName == "level9" || Application.loadedLevelName == "level17"
		   || Application.loadedLevelName == "level18" || Application.loadedLevelName == "level21"
		   || Application.loadedLevelName == "level24")
		{
			mainbox1 = GameObject.Find("MainCube1");
			mainbox2 = GameObject.Find("MainCube2");
			
			if(Application.loadedLevelName == "level9")
			{
				cube1pos = new Vector3(-8, 1.7f, 3);
				cube2pos = new Vector3(-13, 1.7f, 3);
			}
			else if(Application.loadedLevelName == "level17")
			{
				cube1pos = new Vector3(-11, 1.7f, 0);
				cube2pos = new Vector3(-9, 1.7f, -4);
			}
			else if(Application.loadedLevelName == "level18")
			{
				cube1pos = new Vector3(-6, 1.7f, 2);
				cube2pos = new Vector3(-6, 1.7f, -5);
			}
			else if(Application.loadedLevelName == "level21")
			{
				cube1pos = new Vector3(0, 1.7f, 4);
				cube2pos = new Vector3(2, 1.7f, 5);
			}
			else if(Application.loadedLevelName == "level24")
			{
				cube1pos = new Vector3(-10, 1.7f, 5);
				cube2pos = new Vector3(-3, 1.7f, -2);
				cube11pos = new Vector3(2, 1.7f, -6);
				cube21pos = new Vector3(7, 1.7f, 0);
			}
			
			smallboxscript1 = mainbox1.GetComponent<SmallBox>();
			smallboxscript2 = mainbox2.GetComponent<SmallBox>();
			
			// The halves start hidden. A split tile activates them, and the merge in Update hides
			// them again.
			mainbox1.active = false;
			mainbox2.active = false;
		}
		
		control = true;
		
		Resources.UnloadUnusedAssets();
	}
	
	void Start()
	{
		EventManager.Pause += new EventManager.GameEvent(Pause);
		EventManager.Resume += new EventManager.GameEvent(Resume);
		EventManager.Retry += new EventManager.GameEvent(Retry);
		
	}
	
	void OnGUI()
	{
		if(control)
		{
			if(Input.GetMouseButtonDown(0))
			{
				// && binds tighter than ||, so this reads: on iPhone only with exactly one touch,
				// on any other platform always.
				if(Application.platform == RuntimePlatform.IPhonePlayer 
				   && Input.touchCount == 1 || Application.platform != RuntimePlatform.IPhonePlayer)
				{
					Ipoint = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
					
					// An inactive cube means the block is split, so a tap ray picks which piece to
					// drive. The hit piece becomes target and its script is enabled.
					if(!mainbox.active)
					{	
						Ray ray = Camera.main.ScreenPointToRay(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
						RaycastHit hit;
						
						if (Physics.Raycast(ray, out hit, 100))
						{		
							if(hit.collider.tag == "maincube" || hit.collider.tag == "cube1" || hit.collider.tag == "cube2")
							{
								target = hit.collider.gameObject;
								
								if(hit.collider.tag == "maincube")
								{
									mainboxscript.enabled = true;
								}
								else if(hit.collider.tag == "cube1")
								{
									if(mCreatedSplitPopUp != null)
										Destroy(mCreatedSplitPopUp);
									mainboxscript.enabled = false;
									smallboxscript1.enabled = true;
									smallboxscript2.enabled = false;
								}
								else if(hit.collider.tag == "cube2")
								{
									if(mCreatedSplitPopUp != null)
										Destroy(mCreatedSplitPopUp);
									mainboxscript.enabled = false;
									smallboxscript1.enabled = false;
									smallboxscript2.enabled = true;
								}
							}
						}
					}
				}
			}
			
			// OnGUI can run several times in a frame while GetMouseButtonUp stays true. Every
			// branch below zeroes Ipoint, so the Ipoint test makes later calls in that frame skip
			// the swipe.
			if(Input.GetMouseButtonUp(0) && Ipoint != Vector2.zero && animating)
			{
				if(Application.platform == RuntimePlatform.IPhonePlayer 
				   && Input.touchCount == 1 || Application.platform != RuntimePlatform.IPhonePlayer)
				{
					Fpoint = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
					Vector2 direction = Fpoint - Ipoint;
					
					// A release within 30 pixels of the press is a tap. Anything longer must lie
					// within 45 degrees of an axis: a drag of (100, 40) is 21.8 degrees from
					// right, so it sets RightClick. An exact diagonal (50, 50) is 45 degrees from
					// both right and up, fails every < 45 test and sets nothing.
					if(direction.magnitude > 30)
					{
						if(Vector2.Angle(Vector2.right, direction) < 45)
						{
							RightClick = true;
							Ipoint = Vector2.zero;
						}
						else if(Vector2.Angle(-Vector2.right, direction) < 45)
						{
							LeftClick = true;
							Ipoint = Vector2.zero;
						}
						else if(Vector2.Angle(Vector2.up, direction) < 45)
						{
							UpwardClick = true;
							Ipoint = Vector2.zero;
						}
						else if(Vector2.Angle(-Vector2.up, direction) < 45)
						{
							DownwardClick = true;
							Ipoint = Vector2.zero;
						}
						else
						{
							Ipoint = Vector2.zero;
						}
					}
					else
					{
						Ipoint = Vector2.zero;
						Fpoint = Vector2.zero;
					}
				}
			}
		}
	}
	 
	void Update()
	{
		// After control drops, each frame casts short rays down from the block. Any tile hit
		// becomes a falling body without a collider, so the ground under the block falls with it.
		if(!control)
		{
			Vector3 point1;
			Vector3 point2;
			Vector3 point;
			
			RaycastHit hit;
			if(target.name == "MainCube")
			{
				// Samples the centre and 0.8 units each way along the cube's own right axis.
				point1 = mainbox.transform.position + 0.8f * mainbox.transform.right;
				point2 = mainbox.transform.position - 0.8f * mainbox.transform.right;
				point = mainbox.transform.position;
				
				if(Physics.Raycast(point1, -Vector3.up, out hit, 2.0f))
				{
					hit.collider.GetComponent<Rigidbody>().isKinematic = false;
					hit.collider.GetComponent<Rigidbody>().useGravity = true;
					// Raycasts skip disabled colliders, so the same tile is not hit again next
					// frame.
					hit.collider.enabled = false;
				}
				if(Physics.Raycast(point2, -Vector3.up, out hit, 2.0f))
				{
					hit.collider.GetComponent<Rigidbody>().isKinematic = false;
					hit.collider.GetComponent<Rigidbody>().useGravity = true;
					hit.collider.enabled = false;
				}
				if(Physics.Raycast(point, -Vector3.up, out hit, 2.0f))
				{
					hit.collider.GetComponent<Rigidbody>().isKinematic = false;
					hit.collider.GetComponent<Rigidbody>().useGravity = true;
					hit.collider.enabled = false;
				}
			}
			else if(target.name == "MainCube1" || target.name == "MainCube2")
			{
				point1 = mainbox1.transform.position;
				point2 = mainbox2.transform.position;
				
				// A half only pulls its tiles down once its own rigidbody uses gravity, that is,
				// once it is the piece falling.
				if(Physics.Raycast(point1, -Vector3.up, out hit, 2.0f) && mainbox1.GetComponent<Rigidbody>().useGravity)
				{
					hit.collider.GetComponent<Rigidbody>().isKinematic = false;
					hit.collider.GetComponent<Rigidbody>().useGravity = true;
					hit.collider.enabled = false;
				}
				if(Physics.Raycast(point2, -Vector3.up, out hit, 2.0f) && mainbox2.GetComponent<Rigidbody>().useGravity)
				{
					hit.collider.GetComponent<Rigidbody>().isKinematic = false;
					hit.collider.GetComponent<Rigidbody>().useGravity = true;
					hit.collider.enabled = false;
				}
			}
		}
		
		if(Application.loadedLevelName == "level9" || Application.loadedLevelName == "level17"
		   || Application.loadedLevelName == "level18" || Application.loadedLevelName == "level21"
		   || Application.loadedLevelName == "level24")
		{
			// Rounds each half to the grid and rejoins them when they sit in adjacent cells along
			// x or along z.
			if(!mainbox.active && animating && control)
			{
				float dis1, dis2, center1, center2;
				
				dis1 = Mathf.Round(mainbox1.transform.position.x) - Mathf.Round(mainbox2.transform.position.x);
				dis2 = Mathf.Round(mainbox1.transform.position.z) - Mathf.Round(mainbox2.transform.position.z);
				
				center1 = (Mathf.Round(mainbox1.transform.position.x) + Mathf.Round(mainbox2.transform.position.x))/2;
				center2 = (Mathf.Round(mainbox1.transform.position.z) + Mathf.Round(mainbox2.transform.position.z))/2;
				
				// For example, halves at x 3.2 and 4.0 with the same z of 5 round to 3 and 4. That
				// gives dis1 = -1 and dis2 = 0, the second test passes, and the block is rebuilt
				// at (3.5, 1.7, 5). Halves rounding to the same cell give 0 and 0 and also merge.
				if(Mathf.Abs(dis1) <= 0.1 && Mathf.Abs(dis2) <= 1.1f || Mathf.Abs(dis2) <= 0.1 && Mathf.Abs(dis1) <= 1.1f)
				{
					mainbox1.active = false;
					mainbox2.active = false;
					
					// A gap along x turns the cube about the z axis and sets longways 2; otherwise
					// it turns about x and sets longways 1. RotateAround pivots on this object's
					// position, so the cube's position is overwritten just below.
					if(Mathf.Abs(dis1) > Mathf.Abs(dis2))
					{
						mainbox.transform.RotateAround(transform.position, Vector3.forward, 90);
						mainboxscript.longways = 2;
					}
					else
					{
						mainbox.transform.RotateAround(transform.position, Vector3.right, 90);
						mainboxscript.longways = 1;
					}
					
					Vector3 temp = mainbox.transform.position;
					temp.x = center1;
					temp.z = center2;
					temp.y = 1.7f;
					
					mainbox.transform.position = temp;
					
					GetComponent<AudioSource>().clip = LevelHandler.Instance.joining;
					GetComponent<AudioSource>().Play();
					
					// Target returns to the whole cube, so checkbase and Update use its two-point
					// sampling again.
					mainbox.active = true;
					mainboxscript.enabled = true;
					target = GameObject.Find("MainCube");
				}
			}
		}
	}
	
	/// <summary>
	/// Reads the tiles under the target and applies their effect. The whole cube is sampled 0.5
	/// units each way along its right axis, and a half at its centre twice; each ray reaches 1.6
	/// units down. Any other target name leaves both points at the origin.
	/// </summary>
	public void checkbase()
	{
		Vector3 point1 = new Vector3();
		Vector3 point2 = new Vector3();
		
		if(target.name == "MainCube")
		{
			point1 = target.transform.position + 0.5f*target.transform.right;
			point2 = target.transform.position - 0.5f*target.transform.right;
		}
		else if(target.name == "MainCube1" || target.name == "MainCube2")
		{
			point1 = target.transform.position;
			point2 = target.transform.position;
		}
		
		RaycastHit hit1;
			
		if(Physics.Raycast(point1, -Vector3.up, out hit1, 1.6f))
		{
			point1base = hit1.collider.tag;
			point1obj = hit1.collider.gameObject;
		}

		if(Physics.Raycast(point2, -Vector3.up, out hit1, 1.6f))
		{
			point2base = hit1.collider.tag;
			point2obj = hit1.collider.gameObject;
		}
		
		// With neither point on a boundry, the move counts as a step. Matching tags then mean both
		// ends rest on the same kind of tile.
		if(point1base != "boundry" && point2base != "boundry")
		{
			steps++;
			
			if(point1base == point2base)
			{
				oldbase = point1base;
				
				// Height above 2 picks between two clips. The merge places the block at y 1.7, so
				// a freshly merged block takes the second clip.
				if(point1base == "NW")
				{
					if(target.transform.position.y > 2)
					{
						GetComponent<AudioSource>().clip = LevelHandler.Instance.H2VNW;
						GetComponent<AudioSource>().Play();
					}
		            else
					{
						GetComponent<AudioSource>().clip = LevelHandler.Instance.V2HNW;
						GetComponent<AudioSource>().Play();
					}
				}
				
				else if(point1base == "hole" && target.name == "MainCube")
				{
					// Only the whole cube drops into a hole. Input stops, the two tiles under it
					// and the cube get gravity, and nextlevel shows the level-complete screen two
					// seconds later.
					AudioSource SoundBase = GetComponent<AudioSource>();
					SoundBase.clip = LevelHandler.Instance.hole;
					SoundBase.Play();
					
					control = false;
					
					Rigidbody rigidbody = point1obj.GetComponent<Rigidbody>();
					rigidbody.isKinematic = false;
					rigidbody.useGravity = true;
					
					rigidbody =  point2obj.GetComponent<Rigidbody>();
					rigidbody.isKinematic = false;
					rigidbody.useGravity = true;
					
					rigidbody = mainbox.GetComponent<Rigidbody>();
					rigidbody.isKinematic = false;
					rigidbody.useGravity = true;
					
					Vector3 temp = mainbox.GetComponent<BoxCollider>().size;
					mainbox.GetComponent<BoxCollider>().size = 0.9f*temp;
					
					StartCoroutine(nextlevel());
				}
				
				else if(point1base == "LW")
				{
					GetComponent<AudioSource>().clip = LevelHandler.Instance.LW;
					GetComponent<AudioSource>().Play();
					
					// Above height 2 the boundry clip replaces the LW one. The block and both
					// tiles under it then fall before reset reloads the level.
					if(target.transform.position.y > 2)
					{
						GetComponent<AudioSource>().clip = LevelHandler.Instance.boundry;
						GetComponent<AudioSource>().Play();
						
						control = false;
						
						point1obj.GetComponent<Rigidbody>().isKinematic = false;
						point1obj.GetComponent<Rigidbody>().useGravity = true;

						point2obj.GetComponent<Rigidbody>().isKinematic = false;
						point2obj.GetComponent<Rigidbody>().useGravity = true;

						mainbox.GetComponent<Rigidbody>().isKinematic = false;
						mainbox.GetComponent<Rigidbody>().useGravity = true;
						
						StartCoroutine(reset());
					}
				}
				
				else if(point1base == "cross")
				{
					if(target.transform.position.y > 2)
					{
						GetComponent<AudioSource>().clip = LevelHandler.Instance.cross;
						GetComponent<AudioSource>().Play();
						
						// A cross toggles only when the target is above height 2. Names past
						// cross5 all map to index 6.
						int temp = checkcross(point1obj.name);
						
						if(!crossstatus[temp])
						{
							crossstatus[temp] = true;
						}
						else
						{
							crossstatus[temp] = false;
						}
					}
					else
					{
						GetComponent<AudioSource>().clip = LevelHandler.Instance.H2VNW;
						GetComponent<AudioSource>().Play();
					}
				}
				
				else if(point1base == "split" && target.name == "MainCube")
				{
					print("splited");
					
					// Splitting needs the whole cube above height 2 on the split tile.
					if(target.transform.position.y > 2)
					{
						// The popup comes only with a split. It goes when a half is tapped or it
						// is closed.
						mCreatedSplitPopUp = Instantiate(GameGUI_ipad.instance._SplitPopUpPrefab) as GameObject;
						
						GetComponent<AudioSource>().clip = LevelHandler.Instance.split;
						GetComponent<AudioSource>().Play();
						
						mainbox.active = false;
						
						// Both half scripts stay off until OnGUI's tap selects one, so neither
						// half moves right after the split.
						smallboxscript1.enabled = false;
						smallboxscript2.enabled = false;
						
						// Any other split tile name leaves the halves where they last were.
						if(point1obj.name == "split")
						{
							mainbox1.transform.position = cube1pos;
							mainbox2.transform.position = cube2pos;
						}
						else if(point1obj.name == "split1")
						{
							mainbox1.transform.position = cube11pos;
							mainbox2.transform.position = cube21pos;
						}
						
						mainbox1.active = true;
						mainbox2.active = true;
						
						checkbaseflag = false;
					}
					else
					{
						GetComponent<AudioSource>().clip = LevelHandler.Instance.H2VNW;
						GetComponent<AudioSource>().Play();
					}
				}
				
				else if(point1base == "plate")
				{
					GetComponent<AudioSource>().clip = LevelHandler.Instance.plate;
					GetComponent<AudioSource>().Play();
					
					// Either branch flips the plate's flag and then runs crosscheck.
					int temp = checkplate(point1obj.name);
					
					if(!platestatus[temp])
					{
						platestatus[temp] = true;
						StartCoroutine(crosscheck());
					}
					else
					{
						platestatus[temp] = false;
						StartCoroutine(crosscheck());
					}
				}
				
				else if(point1base == "bridge")
				{
					GetComponent<AudioSource>().clip = LevelHandler.Instance.bridge;
					GetComponent<AudioSource>().Play();
				}
			}
			else
			{
				// With mixed tags, a plate under point1 takes precedence over one under point2, so
				// one move toggles at most one plate. Other mixes only choose a clip.
				if(point1base == "plate")
				{
					GetComponent<AudioSource>().clip = LevelHandler.Instance.plate;
					GetComponent<AudioSource>().Play();
					
					int temp = checkplate(point1obj.name);
					
					if(!platestatus[temp])
					{
						platestatus[temp] = true;
						StartCoroutine(crosscheck());
					}
					else
					{
						platestatus[temp] = false;
						StartCoroutine(crosscheck());
					}
				}
				else if(point2base == "plate")
				{
					GetComponent<AudioSource>().clip = LevelHandler.Instance.plate;
					GetComponent<AudioSource>().Play();
					
					int temp = checkplate(point2obj.name);
					
					if(!platestatus[temp])
					{
						platestatus[temp] = true;
						StartCoroutine(crosscheck());
					}
					else
					{
						platestatus[temp] = false;
						StartCoroutine(crosscheck());
					}
				}
				else if(point1base == "LW" || point2base == "LW")
				{
					GetComponent<AudioSource>().clip = LevelHandler.Instance.LW;
					GetComponent<AudioSource>().Play();
				}
				else if(point1base == "bridge" || point2base == "bridge")
				{
					GetComponent<AudioSource>().clip = LevelHandler.Instance.bridge;
					GetComponent<AudioSource>().Play();
				}
				else
				{
					GetComponent<AudioSource>().clip = LevelHandler.Instance.H2VNW;
					GetComponent<AudioSource>().Play();
				}
			}
		}
		
		else if(point1base == "boundry" || point2base == "boundry")
		{
			// One or both points are on a boundry. Input stops, both sampled tiles fall with their
			// colliders off, and reset reloads the level after three seconds.
			control = false;
			
			point1obj.GetComponent<Rigidbody>().isKinematic = false;
			point1obj.GetComponent<Rigidbody>().useGravity = true;
			point1obj.GetComponent<Collider>().isTrigger = true;
			point1obj.GetComponent<Collider>().enabled = false;
			
			point2obj.GetComponent<Rigidbody>().isKinematic = false;
			point2obj.GetComponent<Rigidbody>().useGravity = true;
			point2obj.GetComponent<Collider>().isTrigger = true;
			point2obj.GetComponent<Collider>().enabled = false;
			
			// For a half both rays start from one point, so they return the same hit and the half
			// drops straight.
			if(point1base == point2base)
			{
				target.GetComponent<Rigidbody>().isKinematic = false;
				target.GetComponent<Rigidbody>().useGravity = true;
			}
			else
			{
				if(point1base == "boundry")
				{
					target.GetComponent<Rigidbody>().isKinematic = false;
					target.GetComponent<Rigidbody>().useGravity = true;
					
					if(target.name == "MainCube")
					{
						// Opposite velocity changes at the two ends, 20 down at the boundry end
						// and 20 up at the other, tip the cube over the edge.
						target.GetComponent<Rigidbody>().AddForceAtPosition(-20.0f*Vector3.up, point1, ForceMode.VelocityChange);
						target.GetComponent<Rigidbody>().AddForceAtPosition(20.0f*Vector3.up, point2, ForceMode.VelocityChange);
					}
				}
				else if(point2base == "boundry")
				{
					mainbox.GetComponent<Rigidbody>().isKinematic = false;
					mainbox.GetComponent<Rigidbody>().useGravity = true;
					
					if(target.name == "MainCube")
					{
						mainbox.GetComponent<Rigidbody>().AddForceAtPosition(20.0f*Vector3.up, point1, ForceMode.VelocityChange);
						mainbox.GetComponent<Rigidbody>().AddForceAtPosition(-20.0f*Vector3.up, point2, ForceMode.VelocityChange);
					}
				}
			}
			
			GetComponent<AudioSource>().clip = LevelHandler.Instance.boundry;
			GetComponent<AudioSource>().Play();
			
			StartCoroutine(reset());
		}
	}
	
	/// <summary>
	/// After a plate toggle, checks whether the half that is not the target now stands on a
	/// boundry, and drops it if so. It waits one physics step first so the ray sees the colliders
	/// after that step. For the whole cube it only waits.
	/// </summary>
	IEnumerator crosscheck()
	{
		if(target.name == "MainCube")
		{
			yield return new WaitForFixedUpdate();
		}
		else
		{
			yield return new WaitForFixedUpdate();
	
			Vector3 point3 = new Vector3();
			Vector3 point4 = new Vector3();
			
			string point3base = string.Empty, point4base = string.Empty;
			GameObject point3obj = null;
			GameObject	point4obj = null;
			
			if(mainbox1 == null)
			{
				mainbox1 = GameObject.Find("MainCube1");
			}
	
			if(mainbox2 == null)
			{
				mainbox2 = GameObject.Find("MainCube2");
			}
			
			// Samples the half that is not the target; both points are the same centre.
			if(target.name == "MainCube1")
			{
				point3 = mainbox2.transform.position;
				point4 = mainbox2.transform.position;
			}
			else
			{
				point3 = mainbox1.transform.position;
				point4 = mainbox1.transform.position;
			}
			
			// Only an active half is sampled. While the halves are hidden both tags stay empty and
			// nothing drops.
			if(mainbox1 != null)
			{
				if(mainbox1.active)
				{
					RaycastHit hit1;
					
					if(Physics.Raycast(point3, -Vector3.up, out hit1, 1.6f))
					{
						point3base = hit1.collider.tag;
						point3obj = hit1.collider.gameObject;
					}
			
					if(Physics.Raycast(point4, -Vector3.up, out hit1, 1.6f))
					{
						point4base = hit1.collider.tag;
						point4obj = hit1.collider.gameObject;
					}
				}
			}
			
			if(point3base == "boundry" || point4base == "boundry")
			{
				point3obj.GetComponent<Rigidbody>().isKinematic = false;
				point4obj.GetComponent<Rigidbody>().isKinematic = false;
				
				point3obj.GetComponent<Rigidbody>().useGravity = true;
				point4obj.GetComponent<Rigidbody>().useGravity = true;
				
				if(target.name == "MainCube1")
				{
					mainbox2.GetComponent<Rigidbody>().isKinematic = false;
					mainbox2.GetComponent<Rigidbody>().useGravity = true;
				}
				else
				{
					mainbox1.GetComponent<Rigidbody>().isKinematic = false;
					mainbox1.GetComponent<Rigidbody>().useGravity = true;
				}
				
				control = false;
				
				GetComponent<AudioSource>().clip = LevelHandler.Instance.boundry;
				GetComponent<AudioSource>().Play();
				
				StartCoroutine(reset());
				
				yield return new WaitForFixedUpdate();
			}
		}
	}
	
	IEnumerator nextlevel()
	{
		// Input on the screen manager is disabled before the two-second wait. levelcompletedflag
		// turns true only afterwards, together with the LevelCompleted screen.
		GameGUI_ipad.instance._screenManager.GetComponent<ScreenManager>().DisableInput();
		
		yield return new WaitForSeconds(2);
		
		levelcompletedflag = true;
		GameGUI_ipad.instance._subscreenManager.GetComponent<ScreenManager>().LoadScreen("LevelCompleted");
	}
	
	IEnumerator reset()
	{
		GameGUI_ipad.instance._screenManager.GetComponent<ScreenManager>().DisableInput();
		
		yield return new WaitForSeconds(3);
		
		// The first _LevelStats entry whose DisplayLevelNo equals levelindex supplies the scene
		// number through GetActualLevelNo. With no match the displayed number is used as it is, so
		// display 5 loads level5.
		int actualLevelNo = this.levelindex;
		for (int count = 0; count < LevelHandler.Instance._LevelStats.Count; count++)
		{
			if (LevelHandler.Instance._LevelStats[count].DisplayLevelNo.Equals(actualLevelNo))
			{
				actualLevelNo = LevelHandler.Instance._LevelStats[count].GetActualLevelNo(); 
				break;
			}
		}
		
		Application.LoadLevel("level" + actualLevelNo);
		// Raises the Retry event, which this instance handles by removing its handlers.
		EventManager.RetryTrigger();
	}
	
	/// <summary>
	/// Maps plate names to platestatus indices: plate gives 0, plate1 to plate5 give 1 to 5, and
	/// any other name gives 6, so plate6 and plate7 share index 6.
	/// </summary>
	public int checkplate(string platename)
	{
		if(platename == "plate")
		{
			return 0;
		}
		else if(platename == "plate1")
		{
			return 1;
		}
		else if(platename == "plate2")
		{
			return 2;
		}
		else if(platename == "plate3")
		{
			return 3;
		}
		else if(platename == "plate4")
		{
			return 4;
		}
		else if(platename == "plate5")
		{
			return 5;
		}
		else
		{
			return 6;
		}
	}

	/// <summary>
	/// Maps cross names to crossstatus indices the same way: cross gives 0, cross1 to cross5 give 1
	/// to 5, and anything else gives 6.
	/// </summary>
	public int checkcross(string crossname)
	{
		if(crossname == "cross")
		{
			return 0;
		}
		else if(crossname == "cross1")
		{
			return 1;
		}
		else if(crossname == "cross2")
		{
			return 2;
		}
		else if(crossname == "cross3")
		{
			return 3;
		}
		else if(crossname == "cross4")
		{
			return 4;
		}
		else if(crossname == "cross5")
		{
			return 5;
		}
		else
		{
			return 6;
		}
	}
	
	/// <summary>
	/// Holds the split popup created in checkbase so that tapping a half can destroy it.
	/// </summary>
	private GameObject mCreatedSplitPopUp;
	/// <summary>
	/// Disabling the component stops Unity calling Update and OnGUI, while running coroutines such
	/// as reset go on.
	/// </summary>
	private void Pause ()
	{
		this.enabled = false;
	}
	
	private void Resume ()
	{
		this.enabled = true;
	}
	
	/// <summary>
	/// A scene left without a retry removes the handlers here, so no later event reaches this
	/// destroyed instance.
	/// </summary>
	void OnDestroy ()
	{
		Retry ();
	}
	
	/// <summary>
	/// The new delegates wrap the same method and target, so they compare equal to the ones added
	/// in Start and remove them. Removing a handler that is not present has no effect, so a second
	/// call from OnDestroy changes nothing.
	/// </summary>
	private void Retry ()
	{
		EventManager.Pause -= new EventManager.GameEvent(Pause);
		EventManager.Resume -= new EventManager.GameEvent(Resume);
		EventManager.Retry -= new EventManager.GameEvent(Retry);
	}
}
