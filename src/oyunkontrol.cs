/*
 * Runs inside each parking scene. Start activates the car chosen in the menu and points the
 * RCCCarCamera at it, and winner or fail ends the round. Both hide the five touch buttons, pull
 * the camera back, retarget it to the car's arabaNtransform object and turn off mobileController
 * on the car. Two seconds later they set the Win or Fail bool on menuobj's Animator. winner also
 * saves the next level's key that menukontrol reads, while menubutton and replaybutton leave or
 * restart the scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class oyunkontrol : MonoBehaviour
{

    /// <summary>
    /// Read once in Start from the arabasec key that menukontrol saves; winner and fail branch on
    /// this stored value.
    /// </summary>
    public int arabasec;
    /// <summary>
    /// Set in winner to the current scene name and matched against CarParking_1 to CarParking_19.
    /// </summary>
    public string levelad;
    /// <summary>
    /// Each car index has a car object and a separate arabaNtransform object; the camera follows
    /// the car from Start and switches to the arabaNtransform object in winner and fail.
    /// </summary>
    public GameObject araba1, araba2, araba3,cameraobj, araba1transform, araba2transform, araba3transform,gasbutton,brakebutton,rightbutton,leftbutton,handbrakebutton;
    /// <summary>
    /// Must carry the Animator whose Win and Fail bools end the round.
    /// </summary>
    public GameObject menuobj;
    Animator anim;
    void Start()
    {
        anim = menuobj.GetComponent<Animator>();
        // A key that was never saved reads as 0, so without a menu choice the first car is used.
        arabasec = PlayerPrefs.GetInt("arabasec");
        // With a value outside 0 to 2 no branch runs, so no car is activated and the camera keeps
        // whatever targets the scene gave it.
        if (arabasec == 0)
        {
            cameraobj.GetComponent<RCCCarCamera>().playerCar = araba1.transform;
            cameraobj.GetComponent<RCCCarCamera>().playerRigid = araba1.GetComponent<Rigidbody>();
            araba1.SetActive(true);
            araba2.SetActive(false);
            araba3.SetActive(false);
        }
        if (arabasec == 1)
        {
            cameraobj.GetComponent<RCCCarCamera>().playerCar = araba2.transform;
            cameraobj.GetComponent<RCCCarCamera>().playerRigid = araba2.GetComponent<Rigidbody>();
            araba1.SetActive(false);
            araba2.SetActive(true);
            araba3.SetActive(false);
        }
        if (arabasec == 2)
        {
            cameraobj.GetComponent<RCCCarCamera>().playerCar = araba3.transform;
            cameraobj.GetComponent<RCCCarCamera>().playerRigid = araba3.GetComponent<Rigidbody>();
            araba1.SetActive(false);
            araba2.SetActive(false);
            araba3.SetActive(true);
        }
    }

    void Update()
    {

    }
    /// <summary>
    /// Called by park.wingonder one second after the finish button is pressed; it first hides the
    /// gas, brake, steering and handbrake buttons.
    /// </summary>
    public void winner()
    {
        gasbutton.SetActive(false);
        brakebutton.SetActive(false);
        rightbutton.SetActive(false);
        leftbutton.SetActive(false);
        handbrakebutton.SetActive(false);
        // Distance 7 and height 2 replace whatever the camera had, then the target moves to
        // araba1transform and its Rigidbody.
        if (arabasec == 0)
        {
            cameraobj.GetComponent<RCCCarCamera>().distance = 7;
            cameraobj.GetComponent<RCCCarCamera>().height = 2f;
            cameraobj.GetComponent<RCCCarCamera>().playerCar = araba1transform.transform;
            cameraobj.GetComponent<RCCCarCamera>().playerRigid = araba1transform.GetComponent<Rigidbody>();
            // mobileController is switched off only on the active car's RCCCarControllerV2.
            araba1.GetComponent<RCCCarControllerV2>().mobileController = false;
            // Invoke finds the method by name, so renaming winanim stops the Win animation without
            // a compile error.
            Invoke("winanim", 2f);
        }
        if (arabasec == 1)
        {
            cameraobj.GetComponent<RCCCarCamera>().distance = 7;
            cameraobj.GetComponent<RCCCarCamera>().height = 2f;
            cameraobj.GetComponent<RCCCarCamera>().playerCar = araba2transform.transform;
            cameraobj.GetComponent<RCCCarCamera>().playerRigid = araba2transform.GetComponent<Rigidbody>();
            araba2.GetComponent<RCCCarControllerV2>().mobileController = false;
            Invoke("winanim", 2f);
        }
        if (arabasec == 2)
        {
            cameraobj.GetComponent<RCCCarCamera>().distance = 7;
            cameraobj.GetComponent<RCCCarCamera>().height = 2f;
            cameraobj.GetComponent<RCCCarCamera>().playerCar = araba3transform.transform;
            cameraobj.GetComponent<RCCCarCamera>().playerRigid = araba3transform.GetComponent<Rigidbody>();
            araba3.GetComponent<RCCCarControllerV2>().mobileController = false;
            Invoke("winanim", 2f);
        }    
        // Saving runs even when arabasec matched no car: scene CarParking_N saves level(N+1) = 1,
        // so winning CarParking_7 saves level8 = 1, which hides l8 the next time menukontrol
        // starts.
        levelad = Application.loadedLevelName;
        if (levelad == "CarParking_1")
        {
            PlayerPrefs.SetInt("level2", 1);

        }
        if (levelad == "CarParking_2")
        {
            PlayerPrefs.SetInt("level3", 1);

        }
        if (levelad == "CarParking_3")
        {
            PlayerPrefs.SetInt("level4", 1);

        }
        if (levelad == "CarParking_4")
        {
            PlayerPrefs.SetInt("level5", 1);

        }
        if (levelad == "CarParking_5")
        {
            PlayerPrefs.SetInt("level6", 1);

        }
        if (levelad == "CarParking_6")
        {
            PlayerPrefs.SetInt("level7", 1);

        }
        if (levelad == "CarParking_7")
        {
            PlayerPrefs.SetInt("level8", 1);

        }
        if (levelad == "CarParking_8")
        {
            PlayerPrefs.SetInt("level9", 1);

        }
        if (levelad == "CarParking_9")
        {
            PlayerPrefs.SetInt("level10", 1);

        }
        if (levelad == "CarParking_10")
        {
            PlayerPrefs.SetInt("level11", 1);

        }
        if (levelad == "CarParking_11")
        {
            PlayerPrefs.SetInt("level12", 1);

        }
        if (levelad == "CarParking_12")
        {
            PlayerPrefs.SetInt("level13", 1);

        }
        if (levelad == "CarParking_13")
        {
            PlayerPrefs.SetInt("level14", 1);

        }
        if (levelad == "CarParking_14")
        {
            PlayerPrefs.SetInt("level15", 1);

        }
        if (levelad == "CarParking_15")
        {
            PlayerPrefs.SetInt("level16", 1);

        }
        if (levelad == "CarParking_16")
        {
            PlayerPrefs.SetInt("level17", 1);

        }
        if (levelad == "CarParking_17")
        {
            PlayerPrefs.SetInt("level18", 1);

        }
        if (levelad == "CarParking_18")
        {
            PlayerPrefs.SetInt("level19", 1);

        }
        // CarParking_20 has no branch, so winning the last scene saves nothing.
        if (levelad == "CarParking_19")
        {
            PlayerPrefs.SetInt("level20", 1);

        }
    }

    /// <summary>
    /// Same shutdown as winner, but it schedules failanim and saves no level key, so the saved
    /// progress is unchanged.
    /// </summary>
    public void fail()
    {
        gasbutton.SetActive(false);
        brakebutton.SetActive(false);
        rightbutton.SetActive(false);
        leftbutton.SetActive(false);
        handbrakebutton.SetActive(false);
        Debug.Log("kaybettin");
        if (arabasec == 0)
        {
            cameraobj.GetComponent<RCCCarCamera>().distance = 7;
            cameraobj.GetComponent<RCCCarCamera>().height = 2f;
            cameraobj.GetComponent<RCCCarCamera>().playerCar = araba1transform.transform;
            cameraobj.GetComponent<RCCCarCamera>().playerRigid = araba1transform.GetComponent<Rigidbody>();
            araba1.GetComponent<RCCCarControllerV2>().mobileController = false;
            Invoke("failanim", 2f);
        }
        if (arabasec == 1)
        {
            cameraobj.GetComponent<RCCCarCamera>().distance = 7;
            cameraobj.GetComponent<RCCCarCamera>().height = 2f;
            cameraobj.GetComponent<RCCCarCamera>().playerCar = araba2transform.transform;
            cameraobj.GetComponent<RCCCarCamera>().playerRigid = araba2transform.GetComponent<Rigidbody>();
            araba2.GetComponent<RCCCarControllerV2>().mobileController = false;
            Invoke("failanim", 2f);
        }
        if (arabasec == 2)
        {
            cameraobj.GetComponent<RCCCarCamera>().distance = 7;
            cameraobj.GetComponent<RCCCarCamera>().height = 2f;
            cameraobj.GetComponent<RCCCarCamera>().playerCar = araba3transform.transform;
            cameraobj.GetComponent<RCCCarCamera>().playerRigid = araba3transform.GetComponent<Rigidbody>();
            araba3.GetComponent<RCCCarControllerV2>().mobileController = false;
            Invoke("failanim", 2f);
        }
    }
    /// <summary>
    /// Run by Invoke two seconds after winner; nothing in this class clears Win, so it stays set
    /// until the scene is loaded again.
    /// </summary>
    public void winanim()
    {
        anim.SetBool("Win", true);
    }
    public void failanim()
    {
        anim.SetBool("Fail", true);
    }
    /// <summary>
    /// Loads the scene named Menu, where menukontrol reads the keys saved here.
    /// </summary>
    public void menubutton()
    {
        Application.LoadLevel("Menu");
    }
    /// <summary>
    /// Reloads the current scene by build index, which runs Start again and re-reads arabasec.
    /// </summary>
    public void replaybutton()
    {
        Application.LoadLevel(Application.loadedLevel);
        
    }
}
