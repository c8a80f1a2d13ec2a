/*
 * Moves up to twelve bridge pieces between stored points, following on/off states that boxactivity
 * keeps for named plates and crosses. Awake loads the clip once, and every Update pairs switch,
 * piece and points by index and steps each piece a fixed amount toward a goal chosen from its
 * position and switch state.
 */
using UnityEngine;
using UnityEngine.UI;
public partial class Bridge : MonoBehaviour {
	public Boxactivity boxactivity;
	/// <summary>
	/// hiddenBN drives hiddenpathN; if either one is unassigned, Update skips that pair.
	/// </summary>
	public GameObject hiddenB1;
	public GameObject hiddenB2;
	public GameObject hiddenB3;
	public GameObject hiddenB4;
	public GameObject hiddenB5;
	public GameObject hiddenB6;
	public GameObject hiddenB7;
	public GameObject hiddenB8;
	public GameObject hiddenB9;
	public GameObject hiddenB10;
	public GameObject hiddenB11;
	public GameObject hiddenB12;
	public GameObject hiddenpath1;
	public GameObject hiddenpath2;
	public GameObject hiddenpath3;
	public GameObject hiddenpath4;
	public GameObject hiddenpath5;
	public GameObject hiddenpath6;
	public GameObject hiddenpath7;
	public GameObject hiddenpath8;
	public GameObject hiddenpath9;
	public GameObject hiddenpath10;
	public GameObject hiddenpath11;
	public GameObject hiddenpath12;
	/// <summary>
	/// Update reads each triple as the start, lowered and shifted points of piece N.
	/// </summary>
	private Vector3 startpos11;
	private Vector3 endpos11;
	private Vector3 endpos12;
	private Vector3 startpos21;
	private Vector3 endpos21;
	private Vector3 endpos22;
	private Vector3 startpos31;
	private Vector3 endpos31;
	private Vector3 endpos32;
	private Vector3 startpos41;
	private Vector3 endpos41;
	private Vector3 endpos42;
	private Vector3 startpos51;
	private Vector3 endpos51;
	private Vector3 endpos52;
	private Vector3 startpos61;
	private Vector3 endpos61;
	private Vector3 endpos62;
	private Vector3 startpos71;
	private Vector3 endpos71;
	private Vector3 endpos72;
	private Vector3 startpos81;
	private Vector3 endpos81;
	private Vector3 endpos82;
	private Vector3 startpos91;
	private Vector3 endpos91;
	private Vector3 endpos92;
	private Vector3 startpos101;
	private Vector3 endpos101;
	private Vector3 endpos102;
	private Vector3 startpos111;
	private Vector3 endpos111;
	private Vector3 endpos112;
	private Vector3 startpos121;
	private Vector3 endpos121;
	private Vector3 endpos122;
	private AudioClip bridgesound;
	/// <summary>
	/// Fixed step size per frame, not scaled by frame time.
	/// </summary>
	private float speed_1 = 0.01f;
    private void Awake()
    {
        // Resources.Load gives null if no asset named bridge is found, and the as cast gives null
        // for a non-clip asset.
        bridgesound = Resources.Load("bridge") as AudioClip;
    }
    /// <summary>
    /// Each assigned piece N follows its switch hiddenBN, a plate or a cross of boxactivity. While
    /// the switch is on, the piece sinks speed_1 a frame to endposN1, then slides to endposN2;
    /// while it is off, it comes back the same way to startposN1. bridgesound plays as a piece
    /// starts to move.
    /// </summary>
    private void Update()
    {
        // Rebuilt each frame from the fields, so index i links all five arrays.
        GameObject[] switches = { hiddenB1, hiddenB2, hiddenB3, hiddenB4, hiddenB5, hiddenB6, hiddenB7, hiddenB8, hiddenB9, hiddenB10, hiddenB11, hiddenB12 };
        GameObject[] pieces = { hiddenpath1, hiddenpath2, hiddenpath3, hiddenpath4, hiddenpath5, hiddenpath6, hiddenpath7, hiddenpath8, hiddenpath9, hiddenpath10, hiddenpath11, hiddenpath12 };
        Vector3[] starts = { startpos11, startpos21, startpos31, startpos41, startpos51, startpos61, startpos71, startpos81, startpos91, startpos101, startpos111, startpos121 };
        Vector3[] lowered = { endpos11, endpos21, endpos31, endpos41, endpos51, endpos61, endpos71, endpos81, endpos91, endpos101, endpos111, endpos121 };
        Vector3[] shifted = { endpos12, endpos22, endpos32, endpos42, endpos52, endpos62, endpos72, endpos82, endpos92, endpos102, endpos112, endpos122 };
        for (int i = 0; i < pieces.Length; i++)
        {
            if (pieces[i] == null || switches[i] == null)
            {
                continue;
            }
            // Any tag other than plate reads the cross table.
            bool on = switches[i].tag == "plate" ? boxactivity.platestatus[boxactivity.checkplate(switches[i].name)] : boxactivity.crossstatus[boxactivity.checkcross(switches[i].name)];
            Vector3 position = pieces[i].transform.position;
            Vector3 goal;
            if (on)
            {
                // While the piece is above the lowered height it sinks, and the slide toward
                // shifted begins only once y has reached it.
                goal = position.y > lowered[i].y ? lowered[i] : shifted[i];
            }
            else
            {
                // On the way back the piece slides until its x and z match the lowered point, then
                // returns to start; for example, lowered (2,0,5) and position (3,0,5) give the
                // lowered goal.
                goal = position.x != lowered[i].x || position.z != lowered[i].z ? lowered[i] : starts[i];
            }
            // Playing only when a piece leaves start or shifted sounds once per move, not every
            // frame; Unity's Vector3 equality is approximate.
            if (position != goal && (position == starts[i] || position == shifted[i]))
            {
                GetComponent<AudioSource>().clip = bridgesound;
                GetComponent<AudioSource>().Play();
            }
            // MoveTowards steps at most speed_1 and lands exactly on goal when nearer, so a
            // one-unit drop takes 100 frames.
            pieces[i].transform.position = Vector3.MoveTowards(position, goal, speed_1);
        }
    }
}
