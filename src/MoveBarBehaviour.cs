using UnityEngine;

public class MoveBarBehaviour : MonoBehaviour 
{
	private float _timer;
	private Vector3 _startPosition;
	
	public float _moveDistance = 10.0f;
	public float _speed = 4.0f;
	
	// Use this for initialization
	void Awake () 
	{
		_startPosition = transform.position;
	}
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		_timer += Time.deltaTime;
		
		float distance = _timer * _speed * Mathf.Sign(_moveDistance);
		
		if(_moveDistance > 0.0f)
		{
			if(distance > _moveDistance)
			{
				_timer = 0.0f;
			}
		}
		else
		{
			if(distance < _moveDistance)
			{
				_timer = 0.0f;
			}
		}
		
		Vector3 v = _startPosition;
		v.y += distance;
		transform.position = v;
	}
}
