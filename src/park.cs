/*
 * Tracks whether this object overlaps the trigger areas tagged park1 and park2. Only while both
 * flags are true does it set the Animator's Final bool and show the finish button. Pressing that
 * button fixes the result and, one second later, calls oyunkontrol.winner.
 */
using UnityEngine;

public class park : MonoBehaviour {

    public bool park1tamam,park2tamam;
    public GameObject parktamambutton, oyunkontrolobj;
    Animator anim;
	// Use this for initialization
	void Start () {
        anim = GetComponent<Animator>();
        parktamambutton.SetActive(false);
        park1tamam = false;
        park2tamam = false;
	}
	
	void OnTriggerStay (Collider other) {
        // OnTriggerStay fires every physics step while overlapping, so butoncik runs over and over
        // and re-shows the button whenever both flags are true.
        if (other.gameObject.tag == "park1")
        {
            Debug.Log("park1 tamm");
            park1tamam = true;
            butoncik();
        }
        if (other.gameObject.tag == "park2")
        {
            Debug.Log("park2 tamm");
            park2tamam = true;
            butoncik();
        }
    }
    void OnTriggerExit(Collider other)
    {
        // Leaving either area clears its flag, and butoncik then hides the button and clears
        // Final.
        if (other.gameObject.tag == "park1")
        {
            Debug.Log("park1 çıktı");
            park1tamam = false;
            butoncik();
        }
        if (other.gameObject.tag == "park2")
        {
            Debug.Log("park2 çıktı");
            park2tamam = false;
            butoncik();
        }

    }
    public void butoncik()
    {
        if(park1tamam==true && park2tamam == true)
        {
            Debug.Log("kazandın");
            anim.SetBool("Final", true);
            parktamambutton.SetActive(true);
        }
        else
        {
            parktamambutton.SetActive(false);
            anim.SetBool("Final", false);
        }
    }
    public void car_tamambutton()
    {
        anim.SetBool("Final", true);
        // Disabling the BoxCollider stops its trigger callbacks from running butoncik again, which
        // would otherwise re-show the button or clear Final after the press.
        gameObject.GetComponent<BoxCollider>().enabled = false;
        parktamambutton.SetActive(false);
        // wingonder is found by name, and oyunkontrolobj must carry an oyunkontrol component.
        Invoke("wingonder", 1f);
    }
    public void wingonder()
    {
        oyunkontrolobj.GetComponent<oyunkontrol>().winner();
    }
}
