using UnityEngine;
using UnityEngine.UI;
public partial class Bridge : MonoBehaviour {
	/// <summary>
	/// Public fields are assigned in the Inspector and are null until set there.
	/// </summary>
	public Boxactivity boxactivity;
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
	/// Each bridge N keeps one start and two end positions, named startposN1, endposN1 and
	/// endposN2.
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
	/// Fixed step size per use, not scaled by frame time.
	/// </summary>
	private float speed_1 = 0.01f;
    /// <summary>
    /// Awake runs once when the object loads, before any Start, so the clip is in place before
    /// other scripts' Start methods run.
    /// </summary>
    private void Awake()
    {
        // Resources.Load finds assets only under a Resources folder, by path without extension; if
        // no "bridge" asset exists there, or it is not an AudioClip, the "as" cast leaves
        // bridgesound null rather than throwing.
        bridgesound = Resources.Load("bridge") as AudioClip;
    }
}
