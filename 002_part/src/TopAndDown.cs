using UnityEngine;

/// <summary>
/// Bobs the object up and down, turning every _timeInterval seconds, and destroys it _timeTodestroy
/// seconds after Start.
/// </summary>
public class TopAndDown : MonoBehaviour {
	
	Transform _transform;
	
	public float _AnimationSpeed;
	
	private float time;
    public float _timeTodestroy;
	
	private bool top = true;
	void Start () {
		_transform = this.transform;
		 myPosition = transform.position;  // note the current position
        mfStartTime = Time.time;
        time = Time.time;

	}

  private Vector3 myPosition;
    private float mfStartTime;

    public float _timeInterval = 1f;


    void Update()
    {
        if(Time.time - mfStartTime >= _timeTodestroy)
		{

			Destroy(this.gameObject);
		}
        if (top)
        {
            _transform.Translate(0, _AnimationSpeed * Time.deltaTime, 0); 
        }
        else
        {
            _transform.Translate(0, -_AnimationSpeed * Time.deltaTime, 0);
        }
        // time starts at Start, so the first turn comes _timeInterval after it.
        // Resetting time here stops the next check from turning back in the same frame.
        if (Time.time - time > _timeInterval && top)
        {
            top = false;
            time = Time.time;
       }

        if (Time.time - time > _timeInterval && !top)
        {
            top = true;
            time = Time.time;
        }
        
    }
}
