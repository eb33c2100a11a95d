/*
 * Drives the menu scene by shuttling values through PlayerPrefs. Start reads the saved keys level2
 * to level20 and shows or hides one object per level. Update keeps one of three car objects active
 * according to the saved arabasec key, which the arrow handlers change and oyunkontrol reads in
 * each parking scene. The level handlers load the CarParking scenes; oyunkontrol.winner writes the
 * level keys that the next Start reads. Every handler uses audio and anim, which Start fills, so
 * Start must run before any button is pressed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
[RequireComponent(typeof(AudioSource))]
public class menukontrol : MonoBehaviour
{

    /// <summary>
    /// Clip played at volume 0.7 by every button handler in this class.
    /// </summary>
    public AudioClip impact;
    /// <summary>
    /// Filled in Start from the AudioSource that RequireComponent guarantees on this object.
    /// </summary>
    AudioSource audio;
    /// <summary>
    /// For arabasec 0, 1 or 2 only the matching car object is active; menuobj must carry the
    /// Animator used by selectcarbutton and backbutton.
    /// </summary>
    public GameObject araba1,araba2,araba3,menuobj;
    Animator anim;
    /// <summary>
    /// arabasec mirrors the saved key and is overwritten every frame in Update, so a value set in
    /// the Inspector does not last; ekle only holds the value the arrow handlers are about to save.
    /// </summary>
    public int arabasec, ekle;
    /// <summary>
    /// Copies of the saved per-level values, read once in Start; keys never written read as 0
    /// because PlayerPrefs.GetInt returns 0 by default.
    /// </summary>
    int level2, level3, level4, level5,level6,level7,level8,level9,level10,level11,level12,level13,level14,level15,level16,level17,level18,level19,level20;
    /// <summary>
    /// One object per level 2 to 20, active while the matching saved value is 0 and inactive for
    /// any other value.
    /// </summary>
    public GameObject l2,l3,l4,l5,l6,l7,l8,l9,l10,l11,l12,l13,l14,l15,l16,l17,l18,l19,l20;
    /// <summary>
    /// Hidden in Start and shown by each level load handler just before the scene switch.
    /// </summary>
    public GameObject loading;
    
    void Start()
    {
        // menuobj must already have an Animator here, or anim stays null and the select and back
        // buttons have nothing to drive.
        anim = menuobj.GetComponent<Animator>();
        loading.SetActive(false);
        audio = GetComponent<AudioSource> ();
        // Each key levelN is set to 1 by oyunkontrol.winner after CarParking_(N-1) is won; there
        // is no level1 key or l1 object.
        level2 = PlayerPrefs.GetInt("level2");
        level3 = PlayerPrefs.GetInt("level3");
        level4 = PlayerPrefs.GetInt("level4");
        level5 = PlayerPrefs.GetInt("level5");
        level6 = PlayerPrefs.GetInt("level6");
        level7 = PlayerPrefs.GetInt("level7");
        level8 = PlayerPrefs.GetInt("level8");
        level9 = PlayerPrefs.GetInt("level9");
        level10 = PlayerPrefs.GetInt("level10");
        level11 = PlayerPrefs.GetInt("level11");
        level12 = PlayerPrefs.GetInt("level12");
        level13 = PlayerPrefs.GetInt("level13");
        level14 = PlayerPrefs.GetInt("level14");
        level15 = PlayerPrefs.GetInt("level15");
        level16 = PlayerPrefs.GetInt("level16");
        level17 = PlayerPrefs.GetInt("level17");
        level18 = PlayerPrefs.GetInt("level18");
        level19 = PlayerPrefs.GetInt("level19");
        level20 = PlayerPrefs.GetInt("level20");


        // Same rule for every level below: value 0 shows lN and any other value hides it, so
        // level8 = 1 hides l8.
        if(level2==0)
        {
            l2.SetActive(true);

        }
        else
        {
            l2.SetActive(false);
        }
        if (level3 == 0)
        {
            l3.SetActive(true);

        }
        else
        {
            l3.SetActive(false);
        }
        if (level4 == 0)
        {
            l4.SetActive(true);

        }
        else
        {
            l4.SetActive(false);
        }
        if (level5 == 0)
        {
            l5.SetActive(true);

        }
        else
        {
            l5.SetActive(false);
        }
        if (level6 == 0)
        {
            l6.SetActive(true);

        }
        else
        {
            l6.SetActive(false);
        }

        if (level7 == 0)
        {
            l7.SetActive(true);

        }
        else
        {
            l7.SetActive(false);
        }
        if (level8 == 0)
        {
            l8.SetActive(true);

        }
        else
        {
            l8.SetActive(false);
        }
        if (level9 == 0)
        {
            l9.SetActive(true);

        }
        else
        {
            l9.SetActive(false);
        }
        if (level10 == 0)
        {
            l10.SetActive(true);

        }
        else
        {
            l10.SetActive(false);
        }
        if (level11 == 0)
        {
            l11.SetActive(true);

        }
        else
        {
            l11.SetActive(false);
        }
        if (level12 == 0)
        {
            l12.SetActive(true);

        }
        else
        {
            l12.SetActive(false);
        }
        if (level13 == 0)
        {
            l13.SetActive(true);

        }
        else
        {
            l13.SetActive(false);
        }
        if (level14 == 0)
        {
            l14.SetActive(true);

        }
        else
        {
            l14.SetActive(false);
        }
        if (level15 == 0)
        {
            l15.SetActive(true);

        }
        else
        {
            l15.SetActive(false);
        }
        if (level16 == 0)
        {
            l16.SetActive(true);

        }
        else
        {
            l16.SetActive(false);
        }
        if (level17 == 0)
        {
            l17.SetActive(true);

        }
        else
        {
            l17.SetActive(false);
        }
        if (level18 == 0)
        {
            l18.SetActive(true);

        }
        else
        {
            l18.SetActive(false);
        }
        if (level19 == 0)
        {
            l19.SetActive(true);

        }
        else
        {
            l19.SetActive(false);
        }
        if (level20 == 0)
        {
            l20.SetActive(true);

        }
        else
        {
            l20.SetActive(false);
        }
    }

    void Update()
    {
        // Reading the key every frame lets the arrow handlers just save a new value and leave the
        // swap of car objects to the next Update.
        arabasec = PlayerPrefs.GetInt("arabasec");
        // A saved value outside 0 to 2 matches no branch, so the cars keep whatever active state
        // they already had.
        if (arabasec == 0)
        {
            araba1.SetActive(true);
            araba2.SetActive(false);
            araba3.SetActive(false);
        }
        if (arabasec == 1)
        {
            araba1.SetActive(false);
            araba2.SetActive(true);
            araba3.SetActive(false);
        }
        if (arabasec == 2)
        {
            araba1.SetActive(false);
            araba2.SetActive(false);
            araba3.SetActive(true);
        }

    }
    /// <summary>
    /// Left arrow: saves arabasec minus one, floored at 0, so 2 becomes 1 and 0 stays 0. It starts
    /// from the value read in the last Update, so two clicks within one frame both save the same
    /// result.
    /// </summary>
    public void solbutton()
    {
        audio.PlayOneShot(impact, 0.7f);
        // When the saved value is outside 0 to 2 nothing is written.
        if (arabasec <= 2 && arabasec >= 0)
        {
            if (arabasec == 0)
            {
                ekle = 0;
            }
            else
            {
                ekle = arabasec - 1;
            }
            PlayerPrefs.SetInt("arabasec", ekle);
        }
    }
    /// <summary>
    /// Right arrow, the mirror of solbutton: saves arabasec plus one, capped at 2, so 0 becomes 1
    /// and 2 stays 2.
    /// </summary>
    public void sagbutton()
    {
        audio.PlayOneShot(impact, 0.7f);
        // Same range check as solbutton; an out-of-range value leaves the key untouched.
        if (arabasec <= 2 && arabasec >= 0)
        {
            if (arabasec == 2)
            {
                ekle = 2;
            }
            else
            {
                ekle = arabasec + 1;
            }
            PlayerPrefs.SetInt("arabasec", ekle);
        }
    }
    /// <summary>
    /// Each levelNyukle below plays the click, shows the loading object, then loads the scene named
    /// CarParking_N; the names must match scenes in the build and the CarParking_N names that
    /// oyunkontrol.winner compares against.
    /// </summary>
    public void level1yukle()
    {
        audio.PlayOneShot(impact, 0.7f);
        loading.SetActive(true);
        Application.LoadLevel("CarParking_1");
    }
    /// <summary>
    /// Reached from the menu regardless of the level2 key; only the l2 object reflects whether that
    /// key is set.
    /// </summary>
    public void level2yukle()
    {
        audio.PlayOneShot(impact, 0.7f);
        loading.SetActive(true);
        Application.LoadLevel("CarParking_2");
    }
    public void level3yukle()
    {
        audio.PlayOneShot(impact, 0.7f);
        loading.SetActive(true);
        Application.LoadLevel("CarParking_3");
    }
    public void level4yukle()
    {
        audio.PlayOneShot(impact, 0.7f);
        loading.SetActive(true);
        Application.LoadLevel("CarParking_4");
    }
    public void level5yukle()
    {
        audio.PlayOneShot(impact, 0.7f);
        loading.SetActive(true);
        Application.LoadLevel("CarParking_5");
    }
    public void level6yukle()
    {
        audio.PlayOneShot(impact, 0.7f);
        loading.SetActive(true);
        Application.LoadLevel("CarParking_6");
    }
    public void level7yukle()
    {
        audio.PlayOneShot(impact, 0.7f);
        loading.SetActive(true);
        Application.LoadLevel("CarParking_7");
    }
    public void level8yukle()
    {
        audio.PlayOneShot(impact, 0.7f);
        loading.SetActive(true);
        Application.LoadLevel("CarParking_8");
    }
    public void level9yukle()
    {
        audio.PlayOneShot(impact, 0.7f);
        loading.SetActive(true);
        Application.LoadLevel("CarParking_9");
    }
    public void level10yukle()
    {
        audio.PlayOneShot(impact, 0.7f);
        loading.SetActive(true);
        Application.LoadLevel("CarParking_10");
    }
    public void level11yukle()
    {
        audio.PlayOneShot(impact, 0.7f);
        loading.SetActive(true);
        Application.LoadLevel("CarParking_11");
    }
    public void level12yukle()
    {
        audio.PlayOneShot(impact, 0.7f);
        loading.SetActive(true);
        Application.LoadLevel("CarParking_12");
    }
    public void level13yukle()
    {
        audio.PlayOneShot(impact, 0.7f);
        loading.SetActive(true);
        Application.LoadLevel("CarParking_13");
    }
    public void level14yukle()
    {
        audio.PlayOneShot(impact, 0.7f);
        loading.SetActive(true);
        Application.LoadLevel("CarParking_14");
    }
    public void level15yukle()
    {
        audio.PlayOneShot(impact, 0.7f);
        loading.SetActive(true);
        Application.LoadLevel("CarParking_15");
    }
    public void level16yukle()
    {
        audio.PlayOneShot(impact, 0.7f);
        loading.SetActive(true);
        Application.LoadLevel("CarParking_16");
    }
    public void level17yukle()
    {
        audio.PlayOneShot(impact, 0.7f);
        loading.SetActive(true);
        Application.LoadLevel("CarParking_17");
    }
    public void level18yukle()
    {
        audio.PlayOneShot(impact, 0.7f);
        loading.SetActive(true);
        Application.LoadLevel("CarParking_18");
    }
    public void level19yukle()
    {
        audio.PlayOneShot(impact, 0.7f);
        loading.SetActive(true);
        Application.LoadLevel("CarParking_19");
    }
    /// <summary>
    /// CarParking_20 is the last scene loaded here, and oyunkontrol.winner saves no key after
    /// winning it.
    /// </summary>
    public void level20yukle()
    {
        audio.PlayOneShot(impact, 0.7f);
        loading.SetActive(true);
        Application.LoadLevel("CarParking_20");
    }
    /// <summary>
    /// Sets the Level bool on menuobj's Animator; backbutton clears the same bool, so the two names
    /// must stay in step.
    /// </summary>
    public void selectcarbutton()
    {
        audio.PlayOneShot(impact, 0.7f);
        anim.SetBool("Level", true);
    }
    /// <summary>
    /// Clearing Level returns the Animator to whatever state the controller uses when the bool is
    /// false.
    /// </summary>
    public void backbutton()
    {
        audio.PlayOneShot(impact, 0.7f);
        anim.SetBool("Level", false);
    }
}
