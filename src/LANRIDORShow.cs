/*
 * Shows a Heyzap interstitial as soon as it is created and registers an incentivized-ad display
 * listener in Start. The listener mutes GMenu.Sound while an ad is on screen and unmutes it on
 * hide. Update destroys the object after about half a second of unscaled time, or sooner if an
 * incentivized ad is reported available.
 */
using UnityEngine;

public class LANRIDORShow : MonoBehaviour {

	float loadtime;
	bool isPause;
	float t;
	bool muted;

	bool showOnEnable = true;
	float updatetime = 10000;

	void Awake(){
		loadtime = 0.5f;
		updatetime = 10000;
		ShowReward ();
	}
	
	void Start () {		
		Heyzap.HZIncentivizedAd.AdDisplayListener listener = delegate( string adState, string adTag ) {
			if( adState.Equals( "show" ) ) {
				
				// Mutes only a Sound of exactly 1, and `muted` makes the hide branch undo only
				// that mute.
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
	}

	public void ShowReward(){

				t = loadtime;
				Heyzap.HZInterstitialAd.Show (); 
		}

	void PauseOn(){
		
	}
	
	void PauseOff(){
		
	}

	void Update () {




		// Unscaled delta keeps counting while timeScale is 0.
		t-= Time.unscaledDeltaTime;
		if (t < 2) {
			// t starts at 0.5, so this destroys the object after about 0.5 seconds.
			if(t < 0){Destroy(this.gameObject);}
			if(Heyzap.HZIncentivizedAd.IsAvailable()){
				t = updatetime;
				Destroy(this.gameObject);
			}
		}

	}
}
