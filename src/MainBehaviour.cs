/*
 * Runs the scan screen as a state machine: an intro ad screen, idle, touch recording, a camera
 * pan, a replay of the recorded motion, a second pan and a random result card. Update advances the
 * shared faders and calls the current state's update method, and OnGUI draws that state's text.
 * _timer is shared by all states and reset at each transition. The touch path is recorded into
 * _movementRecorder, and the analyzing state replays it, centred and scaled.
 */
using UnityEngine;
using Irrelevant;

public class MainBehaviour : MonoBehaviour 
{
	public GameObject _bar1;
	public GameObject _bar2;
	public GameObject _fingerprint;
	public GameObject _glow;
	public GameObject _particleObject;
	public GameObject _particleObjectAnalize;
	
	private GlowBehaviour _glowBehaviour;
	private ParticleEmitter _particleEmitter;
	private ParticleEmitter _particleEmitterAnalyze;
	private MovementRecorder _movementRecorder = new MovementRecorder();
	
	public float _touchTime = 4.0f;
	public float _fadeTime = 0.5f;
	public float _analizingTime = 4.0f;
	public GameObject _personalAdProvider;
	
	/// <summary>
	/// Order of play: AD_FOR_NEW to IDLE by button, IDLE to TOUCH on a fingerprint press, then the
	/// fade, analyze and result states in turn, timed by _timer.
	/// </summary>
	private enum State
	{
		AD_FOR_NEW,
		IDLE,
		TOUCH,
		FADE_TO_ANALZE,
		ANALIZING,
		FADE_TO_RESULT,
		RESULT,
	}
	
	private State _state = State.IDLE;
	private TextResources _texts;
	private Vector3 _cameraStartPosition;
	private Fader _cameraFader = new Fader();
	
	public GUISkin _skin;
	
	void Awake()
	{
		_glowBehaviour = _glow.GetComponent<GlowBehaviour>();
		_particleEmitter = _particleObject.GetComponent<ParticleEmitter>();
		_particleEmitter.emit = false;
		_particleEmitterAnalyze = _particleObjectAnalize.GetComponent<ParticleEmitter>();
		_particleEmitterAnalyze.emit = false;
		_cameraStartPosition = Camera.main.transform.position;
		// The recorder's buffer size depends on _touchTime, so it must be set up before any touch
		// is recorded.
		_movementRecorder.Initialize(_touchTime);
		_bar1.active = false;
		_bar2.active = false;
		
		Texture2D[] faces = new Texture2D[9];
		faces[0] = _ausgelassen;
		faces[1] = _boese;
		faces[2] = _peinlich;
		faces[3] = _traurig;
		faces[4] = _ueberrascht;
		faces[5] = _verliebt;
		faces[6] = _verschlagen;
		faces[7] = _weinen;
		faces[8] = _zufrieden;
		
		_texts = new TextResources(faces);
		
		// Counts app launches, stored under the StartCount key.
		_startCount = PlayerPrefs.GetInt("StartCount", 0);
		_startCount++;
		PlayerPrefs.SetInt("StartCount", _startCount);
		
		_state = State.AD_FOR_NEW;
	}
	
