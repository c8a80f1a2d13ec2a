/*
 * Moves a player cube (and, on some levels, its two split halves) by swipe, and reacts to the tile
 * each move lands on. OnGUI records where a press starts, picks which cube it drives, and on
 * release sets one of four direction flags. checkbase casts rays down under the target, reads the
 * hit tile's tag, plays a clip and then toggles cross or plate state, splits the cube, or drops
 * everything and reloads the level. Update clears tiles from under a falling cube and merges the
 * halves back into the main cube once they stand side by side. The control flag, the target object
 * and the Ipoint sentinel are shared across these methods.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BoxController : MonoBehaviour {

	/// <summary>
	/// Counted up in checkbase on each landing where neither probe ray found a "boundry" tile.
	/// </summary>
	private int steps;
	private float movingspeed=400;

	private GameObject mainbox;
	/// <summary>
	/// Cube the current swipe drives, told apart by its name ("MainCube", "MainCube1", "MainCube2")
	/// in Update, checkbase and crosscheck.
	/// </summary>
	private GameObject target;
	private GameObject mainbox1;
	private GameObject mainbox2;
	/// <summary>
	/// Last tiles hit by checkbase's two probe rays; a ray that misses leaves the previous object
	/// in place.
	/// </summary>
	private GameObject point1obj;
	private GameObject point2obj;

	private Rect rect_right;
	private Rect rect_up;
	private Rect rect_left;
	private Rect rect_down;

	private MainBox mainboxscript;
	private SmallBox smallboxscript1;
	private SmallBox smallboxscript2;

	private float width1;
	private float height1;

	/// <summary>
	/// Screen position where a press began; Vector2.zero means no valid press, and the release
	/// branch ignores the swipe in that case.
	/// </summary>
	private Vector2 Ipoint;
	private Vector2 Fpoint;

	private Vector3 cube1pos;
	private Vector3 cube2pos;
	private Vector3 cube11pos;
	private Vector3 cube21pos;
	
	/// <summary>
	/// Turned false once the cube falls or drops into the hole; this stops swipe input in OnGUI and
	/// turns on the tile-clearing probes in Update.
	/// </summary>
	private bool control = true;
	/// <summary>
	/// Both swipe release and the rejoin of the halves require this to be true.
	/// </summary>
	private bool animating = true;

	/// <summary>
	/// Set in OnGUI when a swipe is classed as one of the four screen directions.
	/// </summary>
	private bool LeftClick;
	private bool RightClick;
	private bool UpwardClick;
	private bool DownwardClick;

	private bool checkbaseflag=false;
	private bool baseflag=true;

	/// <summary>
	/// Indexed by the results of checkcross and checkplate, which run from 0 to 6, so these arrays
	/// need at least seven entries.
	/// </summary>
	private bool[] crossstatus;
	private bool[] platestatus;
	private bool[] dangerstatus;

	private int levelindex;

	private bool displayScore=false;
	private bool restartflag=false;
	private bool levelcompletedflag=false;

	/// <summary>
	/// Tags under checkbase's two probe points; like point1obj and point2obj they keep their last
	/// value when a ray hits nothing.
	/// </summary>
	private string point1base;
	private string point2base;
	private string oldbase=string.Empty;

	/// <summary>
	/// Resets the per-level flags and caches the main cube. On splitting levels it also finds both
	/// halves, stores where they appear after a split, and hides them.
	/// </summary>
	void Awake(){
		levelcompletedflag = false;
		baseflag = true;
		levelindex = Application.loadedLevel;
		displayScore = false;
		checkbaseflag = false;

		mainbox = GameObject.Find ("MainCube");
		mainboxscript = mainbox.GetComponent<MainBox> ();
		// Points target at the main cube so target.name can be read before the first press.
		target = GameObject.Find ("MainCube");		//setting it to mainbox avoides ui exception

		// These five levels are the ones with split tiles; every other level never looks up the
		// halves.
		if(Application.loadedLevelName=="level9" || Application.loadedLevelName=="level17" || Application.loadedLevelName=="level18" || Application.loadedLevelName=="level21"|| Application.loadedLevelName=="level24"){
			
			mainbox1 = GameObject.Find ("MainCube1");
			mainbox2 = GameObject.Find ("MainCube2");

			// set the splitting positions of each level
			switch(Application.loadedLevelName){
			case "level9":
				cube1pos=new Vector3(-8,1.7f,3);
				cube2pos=new Vector3(-13,1.7f,3);
				break;
			case "level17":
				cube1pos=new Vector3(-11,1.7f,0);
				cube2pos=new Vector3(-9,1.7f,-4);
				break;
			case "level18":
				cube1pos=new Vector3(-6,1.7f,2);
				cube2pos=new Vector3(-6,1.7f,-5);
				break;
			case "level21":
				cube1pos=new Vector3(0,1.7f,4);
				cube2pos=new Vector3(2,1.7f,5);
				break;
			case "level24":
				cube1pos=new Vector3(-10,1.7f,5);
				cube2pos=new Vector3(-3,1.7f,-2);
				// level24 also has a second pair of positions, used when the split tile is named
				// "split1".
				cube11pos=new Vector3(2,1.7f,-6);
				cube21pos=new Vector3(7,1.7f,0);
				break;
			default:
				break;
			}

			// GameObject.Find does not return inactive objects, so the halves must be found and
			// their scripts cached before SetActive(false) hides them.
			smallboxscript1 = mainbox1.GetComponent<SmallBox> ();
			smallboxscript2 = mainbox2.GetComponent<SmallBox> ();

			mainbox1.SetActive (false);
			mainbox2.SetActive (false);
		}
			
		control = true;

		Resources.UnloadUnusedAssets ();
	}

	/// <summary>
	/// Turns a press-and-release into one direction flag. The press picks the target, and the
	/// release measures the drag angle.
	/// </summary>
	void OnGUI() {

		if (control) {
			// if mouse down 
			if (Input.GetMouseButtonDown (0)) {
				// On iPhone only a single-finger touch counts; on other platforms the check always
				// passes.
				if (Application.platform == RuntimePlatform.IPhonePlayer ? (Input.touchCount == 1) : true) {
					Ipoint = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);

					// With the whole cube showing, the press must fall within 60 pixels of the
					// cube's projected centre. A press at (500,300) with the cube at (450,300) is
					// 50 away and accepted; at (380,300) it is 120 away and Ipoint is cleared.
					if (mainbox.active == true) {
						// set the main cube as main target
						Vector3 screenPos = Camera.main.WorldToScreenPoint (mainbox.transform.position);
						if ((new Vector2 (screenPos.x, screenPos.y) - Ipoint).magnitude > 60) {
							Ipoint = Vector2.zero;
						} else {
							target = mainbox;
						}
					} else {
						// set the half cube as target otherwise
						Ray ray = Camera.main.ScreenPointToRay (new Vector3(Input.mousePosition.x,Input.mousePosition.y,0));
						RaycastHit hit = new RaycastHit ();
						if (Physics.Raycast (ray, out hit, 100)) {
							if (hit.collider.tag == "maincube" || hit.collider.tag == "cube1" || hit.collider.tag == "cube2") {
								target = hit.collider.gameObject;
								if (hit.collider.tag == "maincube") {
									mainboxscript.enabled = true;
									Ipoint = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
								} else if (hit.collider.tag == "cube1") {
									mainboxscript.enabled = false;
									smallboxscript1.enabled = true;
									smallboxscript2.enabled = false;
									Ipoint = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
								} else if (hit.collider.tag == "cube2") {
									mainboxscript.enabled = false;
									smallboxscript1.enabled = false;
									smallboxscript2.enabled = true;
									Ipoint = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
								} else {
									Ipoint = Vector2.zero;
								}
							} else {
								Ipoint = Vector2.zero;
							}
						} else {
							Ipoint = Vector2.zero;
						}
					}
				}
			}
			// judging directions via angles
			if (Input.GetMouseButtonUp (0) && Ipoint != Vector2.zero && animating == true) {
				if (Application.platform == RuntimePlatform.IPhonePlayer ? (Input.touchCount == 1) : true) {
					Fpoint = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
					Vector2 moveforce = Fpoint - Ipoint;
					// A drag of 1 pixel or less does nothing and leaves Ipoint set.
					if (moveforce.magnitude > 1) {
						if (Vector2.Angle (Vector2.right, moveforce) < 45) {
							RightClick = true;
							Ipoint = Vector2.zero;

						} else if (Vector2.Angle (-Vector2.right, moveforce) < 45) {
							LeftClick = true;
							Ipoint = Vector2.zero;
						} else if (Vector2.Angle (Vector2.up, moveforce) < 45) {
							UpwardClick = true;
							Ipoint = Vector2.zero;

						} else if (Vector2.Angle (-Vector2.up, moveforce) < 45) {
							DownwardClick = true;
							Ipoint = Vector2.zero;
						} else {
							Ipoint = Vector2.zero;
						}
					}
				}
			}
		}
	}

	void Update () {		

		// if the cube has been out of platform
		if (control == false) {
			Vector3 rp1;
			Vector3 rp2;
			Vector3 rp3;

			RaycastHit hit;

			// deals with all the cubes
			if (target.name == "MainCube") {
				// Three probes, at the centre and 0.8 units either way along the cube's right
				// axis, cover both ends of a cube lying along that axis.
				rp1 = mainbox.transform.position + 0.8f * mainbox.transform.right;
				rp2 = mainbox.transform.position - 0.8f * mainbox.transform.right;
				rp3 = mainbox.transform.position;

				// to avoid other cubes get in the way in the way to fall down
				if (Physics.Raycast (rp1, -Vector3.up, out hit, 2)) {
					hit.collider.GetComponent<Rigidbody> ().isKinematic = false;
					hit.collider.GetComponent<Rigidbody> ().useGravity = true;
					hit.collider.enabled = false;
				}

				// to avoid other cubes get in the way in the way to fall down
				if (Physics.Raycast (rp2, -Vector3.up, out hit, 2)) {
					hit.collider.GetComponent<Rigidbody> ().isKinematic = false;
					hit.collider.GetComponent<Rigidbody> ().useGravity = true;
					hit.collider.enabled = false;
				}

				// to avoid other cubes get in the way in the way to fall down
				if (Physics.Raycast (rp3, -Vector3.up, out hit, 2)) {
					hit.collider.GetComponent<Rigidbody> ().isKinematic = false;
					hit.collider.GetComponent<Rigidbody> ().useGravity = true;
					hit.collider.enabled = false;
				}
			} else if (target.name == "MainCube1"||target.name=="MainCube2") {
				rp1 = mainbox1.transform.position;
				rp2 = mainbox2.transform.position;

				// to avoid other cubes get in the way in the way to fall down
				if (Physics.Raycast (rp1, -Vector3.up, out hit, 2) && mainbox1.GetComponent<Rigidbody>().useGravity) {
					hit.collider.GetComponent<Rigidbody> ().isKinematic = false;
					hit.collider.GetComponent<Rigidbody> ().useGravity = true;
					hit.collider.enabled = false;
				}

				// to avoid other cubes get in the way in the way to fall down
				if (Physics.Raycast (rp2, -Vector3.up, out hit, 2) && mainbox2.GetComponent<Rigidbody>().useGravity) {
					hit.collider.GetComponent<Rigidbody> ().isKinematic = false;
					hit.collider.GetComponent<Rigidbody> ().useGravity = true;
					hit.collider.enabled = false;
				}
			}
		}

		// if combine the small pieces
		if (Application.loadedLevelName == "level9" || Application.loadedLevelName == "level17" || Application.loadedLevelName == "level18"|| Application.loadedLevelName =="level21"|| Application.loadedLevelName =="level24") {
			if (mainbox.active == false && animating == true && control == true) {
				float xsmallbox;
				float ysmallbox;
				float dx = Mathf.Round (mainbox1.transform.position.x) - Mathf.Round (mainbox2.transform.position.x);
				float dy = Mathf.Round (mainbox1.transform.position.z) - Mathf.Round (mainbox2.transform.position.z);
				xsmallbox = (Mathf.Round (mainbox1.transform.position.x) + Mathf.Round (mainbox2.transform.position.x)) / 2;
				ysmallbox = (Mathf.Round (mainbox1.transform.position.z) + Mathf.Round (mainbox2.transform.position.z)) / 2;
				// Positions are rounded to whole cells, and the halves merge when they share a row
				// or column and are at most one cell apart. Halves at x=3 and x=4 with equal z
				// give dx=-1 and dy=0. They merge at x=3.5, and since |dx| > |dy| the cube turns
				// about the forward axis with longways=2. Equal cells (dx=dy=0) also pass and take
				// the other branch.
				if ((Mathf.Abs (dx) <= 0.1 && Mathf.Abs (dy) <= 1.1f)||(Mathf.Abs(dy)<=0.1f && Mathf.Abs(dx)<=1.1f)) {
					mainbox1.SetActive (false);
					mainbox2.SetActive (false);

					if (Mathf.Abs (dx) > Mathf.Abs (dy)) {
						// The turn pivots on this controller's own position; the cube's position
						// is overwritten just below, so only its new orientation is kept from
						// this.
						mainbox.transform.RotateAround (transform.position, Vector3.forward, 90);
						mainboxscript.longways = 2;
					} else {
						mainbox.transform.RotateAround (transform.position, Vector3.right, 90);
						mainboxscript.longways = 1;
					}
					Vector3 temp = mainbox.transform.position;	// keep height the same
					temp.x = xsmallbox;
					temp.z = ysmallbox;
					// Height 1.7 matches the y used for every stored split position.
					temp.y = 1.7f;
					mainbox.transform.position = temp;
					GetComponent<AudioSource> ().clip = LevelHandler.Instance.joining;
					GetComponent<AudioSource> ().Play ();
					mainbox.SetActive (true);
					mainboxscript.enabled = true;
					target = GameObject.Find ("MainCube");
				}
			}
		}
	}

	//check the base offline
	void checkbase(){

		Vector3 point1 = new Vector3 ();
		Vector3 point2 = new Vector3 ();
		RaycastHit hit = new RaycastHit ();

		if (target.name == "MainCube") {
			// For the main cube the probes sit 0.5 units either side along its right axis; a half
			// uses its centre for both, so one tile supplies both tags.
			point1 = target.transform.position + 0.5f * target.transform.right;
			point2 = target.transform.position - 0.5f * target.transform.right;
		} else if (target.name == "MainCube1" || target.name == "MainCube2") {
			point1 = target.transform.position;
			point2 = target.transform.position;
		}

		if (Physics.Raycast (point1, -Vector3.up, out hit, 1.6f)) {
			point1base = hit.collider.tag;
			point1obj = hit.collider.gameObject;
		}

		if (Physics.Raycast (point2, -Vector3.up, out hit, 1.6f)) {
			point2base = hit.collider.tag;
			point2obj = hit.collider.gameObject;
		}

		// Neither end is over "boundry", so the move is valid and counted.
		if (point1base != "boundry" && point2base != "boundry") {
			steps++;
			if (point1base == point2base) {
				oldbase = point1base;
				// judge whether all the cubes are standing on the entire platform
				if (point1base == "NW") {
					// The y > 2 test tells the two orientations apart; the split branch below
					// treats y > 2 as standing upright.
					if (target.transform.position.y > 2) {	// judge whether it is in horizontal position
						GetComponent<AudioSource>().clip = LevelHandler.Instance.H2VNW;
						GetComponent<AudioSource>().Play();
					} else {
						GetComponent<AudioSource>().clip = LevelHandler.Instance.V2HNW;
						GetComponent<AudioSource>().Play();
					}
				
				// only mainbox can punch or falldown
				} else if (point1base == "hole" && target.name=="MainCube") {
					GetComponent<AudioSource>().clip = LevelHandler.Instance.hole;
					GetComponent<AudioSource>().Play();
					control = false;

					point1obj.GetComponent<Rigidbody> ().isKinematic = false;
					point1obj.GetComponent<Rigidbody> ().useGravity = true;

					point2obj.GetComponent<Rigidbody> ().isKinematic = false;
					point2obj.GetComponent<Rigidbody> ().useGravity = true;

					mainbox.GetComponent<Rigidbody> ().isKinematic = false;
					mainbox.GetComponent<Rigidbody> ().useGravity = true;

					nextlevel ();
				// only mainbox can falldown
				} else if (point1base == "LW") {
					GetComponent<AudioSource>().clip = LevelHandler.Instance.LW;
					GetComponent<AudioSource>().Play();
					if (target.transform.position.y > 2) {	// only mainbox can falldown
						GetComponent<AudioSource>().clip = LevelHandler.Instance.boundry;
						GetComponent<AudioSource>().Play();
						control = false;

						point1obj.GetComponent<Rigidbody> ().isKinematic = false;
						point1obj.GetComponent<Rigidbody> ().useGravity = true;

						point2obj.GetComponent<Rigidbody> ().isKinematic = false;
						point2obj.GetComponent<Rigidbody> ().useGravity = true;

						mainbox.GetComponent<Rigidbody> ().isKinematic = false;
						mainbox.GetComponent<Rigidbody> ().useGravity = true;

						reset ();
					}
				} else if (point1base == "cross") {
					if (target.transform.position.y > 2) {
						GetComponent<AudioSource>().clip = LevelHandler.Instance.cross;
						GetComponent<AudioSource>().Play();
						int crossi = checkcross (point1obj.name);
						if (crossstatus [crossi] == false) {
							crossstatus [crossi] = true;
						} else {
							crossstatus [crossi] = false;
						}
					} else {	// check the state of the cube
						GetComponent<AudioSource>().clip = LevelHandler.Instance.H2VNW;
						GetComponent<AudioSource>().Play();
					}
				} else if (point1base == "split"&& target.name=="MainCube") {
					// judge whether it's standing vertically
					if (target.transform.position.y > 2) {
						GetComponent<AudioSource>().clip = LevelHandler.Instance.split;
						GetComponent<AudioSource>().Play();
							mainbox.SetActive (false);
							if(point1obj.name=="split"){
								mainbox1.transform.position=cube1pos;
								mainbox2.transform.position=cube2pos;
							}
							else if (point1obj.name=="split1"){
								mainbox1.transform.position=cube11pos;
								mainbox2.transform.position=cube21pos;
							}
							mainbox1.SetActive (true);
							mainbox2.SetActive (true);

							checkbaseflag = false;
					}
					else{	// check the state of the cube
						GetComponent<AudioSource>().clip = LevelHandler.Instance.H2VNW;
						GetComponent<AudioSource>().Play();
					}
				} else if (point1base == "plate") {
					GetComponent<AudioSource>().clip = LevelHandler.Instance.plate;
					GetComponent<AudioSource>().Play();
					int platei = checkplate (point1obj.name);
					if (platestatus [platei] == false) {
						platestatus [platei] = true;
						StartCoroutine (crosscheck ());
					} else {
						platestatus [platei] = false;
						StartCoroutine (crosscheck ());
					}
				}	 else if (point1base == "bridge") {
						GetComponent<AudioSource>().clip = LevelHandler.Instance.bridge;
						GetComponent<AudioSource>().Play();
				}
			// challenges
			} else {
					if (point1base == "plate") {
						GetComponent<AudioSource>().clip = LevelHandler.Instance.plate;
						GetComponent<AudioSource> ().Play ();
						int platei = checkplate (point1obj.name);
						if (platestatus [platei] == false) {
							platestatus [platei] = true;
							StartCoroutine (crosscheck ());
						} else {
							platestatus [platei] = false;
							StartCoroutine (crosscheck ());
						}
				} else if (point2base == "plate") {
						GetComponent<AudioSource>().clip = LevelHandler.Instance.plate;
						GetComponent<AudioSource> ().Play ();
						int platei = checkplate (point2obj.name);
						if (platestatus [platei] == false) {
							platestatus [platei] = true;
							StartCoroutine (crosscheck ());
						} else {
							platestatus [platei] = false;
							StartCoroutine (crosscheck ());
						}
				} else if (point1base == "LW" || point2base == "LW") {
					GetComponent<AudioSource>().clip = LevelHandler.Instance.LW;
					GetComponent<AudioSource>().Play();
				} else if (point1base == "bridge" || point2base == "bridge") {
						GetComponent<AudioSource>().clip = LevelHandler.Instance.bridge;
						GetComponent<AudioSource>().Play();
				} else {	// check the state of the cube
					GetComponent<AudioSource>().clip = LevelHandler.Instance.H2VNW;
					GetComponent<AudioSource>().Play();
				}
			}
		} else if (point1base == "boundry" || point2base == "boundry") {
			control = false;

			// set all the cubes falldown
			point1obj.GetComponent<Rigidbody> ().isKinematic = false;
			point1obj.GetComponent<Rigidbody> ().useGravity = true;
			point1obj.GetComponent<Collider> ().isTrigger = true;
			point1obj.GetComponent<Collider> ().enabled = false;

			point2obj.GetComponent<Rigidbody> ().isKinematic = false;
			point2obj.GetComponent<Rigidbody> ().useGravity = true;
			point2obj.GetComponent<Collider> ().isTrigger = true;
			point2obj.GetComponent<Collider> ().enabled = false;

			// set the falldown of the main cube
			if (point1base == point2base) {
				target.GetComponent<Rigidbody> ().isKinematic = false;
				target.GetComponent<Rigidbody> ().useGravity = true;
			} else if (point1base == "boundry") {
				target.GetComponent<Rigidbody> ().isKinematic = false;
				target.GetComponent<Rigidbody> ().useGravity = true;
				if (target.name == "MainCube") {
					target.GetComponent<Rigidbody>().AddForceAtPosition(-20 * Vector3.up, point1, ForceMode.VelocityChange);
					target.GetComponent<Rigidbody>().AddForceAtPosition(20 * Vector3.up, point2, ForceMode.VelocityChange);
				}
			} else if (point2base == "boundry") {
				mainbox.GetComponent<Rigidbody> ().isKinematic = false;
				mainbox.GetComponent<Rigidbody> ().useGravity = true;
				if (target.name == "MainCube") {
					mainbox.GetComponent<Rigidbody>().AddForceAtPosition(20 * Vector3.up, point1, ForceMode.VelocityChange);
					mainbox.GetComponent<Rigidbody>().AddForceAtPosition(-20 * Vector3.up, point2, ForceMode.VelocityChange);
				}
			}

			GetComponent<AudioSource> ().clip = LevelHandler.Instance.boundry;
			GetComponent<AudioSource> ().Play ();

			// The level reloads right away; any fall animation lasts only until the scene changes.
			reset ();
		}
	}

	/// <summary>
	/// Coroutine run after a plate toggle. It waits one physics step, then, when a half is the
	/// target, probes under the other half and drops it and reloads if it is over "boundry".
	/// </summary>
	IEnumerator crosscheck(){
		if (target.name == "MainCube") {
			yield return new WaitForFixedUpdate ();
		} else {
			yield return new WaitForFixedUpdate ();

			string point3base=string.Empty;
			string point4base=string.Empty;

			GameObject point3obj = null;
			GameObject point4obj = null;

			// false assignment to avoie exceptions
			if (mainbox1 == null) {
				mainbox1 = GameObject.Find ("MainCube1");
			}
			if (mainbox2 == null) {
				mainbox2 = GameObject.Find ("MainCube2");
			}

			// detection both from up and middle directions
			Vector3 point3;
			Vector3 point4;
			// Probes sit under the half that is not the target; both points are its centre.
			if (target.name == "MainCube1") {
				point3 = mainbox2.transform.position;
				point4 = mainbox2.transform.position;
			} else {
				point3 = mainbox1.transform.position;
				point4 = mainbox1.transform.position;
			}

			// The probes run only while mainbox1 is active. Otherwise both tags stay empty and
			// nothing falls.
			if(mainbox1!=null && mainbox1.active==true) {
				RaycastHit hit;
				if (Physics.Raycast (point3, -Vector3.up, out hit, 1.6f)) {
					point3base = hit.collider.tag;
					point3obj = hit.collider.gameObject;
				}
					
				if (Physics.Raycast (point4, -Vector3.up, out hit, 1.6f)) {
					point4base = hit.collider.tag;
					point4obj = hit.collider.gameObject;
				}
			}

			if (point3base == "boundry" || point4base == "boundry") {
				point3obj.GetComponent<Rigidbody> ().isKinematic = false;
				point4obj.GetComponent<Rigidbody> ().isKinematic = false;
				point3obj.GetComponent<Rigidbody> ().useGravity = true;
				point4obj.GetComponent<Rigidbody> ().useGravity = true;

				// set the falldown of the main cube
				if (target.name == "MainCube1") {
					mainbox2.GetComponent<Rigidbody> ().isKinematic = false;
					mainbox2.GetComponent<Rigidbody> ().useGravity = true;
				} else {
					mainbox1.GetComponent<Rigidbody> ().isKinematic = false;
					mainbox1.GetComponent<Rigidbody> ().useGravity = true;
				}

				control = false;
				GetComponent<AudioSource> ().clip = LevelHandler.Instance.boundry;
				GetComponent<AudioSource> ().Play ();
				reset ();
				yield return new WaitForFixedUpdate ();
			}
		}
	}

	// update the number of level and target levelname
	void nextlevel(){
		levelcompletedflag = true;
		int newlevel = levelindex + 1;
	}

	// restart the current level
	void reset(){
		Application.LoadLevel ("level" + levelindex);
	}

	// check the state of the combination or separation of the plates
	int checkplate(string platename){
		if (platename == "plate")
			return 0;
		if (platename == "plate1")
			return 1;
		if (platename == "plate2")
			return 2;
		if (platename == "plate3")
			return 3;
		if (platename == "plate4")
			return 4;
		if (platename == "plate5")
			return 5;
		return 6;
	}

	// check the state of the combination or separation of the crosses
	int checkcross(string crossname){
		if (crossname == "cross")
			return 0;
		if (crossname == "cross1")
			return 1;
		if (crossname == "cross2")
			return 2;
		if (crossname == "cross3")
			return 3;
		if (crossname == "cross4")
			return 4;
		if (crossname == "cross5")
			return 5;
		return 6;
	}
}
