/*
 * Shows one to three star objects in turn, each with a sound: starac picks a random count, and
 * chained Invoke calls show each further star half a second apart while the count allows; starfail
 * shows only the first.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]

public class startransform : MonoBehaviour
{

    public AudioClip impact;
    private AudioSource audio;

    public GameObject star1;
    public GameObject star2;
    public GameObject star3;

    public int deger;
	
	
	void Start ()
	    {

		    audio = GetComponent<AudioSource>();
	        // All stars start hidden, so only the reveal methods show them.
	        star1.SetActive(false);
	        star2.SetActive(false);
	        star3.SetActive(false);
	    }

	void Update () 
    
    {
		
	}



    public void starac()
    {
        // Integer Random.Range excludes the upper bound, so deger is 1, 2 or 3.
        deger = Random.Range(1,4);

        if (deger == 1 || deger == 2 || deger == 3)
        {
            audio.PlayOneShot(impact, 0.7F);
            star1.SetActive(true);
            Invoke("star2ac", 0.5f);
        }


    }

    void star2ac()
    {

        if (deger == 2 || deger == 3)
        {
            audio.PlayOneShot(impact, 0.7F);
            star2.SetActive(true);
            Invoke("star3ac", 0.5f);
        }

    }

    void star3ac()
    {

        if (deger == 3)
        {
            audio.PlayOneShot(impact, 0.7F);
            star3.SetActive(true);
        }


    }


    public void starfail()
    {
        audio.PlayOneShot(impact, 0.7F);
        star1.SetActive(true);
    }


}
