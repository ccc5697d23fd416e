/*
 * Moves this object along x in a wrapping sweep, with a y wobble made of three sines at random
 * speeds. Both offsets are added to the starting position.
 */
using UnityEngine;

public class SinGraph : MonoBehaviour
{
	private float _timer;
	private float _currentPosition;
	private Vector3 _startPosition;
	
	public float _minX = 5f;
	public float _maxX = -5f;
	public float _speed = -3.0f;
	private float _amplitude = 0.5f;
	private float _speed1 = 2.0f;
	private float _speed2 = 3.0f;
	private float _speed3 = 4.0f;
	
	void Awake()
	{
		_speed1 = Random.Range(5.0f, 10.0f);
		_speed2 = Random.Range(2.0f, 14.0f);
		_speed3 = Random.Range(8.0f, 20.0f);
		
		_currentPosition = _maxX;
		_startPosition = transform.position;
	}
	
    void Update () 
    {
    	_timer += Time.deltaTime;
    	
    	_currentPosition += Time.deltaTime *_speed;
    	
    	// With the defaults, x falls from 5 toward -5 at 3 units per second, then jumps back to 5.
    	// It starts at -5, so the first frame jumps at once.
    	if(_currentPosition < _maxX)
    	{
    		_currentPosition = _minX;
    	}
    	
    	float c = Mathf.Sin(_speed1 * _timer) + Mathf.Sin(_speed2 * _timer + 2.0f) + Mathf.Sin(_speed3 * _timer + 1.0f);
    	// Three unit sines scaled by 0.5 keep the y offset within plus or minus 1.5.
    	c *=_amplitude;
    	
    	Vector3 v = _startPosition;
    	v.x += _currentPosition;
    	v.y += c;
    	transform.position = v;
    }
}
