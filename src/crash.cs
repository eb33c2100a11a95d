/*
 * Plays the impact clip when this object hits anything tagged "Crash", then calls fail() on
 * oyunkontrolobj's oyunkontrol component one second later.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class crash : MonoBehaviour {

	public GameObject oyunkontrolobj;
	public GameObject cameraobj;
	public AudioClip impact;
	private AudioSource audio;

	// Use this for initialization
	void Start () {
		audio = GetComponent<AudioSource>();
	}
	
	void OnCollisionEnter(Collision col) 
	{
		if (col.gameObject.tag == "Crash") 
		{
			audio.PlayOneShot(impact, 0.7f);
			// Invoke finds the method by its string name, so renaming failgonder stops this
			// delayed call.
			Invoke("failgonder",1f);
		}
	}

	public void failgonder()
	{
		oyunkontrolobj.GetComponent<oyunkontrol>().fail();
	}
}
