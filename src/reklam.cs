/*
 * Creates an AdmobVNTIS_Interstitial in Start and immediately calls showInterstitial on it.
 */
using UnityEngine;

public class reklam : MonoBehaviour {

    public AdmobVNTIS_Interstitial AI;

	// Use this for initialization
	void Start () {

        AI = new AdmobVNTIS_Interstitial();
        AI.showInterstitial();

    }
	
}