	void Start()
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		// In the idle state Escape quits. In any other state it resets to idle through
		// StartIdleState.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(_state == State.IDLE)
			{
				Application.Quit();
			}
			else
			{
				StartIdleState();
			}
		}
		
		// Both faders advance every frame whatever the state, so fades keep running while the
		// state changes.
		_cameraFader.Update(Time.deltaTime);
		_colorFader.Update(Time.deltaTime);
		
		switch(_state)
		{
		case State.AD_FOR_NEW:
			break;
		case State.IDLE:
			UpdateIdle();
			break;
		case State.TOUCH:
			UpdateTouch();
			break;
		case State.FADE_TO_ANALZE:
			UpdateFadeToAnalize();
			break;
		case State.ANALIZING:
			UpdateAnalizing();
			break;
		case State.FADE_TO_RESULT:
			UpdateFadeToResult();
			break;
		case State.RESULT:
			UpdateResult();
			break;
		
		}
		
		UpdateGuiHelpTimer();
	}

	private void StartIdleState()
	{
		// Replacing the recorder buffers drops the previous path and its bounds.
		_movementRecorder.Initialize(_touchTime);
		_state = State.IDLE;
		Camera.main.transform.position = _cameraStartPosition;
		// The camera fader is set to the start x so the next pan to -20 starts from the camera's
		// real position.
		_cameraFader.SetTo(_cameraStartPosition.x);
		_glow.active = true;
		_glowBehaviour.FadeOut();
		_particleEmitter.emit = false;
		_particleEmitterAnalyze.emit = false;
		_bar1.active = false;
		_bar2.active = false;
	}

	private void StartTouchState()
	{
		_state = State.TOUCH;
		_timer = 0.0f;
		_glowBehaviour.FadeIn();
		_particleEmitter.emit = true;
		_bar1.active = true;
		_bar2.active = true;
	}

	private void UpdateIdle()
	{
		if(Input.GetMouseButton(0) == true)
		{
			Ray r = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(r, out hit))
			{
				if(hit.collider.gameObject == _fingerprint)
				{
					StartTouchState();
				}
			}
		}
	}
	
	private void UpdateTouch()
	{
		// update timer
		_timer += Time.deltaTime;
		
		// Holding for _touchTime seconds completes the scan. Releasing earlier sends the app back
		// to idle.
		if(_timer >= _touchTime)
		{
			_cameraFader.FadeTo(-20.0f, _fadeTime);
			_state = State.FADE_TO_ANALZE;
			_timer= 0.0f;
			_glow.active = false;
			_particleEmitter.emit = false;
			_bar1.active = false;
			_bar2.active = false;
		}
		else if(Input.GetMouseButton(0) == false)
		{
			StartIdleState();
		}
		else
		{
			// record mouse position
			Vector3 v = Input.mousePosition;
			Ray r = Camera.main.ScreenPointToRay(v);
			// Takes a point on the touch ray at the camera's z plus one. Both the particle trail
			// and the recorder use this point.
			v = r.GetPoint(Camera.main.transform.position.z + 1.0f);

			_movementRecorder.RecordValue(_timer, v);
			_particleEmitter.transform.position = v;
		}
	}
	
	private void UpdateFadeToAnalize()
	{
		// update timer
		_timer += Time.deltaTime;
		
		// update camera sin
		Vector3 v = Camera.main.transform.position;
		v.x = _cameraFader.GetValueSin();
		Camera.main.transform.position = v;
		
		// The pan uses GetValueSin for the camera x. Its length equals _fadeTime, so the state
		// change comes as the fader reaches -20.
		if(_timer >= _fadeTime)
		{
			_timer = 0.0f;
			_state = State.ANALIZING;
			_particleEmitterAnalyze.emit = true;
		}
	}
	
	private void UpdateAnalizing()
	{
		// update timer
		_timer += Time.deltaTime;
		
		// Replays at two thirds of recorded speed: at _timer 3.0 it reads recorder time 2.0, slot
		// 20. Playback runs to _analizingTime, so _analizingTime times ten must stay below the
		// buffer length set from _touchTime (50 slots for 4 s).
		Vector3 v = _movementRecorder.GetValue(_timer / 1.5f);
		Vector3 middle = new Vector3(_movementRecorder.GetMiddleX(), _movementRecorder.GetMiddleY(), 0.0f);
		v -= middle;
		// Centres the path and scales its full extent to 4 units. An extent of 0.5 multiplies by
		// 8, so the path fits within plus or minus 2.
		v.x = v.x * 4.0f / _movementRecorder.GetExtentX();
		v.y = v.y * 4.0f / _movementRecorder.GetExtentY();
			
		// Sent every frame to this object and its children. MeasureBar uses it to start animating.
		BroadcastMessage("StartAnalyzing");
		// Offset by -20 to match where the camera stopped after the first pan.
		_particleEmitterAnalyze.transform.position = v + new Vector3(-20.0f,0.0f,0.0f);
		
		if(_timer >= _analizingTime * 1.5f)
		{
			_state = State.FADE_TO_RESULT;
			_timer = 0.0f;
			_cameraFader.FadeTo(-40.0f, _fadeTime);
			_particleEmitterAnalyze.emit = false;
		}
	}
	
	private void UpdateFadeToResult()
	{
		// update timer
		_timer += Time.deltaTime;
		
		// update camera sin
		Vector3 v = Camera.main.transform.position;
		v.x = _cameraFader.GetValueSin();
		Camera.main.transform.position = v;
		
		if(_timer >= _fadeTime)
		{
			_timer = 0.0f;
			_state = State.RESULT;
			
			// The result entry is chosen once here, before OnGUIResult first reads it.
			_resultingEntry = _texts.GetRandomEntry();
			
			Debug.Log ("Settings resultingEntry");
			
			// The result background tint starts clear and fades to full alpha over 2 seconds.
			_colorFader.SetTo(0.0f);
			_colorFader.FadeTo(1.0f, 2.0f);
		}
	}
	
	private void UpdateResult()
	{

	}
	
	void OnGUI()
	{
		// All GUI coordinates are for a 320 by 480 layout, which this matrix stretches to the real
		// screen.
		Matrix4x4 scaling = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3( Screen.width/320.0f, Screen.height/480.0f, 1f ));
		GUI.matrix = scaling;
		
		// The two fade states draw no state text.
		switch(_state)
		{
		case State.AD_FOR_NEW:
			OnAdForNew();
			break;
		case State.IDLE:
			OnGUIIdle();
			break;
		case State.TOUCH:
			OnGUITouch();
			break;
		
		case State.ANALIZING:
			OnGUIAnalizing();
			break;
		case State.RESULT:
			OnGUIResult();
			break;
		}
		
		OnGUIAd();
	}
	
	private float _timer;
	
	private int _startCount;
	
	public Texture2D _ausgelassen;	
	public Texture2D _boese;
	public Texture2D _peinlich;
	public Texture2D _traurig;
	public Texture2D _ueberrascht;
	public Texture2D _verliebt;
	public Texture2D _verschlagen;
	public Texture2D _weinen;
	public Texture2D _zufrieden;
	
	private TextResources.Entry _resultingEntry;
	
	private float _guiHelpTimer;
	private string _points = string.Empty;
	private int _numPoints;
	
	public Texture2D _adFornew;
	
	private void UpdateGuiHelpTimer()
	{
		_guiHelpTimer += Time.deltaTime;
		
		// Every half second the dot count cycles 1, 2, 3, 4, 1. _numPoints goes 1, 2, 3, 0 and the
		// loop adds one more dot than that.
		if(_guiHelpTimer > 0.5f)
		{
			_points = string.Empty;
			_guiHelpTimer = 0.0f;
			_numPoints = (_numPoints + 1) % 4;
			
			for(int i = 0; i <= _numPoints; ++i)
			{
				_points += ".";
			}
		}
	}
	
	public Texture _guiBackground;
	public GUIStyle _header;
	
	private Fader _colorFader = new Fader();
	
	private int _shownAd;
	
	private float _adTimer = 20.0f;
	
	private void OnAdForNew()
	{
		string url = "market://details?id=com.GardaDex.ScanMyMood";
		// Both upper buttons open the store page. All three buttons leave the ad screen for idle
		// and turn on _personalAdProvider.
		if(GUI.Button(new Rect(0, 50, 320, 320), _adFornew))
		{
			_state = State.IDLE;
			_personalAdProvider.SetActiveRecursively(true);
			Application.OpenURL(url);
		}
		if(GUI.Button(new Rect(0, 370, 320, 50), "The all new better, free Upgrade!", _adStyle))
		{
			_state = State.IDLE;
			_personalAdProvider.SetActiveRecursively(true);
			Application.OpenURL(url);
		}
		if(GUI.Button(new Rect(0, 420, 320, 50), "no thanks...", _adStyle))
		{
			_state = State.IDLE;
			_personalAdProvider.SetActiveRecursively(true);
		}
	}
	
	private void OnGUIIdle()
	{
		GUI.Label(new Rect(0, 320, 320, 80), "Scanner Ready - Touch to Start", _skin.label);
	}
	
	private void OnGUITouch()
	{
		GUI.Label(new Rect(0, 320, 320, 80), "Collecting Data " + _points, _skin.label);
	}
	
	
	private void OnGUIAnalizing()
	{
		GUI.Label(new Rect(0, 350, 320, 80), "Analyzing Individual Characteristics " + _points, _skin.label);
	}
	
	public GUIStyle _adStyle;
	
	private void OnGUIResult()
	{
		Color c = GUI.color;
		Color resultingColor = _resultingEntry.color;
		
		// Only the alpha comes from _colorFader, so the background takes the entry's colour and
		// fades in.
		resultingColor.a = _colorFader.GetValue();
		
		GUI.color = resultingColor; 
		GUI.DrawTexture(new Rect(0, 0, 320, 480), _guiBackground);
		// Restoring GUI.color keeps the fade off the face and text drawn after it.
		GUI.color = c;
		
		GUI.DrawTexture(new Rect(192, 40, 128, 128), _resultingEntry._faceTexture);
					
		GUI.Label(new Rect(0, 160, 320, 80), _resultingEntry.Headline, _header);
		GUI.Label(new Rect(0, 200, 320, 170), _resultingEntry.Description, _skin.label);
	}
	
	void OnGUIAd()
	{
	}
	
	/// <summary>
	/// Runs when a message with this name is sent to the object; each of these three handlers shows
	/// a native alert.
	/// </summary>
	void DialogDidSucceed(string querystring)
	{
		EtceteraAndroid.showAlert("Info", "DialogSucceed: " + querystring, "ok");
	}
		
	void DialogWasCancelled()
	{
		EtceteraAndroid.showAlert("Info", "Dialog Cancelled", "ok");
	}
		
	void DialogDidFail(string querystring)
	{
		EtceteraAndroid.showAlert("Error", "Dialog did Fail: " + querystring, "ok");
	}
	
}
