/*
 * Moves a float toward a target at a constant rate. FadeTo sets the rate so the move takes the
 * given seconds, Update advances it each frame and stops on the target, and GetValueSin gives an
 * eased version of the same progress.
 */
namespace Irrelevant
{
using UnityEngine;

public class Fader 
{
    private float _value;
	private float _deltaSpeed;
	private float _target;
	private float _fromLastValue;

    public Fader()
	{
		_fromLastValue = 0.0f;
	}
	
    public void Update(float deltaTime)
    {
		if(_target != _value)
		{
            _value += _deltaSpeed * deltaTime;
			
			// Whichever direction it moves, passing the target clamps the value and zeroes the
			// speed, and IsFading reads that speed.
			if(_deltaSpeed > 0.0f && _value >= _target)
			{
				_deltaSpeed = 0.0f;
				_value = _target;
			}
			else if(_deltaSpeed < 0.0f && _value <= _target)
			{
				_deltaSpeed = 0.0f;
				_value = _target;
			}
		}
    }

    public void FadeTo(float target, float time)
    {
		// The start value is kept so GetValueSin can measure progress from it.
		_fromLastValue = _value;
		_target = target;
    	_deltaSpeed = (_target - _value) / time;
    }

    public void SetTo(float target)
    {
		_fromLastValue = target;
		_value = target;
		_target = target;
		_deltaSpeed = 0.0f; 
    }

    public float GetValue()
    {
        return _value;
    }
	
	public float GetValueSin()
	{
		if(!IsFading())
		{
			return _value;
		}
		
		// percent is linear progress from start to target; the cosine curve keeps 0 at 0 and 1 at
		// 1 but turns 0.25 into about 0.146, so the motion eases in and out.
		float percent = (_value - _fromLastValue) / (_target - _fromLastValue);
		percent = (Mathf.Cos(percent * Mathf.PI + Mathf.PI) + 1f) / 2f;
		
		return _fromLastValue + percent * (_target - _fromLastValue);
		
	}

    public float GetTargetValue()
    {
        return _target;
    }

    public bool IsFading()
    {
        return (Mathf.Abs(_deltaSpeed) > 0.0f);
    }

}

}// namespace
