/*
 * Press-and-hold fast-forward for the battle. A press sets the tick rate to 2, then Update raises
 * it by speedUpIncrement every 0.25 seconds up to speedMax. A release sets it back to 1 and may
 * show a hint tooltip for 2 seconds. Once the battle director reports a finish, the speed-up stops
 * and the rate goes back to 1.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class FastForwardButton : MonoBehaviour, Symbolic
{
	private const uint SPEED_NORMAL = 1;

	public ParticleSystem InternalFasterParticles;
	public Collider InternalBtnCollider;
	public GameObject InternalTooltip;
	
	private bool speedingUp;
	private float timeToNextSpeedUp;
	private float SPEED_UP_INTERVAL = 0.25f;
	private float SPEED_UP_MIN = 2.0f;

	private float speedUpIncrement = 0.25f;
	private float speedMax = 3f;

	private TileWorld world;
	private float tooltipHideTime;
	
	protected void Start()
	{
		// A config value of 0 keeps the built-in default.
		if(Config.WorldConfig.fastForwardSpeedIncrement!=0.0f)
		{
			this.speedUpIncrement = Config.WorldConfig.fastForwardSpeedIncrement;
		}
		if(Config.WorldConfig.fastForwardSpeedMax!=0.0f)
		{
			this.speedMax = Config.WorldConfig.fastForwardSpeedMax;
		}
		if (InternalBtnCollider)
		{
			ButtonSymbolMessage sym = ButtonSymbolMessage.Get(InternalBtnCollider);
			sym.OnPressAction = OnPressAction;
		}
		GameObjectUtils.SetActiveIfExists(InternalTooltip, false);
		world = TileWorld.Primary;
		UpdateFasterParticles();
	}

	private float TickRate {
		get { return WorldView.Current ? WorldView.Current.TickRate : 1.0f; }
		set { if(WorldView.Current) WorldView.Current.TickRate = value; }
	}

	protected void Update()
	{
		if(this.speedingUp && this.world!=null)
		{
			BattleDirector director = this.world.FindComponent<BattleDirector>();
			if(director!=null)
			{
				// Stops the speed-up once the battle has finished, or more than 1 second after a
				// potential finish.
				if(director.TimeSincePotentialFinish > 1.0f || director.Stage == BattleDirectorStage.Finished)
				{
					// Battle's over, flush out the tick rate to normal.
					this.speedingUp = false;
					WorldView.Current.SetTickRateNow(1.0f);
					return;
				}
			}
			
			// The cap is checked before each step, so the rate can end up to one increment above
			// speedMax. With defaults it goes 2.0, 2.25 and so on up to 3.0, then stops.
			if(this.TickRate < this.speedMax)
			{
				this.timeToNextSpeedUp-=Time.deltaTime;
				// The countdown is not reset by a new press, so the first step follows whatever
				// time is left from the last hold. On the first hold that is zero, so the step
				// comes at once.
				if(this.timeToNextSpeedUp <= 0.0f)
				{
					// Speed up time!
					this.TickRate += speedUpIncrement;
					UpdateFasterParticles();
					this.timeToNextSpeedUp = this.SPEED_UP_INTERVAL;
				}
			}
		}
		
		// 'Tooltip' timer
		if(this.tooltipHideTime>0f && InternalTooltip)
		{
			this.tooltipHideTime-=Time.deltaTime;
			if(this.tooltipHideTime<=0f)
			{
				InternalTooltip.SetActive(false);
			}
		}
	}

	private void UpdateFasterParticles()
	{
		if(this.InternalFasterParticles)
		{
			this.InternalFasterParticles.gameObject.SetActive(TickRate > 1f);
		}
	}

	private void OnPressAction(bool pressed)
	{
		if(pressed)
		{
			SetSpeedFast();
		}
		else
		{
			// To invite the user to hold down the button, display a message telling the user they can hold increase game speed if certain criteria is reached
			if(InternalTooltip && this.TickRate <= SPEED_UP_MIN + this.speedUpIncrement)
			{
				// The hint shows only if the rate is at most SPEED_UP_MIN plus one increment, 2.25
				// with defaults, meaning the button was released after one step at most.
				this.tooltipHideTime = 2;
				InternalTooltip.SetActive(true);
			}
			SetSpeedNormal();
		}
	}

	public void SetSpeedFast()
	{
		if(world!=null)
		{
			this.world.WorldSession.RecordInteractionLog("FF");
			// The rate changes only when a world was found in Start, but speedingUp is set either
			// way.
			this.TickRate = SPEED_UP_MIN;
		}
		speedingUp = true;
		UpdateFasterParticles();
	}

	public void SetSpeedNormal()
	{
		if(world!=null)
		{
			this.world.WorldSession.RecordInteractionLog("FF END");
			this.TickRate = SPEED_NORMAL;
		}
		speedingUp = false;
		UpdateFasterParticles();
	}
}
