/*
 * Fetches a Heyzap incentivized ad on Awake. It shows the ad if one becomes available within about
 * half a second of unscaled time, and otherwise destroys itself. A display listener, registered
 * again every frame, mutes GMenu.Sound while the ad is on screen and restores it on hide. If the
 * game was paused when the ad showed, it puts the pause back afterwards.
 */
using UnityEngine;

public class GBNHZshowReward : MonoBehaviour {

	float loadtime;
	bool isPause;
	float t;

	bool muted;

	bool showOnEnable = true;
	float updatetime = 10000;

	/// <summary>
	/// Runs the fetch as soon as the object is instantiated, for example through
	/// GMenu.ReklamaReward.
	/// </summary>
	void Awake(){
		loadtime = 0.5f;
		updatetime = 10000;
		ShowReward ();
		print ("reward");
	}
	
	void Start () {


	}

	public void ShowReward(){

		t = loadtime;
		Heyzap.HZIncentivizedAd.Fetch(); 
	}

	void Update () {



		// Mutes only when Sound is exactly 1 and records that in `muted`, so hide restores sound
		// only when this listener silenced it.
		Heyzap.HZIncentivizedAd.AdDisplayListener listener = delegate( string adState, string adTag ) {
			if( adState.Equals( "show" ) ) {
				
				if(FindObjectOfType<GMenu>().Sound == 1){
					FindObjectOfType<GMenu>().Sound = 0;
					muted = true;
				}
				PauseOn();
			}
			if( adState.Equals( "hide" ) ) {
				
				if(muted){
					FindObjectOfType<GMenu>().Sound = 1;
					muted = false;
				}
				PauseOff();
			}
			if( adState.Equals( "click" ) ) {
				
			}
			if( adState.Equals( "failed" ) ) {
				
			}
			if( adState.Equals( "available" ) ) {
				
			}
			if( adState.Equals( "fetch_failed" ) ) {
				
			}
			if( adState.Equals( "audio_starting" ) ) {
				
			}
			if( adState.Equals( "audio_finished" ) ) {
				
			}
		};
		
		// Optionally set the listener.
		Heyzap.HZIncentivizedAd.SetDisplayListener( listener );

		// Unscaled time keeps the countdown running even at Time.timeScale 0.
		t-= Time.unscaledDeltaTime;
		// t starts at 0.5, so this branch is live from the first frame.
		if (t < 2) {
			// Destroy takes effect at the end of the frame, so the availability check below still
			// runs this frame.
			if(t < 0){Destroy(this.gameObject);}
			if(Heyzap.HZIncentivizedAd.IsAvailable()){
				t = updatetime;
				Heyzap.HZIncentivizedAd.Show();
				Destroy(this.gameObject);
			}
		}

	}

	/// <summary>
	/// Records that the game was already paused when the ad appeared.
	/// </summary>
	void PauseOn(){
		if (Time.timeScale == 0) {
			isPause = true;		
		}
	}

	void PauseOff(){
			if (isPause) {
			// On hide, sets timeScale back to 0 if it was 0 when the ad showed.
			Time.timeScale = 0;
			isPause = false;		
		}
	}
}
