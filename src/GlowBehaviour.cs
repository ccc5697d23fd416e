/*
 * Shows a red tint on this object's material whose alpha fades between zero and _maxAlpha over
 * _fadeTime seconds; FadeIn and FadeOut set a target, and Update passes the fader's value to the
 * shader.
 */
using UnityEngine;
using Irrelevant;

public class GlowBehaviour : MonoBehaviour 
{
	public float _fadeTime = 0.5f;
	public float _maxAlpha = 0.3019608f;
	
	private Fader _fader = new Fader();
	
	// Use this for initialization
	void Awake () 
	{
		renderer.material.SetColor("_TintColor", new Color(1.0f, 0.0f, 0.0f, 0.0f));
	}
	
	// Update is called once per frame
	void Update () 
	{
		_fader.Update(Time.deltaTime);
		
		// The material is only rewritten while the fader is moving, so frames with no fade keep
		// the last tint.
		if(_fader.IsFading())
		{
			renderer.material.SetColor("_TintColor", new Color(1.0f, 0.0f, 0.0f, _fader.GetValue()));
		}
	}
	
	public void FadeIn()
	{
		_fader.FadeTo(_maxAlpha, _fadeTime);
	}
	
	public void FadeOut()
	{
		_fader.FadeTo(0.0f, _fadeTime);
	}
}
