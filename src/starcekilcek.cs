/*
 * Relays two public calls to the startransform component on starobj: starbaslat calls starac, and
 * starbaslatfail calls starfail.
 */
using UnityEngine;

public class starcekilcek : MonoBehaviour {

    public GameObject starobj;
	// Use this for initialization
	void Start () {
	
	}
    public void starbaslat()
    {
        starobj.GetComponent<startransform>().starac();
    }
    public void starbaslatfail()
    {
        starobj.GetComponent<startransform>().starfail();
    }
}
