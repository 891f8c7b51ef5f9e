/*
 * Persistent singleton that requests an AdMob interstitial, loads the Menu scene, and shows ads on
 * request, falling back to a Unity ad when no interstitial is ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Prime31;

public class GameConfigs : MonoBehaviour {

	public static GameConfigs mee=null;
	private bool needMenuAd=false;

	public static bool LoadedNextScene=false;

	private int ourad=0;

	void Awake() {
	
		DontDestroyOnLoad(gameObject);
		// Other scripts reach this instance through mee, and DontDestroyOnLoad keeps it alive
		// after the Menu load.
		mee=this;
	}
	// Use this for initialization
	void Start () {

		Invoke("RequestAdmob",0.2f);
		Invoke("LoadMenu",0.5f);
		if(!PlayerPrefs.HasKey("isFirstTimeLaunch")){
			PlayerPrefs.SetInt("isFirstTimeLaunch",1);
		}
	}

	public void ShowMoreGames(){
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	
	private void LoadMenu(){
		Application.LoadLevel("Menu");
	}
	private void RequestAdmob(){
		
		if(PlayerPrefs.GetInt("NoAdsBuy")!=1)
		AdMobAndroid.requestInterstital("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
	}
	public void ShowAd(){
		Debug.Log("in  Show ad...");
		// On the first call ever, isFirstTimeLaunch is still 1, so no ad shows until it is set to
		// 2 below.
		if(PlayerPrefs.GetInt("isFirstTimeLaunch")!=1 && (PlayerPrefs.GetInt("NoAdsBuy")!=1)){
			
			if(AdMobAndroid.isInterstitalReady()){
				
				AdMobAndroid.displayInterstital();
				Invoke("RequestAdmob",120);
			}else{
				Advertisement.Show();
				Invoke("RequestAdmob",120);
			}
		}
		PlayerPrefs.SetInt("isFirstTimeLaunch",2);
	}
}
