/*
 * Scales this object's height with a random two-sine wave, starting only when the StartAnalyzing
 * message turns on the renderer and the flag. Speeds and phase are chosen randomly in Awake, so
 * each bar moves differently.
 */
using UnityEngine;

public class MeasureBar : MonoBehaviour 
{
	private float _startTime;
	private float _speed;
	private float _speed2;
	private float _timer;
	private Vector3 _startScale;
	
	private bool _analyze;
	
	// Use this for initialization
	void Awake () 
	{
		_startTime = Random.Range(0.0f, 5.0f);
		_speed = Random.Range(3.0f, 8.0f);
		_speed2 = Random.Range(3.0f, 8.0f);
		_startScale = transform.localScale;
		_timer = _startTime;
		renderer.enabled = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(!_analyze)
		{
			return;
		}
		
		_timer += Time.deltaTime;
		float value = Mathf.Sin(_speed * _timer) * Mathf.Sin(_speed2 * _timer + _startTime);
		// The product of sines is between -1 and 1; this maps it to 0 to 1, so -1 collapses the
		// bar and 0 gives half height.
		value = value/2.0f+0.5f;
		Vector3 v = _startScale;
		v.y = v.y * value;
		transform.localScale = v;
	}
	
	void StartAnalyzing()
	{
		_analyze = true;
		renderer.enabled = true;
	}
}
