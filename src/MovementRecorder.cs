/*
 * Stores a touch path in slots of one tenth of a second and tracks its x and y bounds, which give
 * the centre and extent used for normalizing. Initialize must run before RecordValue, and it
 * clears both the path and the bounds.
 */
using UnityEngine;

public class MovementRecorder 
{
	public MovementRecorder()
	{
	}
	
	public void Initialize(float recordTime)
	{
		// Ten slots per second plus ten spare: recordTime 4 gives 50 slots. Slots never written
		// stay zero.
		_x = new float[((int)(recordTime*10.0f))+10];
		_y = new float[((int)(recordTime*10.0f))+10];
		_z = new float[((int)(recordTime*10.0f))+10];
		_minX = -0.1f;
		_maxX = 0.1f;
		_minY = -0.1f;
		_maxY = 0.1f;
		_firstValuesSet = false;
	}
	
	public void RecordValue(float time, Vector3 pos)
	{
		// Samples in the same tenth of a second share a slot, and the last one wins.
		_x[(int)(time*10.0f)] = pos.x;
		_y[(int)(time*10.0f)] = pos.y;
		_z[(int)(time*10.0f)] = pos.z;
		
		if(_firstValuesSet == true)
		{
			_minX = pos.x < _minX ? pos.x : _minX;
			_maxX = pos.x > _maxX ? pos.x : _maxX;
			_minY = pos.y < _minY ? pos.y : _minY;
			_maxY = pos.y > _maxY ? pos.y : _maxY;
		}
		else
		{
			// The first point opens a box 0.2 wide around itself, so extents never reach zero and
			// the division in normalizing is safe.
			_minX = pos.x - 0.1f;
			_maxX = pos.x + 0.1f;
			_minY = pos.y - 0.1f;
			_maxY = pos.y + 0.1f;
			_firstValuesSet = true;
		}
	}
	
	public Vector3 GetValue(float time)
	{
		Vector3 v;
		v.x = _x[(int)(time*10.0f)];
		v.y = _y[(int)(time*10.0f)];
		v.z = _z[(int)(time*10.0f)];
		return v;
	}
	
	public float GetMinX()
	{
		return _minX;
	}
	
	public float GetMaxX()
	{
		// Returns the larger distance from zero on either side, not the recorded maximum alone.
		return Mathf.Max(Mathf.Abs(_minX), _maxX);
	}
	public float GetMinY()
	{
		return _minY;
	}
	
	public float GetMaxY()
	{
		return Mathf.Max(Mathf.Abs(_minY), _maxY);
	}
	
	public float GetExtentX()
	{
		return _maxX - _minX;
	}
	
	public float GetExtentY()
	{
		return _maxY - _minY;
	}
	
	public float GetMiddleX()
	{
		return (_maxX + _minX)/2.0f;
	}
	
	public float GetMiddleY()
	{
		return (_maxY + _minY)/2.0f;
	}
	
	private float[] _x;
	private float[] _y;
	private float[] _z;
	
	private float _minX;
	private float _maxX;
	
	private float _minY;
	private float _maxY;
	
	private bool _firstValuesSet;
}
