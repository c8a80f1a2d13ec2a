/*
 * Each frame, walks this object's transform and its descendants and, when the flags are set, adds
 * physics and collision components to each one. The Rigidbody branch also snaps the object onto a
 * grid.
 */
using UnityEngine;

public class AddComponent : MonoBehaviour {

	// Use this for initialization
	
	bool rigidbodyflag=false;
	
	bool colliderflag=false;
	
	bool tagflag=false;
	
	string tagname;
	
	int childcount;
	
	Vector3 mvtemp;
	
	void Start () {
	
	 // Counts direct children only, while Update's array also holds deeper descendants and the
	 // root itself.
	 childcount =gameObject.transform.childCount;
	
	}
	
	// Update is called once per frame
	void Update () {
		// The result includes this object's own transform, so the root is processed along with its
		// children.
		Transform[] Children = gameObject.GetComponentsInChildren<Transform>();
			  
		foreach( Transform child in Children )
		
			{
				# region add rigidbody
				if(rigidbodyflag)
				{
				child.gameObject.AddComponent<Rigidbody>();
				mvtemp=child.gameObject.transform.position;
				
				// The object is snapped to a fixed height with x and z rounded, e.g. (2.4, 3,
				// -0.6) becomes (2, 1.05, -1). Mathf.Round sends .5 to the even number, so 2.5
				// becomes 2.
				mvtemp.y=1.05f;	
				mvtemp.x=Mathf.Round(child.gameObject.transform.position.x);
				mvtemp.z=Mathf.Round(child.gameObject.transform.position.z);
				child.gameObject.transform.position=mvtemp;
				child.gameObject.GetComponent<Rigidbody>().mass=100;
				child.gameObject.GetComponent<Rigidbody>().drag=0;
				child.gameObject.GetComponent<Rigidbody>().angularDrag=0;
				 // A kinematic body ignores forces, so the object moves only through transform
				 // changes.
				 child.gameObject.GetComponent<Rigidbody>().isKinematic=true;
				child.gameObject.GetComponent<Rigidbody>().useGravity=false;
				child.gameObject.GetComponent<Rigidbody>().freezeRotation=true;
			
					
				}
				#endregion
				
				# region add collider
				if(colliderflag)
				{
					child.gameObject.AddComponent<BoxCollider>();
					BoxCollider newcomp=child.gameObject.GetComponent<BoxCollider>();
					// A zero center and unit size give a box matching a one-unit cube around the
					// object's pivot.
					newcomp.center=new Vector3(0,0,0);
					newcomp.size=new Vector3(1,1,1);
					
				}
				#endregion
							
				# region add tag
				if(tagflag)
				{
		
				}
				#endregion
			}
	}
}
