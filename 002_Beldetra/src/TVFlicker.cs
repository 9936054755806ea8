/*
 * Animates the TV light while the player sits on the sofa. Each step lerps colour and intensity
 * from a start to a target over a random time, then picks the next step. Most steps are a gentle
 * drift and some are a quick flicker. On any other player state the light eases back to its awake
 * colour at intensity 3, then stops updating.
 */
using Calratec.Scripts;
using Beldetra.Refactored;
using UnityEngine;

public class TVFlicker : BGView
{
	private Light theLight;
	private Color TargetColor = Color.white;
	private Color InitialColor = Color.white;
	private float TargetIntensity = 3;
	private float InitialIntensity = 3;
	private float LerpTime = 1;
	private float flickerChance;
	private Color DefaultColor;
	
	private float time;
	
	private bool playerSitting;
	private bool playerStandLerpFinished;
	
	public Light TVLight
	{
		get
		{
			if (theLight == null)
			{
				theLight = GetComponent<Light>();
			}

			return theLight;
		}
	}
	
	[Inject]
	public PlayerSignals playerSignals { get; set; }
	
	[PostConstruct]
	public void OnConstruct()
	{
		playerSignals.SetState.AddListener(PlayerStateChange);
	}

	public void OnDestroy()
	{
		playerSignals.SetState.RemoveListener(PlayerStateChange);
	}

	Color RandomColor()
	{
		return new Color(Random.Range(0.6f, 0.95f), Random.Range(0.6f, 0.95f), Random.Range(0.6f, 0.95f));
	}

	Color NearbyColor(Color current)
	{
		return new Color(NearbyColor(current.r), NearbyColor(current.g), NearbyColor(current.b));
	}

	float NearbyColor(float value)
	{
		// Each channel moves by up to 0.1 either way and is kept between 0.6 and 1.
		return Mathf.Clamp(value + Random.Range(-0.1f, 0.1f), 0.6f, 1f);
	}

	void ColorBalance()
	{
		// Raises the lower channel of each pair to the higher when they differ by more than 0.2,
		// which keeps targets near grey. For example, (0.95, 0.6, 0.7) becomes (0.95, 0.95, 0.95).
		float diff = Mathf.Abs(TargetColor.r - TargetColor.g);
		if (diff > 0.2f)
		{
			if (TargetColor.r > TargetColor.g)
			{
				TargetColor.g = TargetColor.r;
			}
			else
			{
				TargetColor.r = TargetColor.g;
			}
		}

		diff = Mathf.Abs(TargetColor.r - TargetColor.b);
		if (diff > 0.2f)
		{
			if (TargetColor.r > TargetColor.b)
			{
				TargetColor.b = TargetColor.r;
			}
			else
			{
				TargetColor.r = TargetColor.b;
			}
		}

		diff = Mathf.Abs(TargetColor.g - TargetColor.b);
		if (diff > 0.2f)
		{
			if (TargetColor.g > TargetColor.b)
			{
				TargetColor.b = TargetColor.g;
			}
			else
			{
				TargetColor.g = TargetColor.b;
			}
		}
	}

	private void SetNextColor()
	{
		playerStandLerpFinished = false;

		// flickerChance starts at 0 and grows by 20 per drift. Random.Range can only exceed 80
		// once the chance reaches 100, which takes five drifts. A flicker starts from dim grey and
		// resets the count.
		if (Random.Range(0, flickerChance) > 80)
		{
			flickerChance = 0;
			InitialColor = new Color(0.6f, 0.6f, 0.6f);
			TargetColor = RandomColor();
			InitialIntensity = 2;
			TargetIntensity = Random.Range(2.5f, 3.5f);
			ColorBalance();
			LerpTime = 0.2f;
			time = 0;
		}
		else
		{
			flickerChance += 20;
			InitialColor = TVLight.color;
			TargetColor = NearbyColor(InitialColor);
			InitialIntensity = TVLight.intensity;
			TargetIntensity = Random.Range(2.5f, 3.5f);
			ColorBalance();
			LerpTime = Random.Range(1f, 3f);
			time = 0;
		}
	}

	protected override void OnAwake()
	{
		base.OnAwake();
		DefaultColor = TVLight.color;
	}

	private void PlayerStateChange(PlayerState state)
	{
		if (state.Equals(PlayerState.SofaSitting))
		{
			playerSitting = true;
			flickerChance = 0;
			SetNextColor();
		}
		else
		{
			playerSitting = false;
			playerStandLerpFinished = false;
			InitialColor = TVLight.color;
			TargetColor = DefaultColor;
			InitialIntensity = TVLight.intensity;
			TargetIntensity = 3;
			LerpTime = 3;
			time = 0;
		}
	}

	void Update()
	{
		if (TVLight.enabled && !playerStandLerpFinished)
		{
			time += Time.deltaTime;
			// A disabled light pauses the timer; with LerpTime 2, one second in gives a halfway
			// blend.
			var currentLerp = time / LerpTime;
			if (currentLerp < 1)
			{
				TVLight.color = Color.Lerp(InitialColor, TargetColor, currentLerp);
				TVLight.intensity = Mathf.Lerp(InitialIntensity, TargetIntensity, currentLerp);
			}
			else if(playerSitting)
			{
				SetNextColor();
			}
			else
			{
				// Standing snaps to the final values and skips all further work until the next
				// state change.
				playerStandLerpFinished = true;
				TVLight.color = TargetColor;
				TVLight.intensity = TargetIntensity;
			}
			
		}
	}
}
