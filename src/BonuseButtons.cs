/*
 * A rising bonus bubble: each physics step it moves upward unless it is on a menu or the game is
 * paused. While unpaused, its actoin value picks a looping clip that plays until the bubble pops.
 * A tap, or holding "e", pops it: a pop sound plays, time or score goes to the Game, the bubble
 * visual is swapped for a burst object, and the object is destroyed three seconds later. The
 * IfPoused object is looked up again on every check.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;


public class BonuseButtons : MonoBehaviour {

    SpriteRenderer boosprit;
    public float screenW;
    public float screenH;
    public int DevelopScreenWvalue = 854;
    CircleCollider2D colider2d;

    public float PersentTriggervalue;
    public float ButScaleH;
    public float ButScalseW;

    public float PersehtTransValue;
    public Animator animBoom;
    public bool canAnimBoom;

    public string actoin;

    public GameObject Bures;
    public GameObject boom;
    /// <summary>
    /// Remaining pops; IventBonus grants its reward only while this is at least 1, then decrements
    /// it, so with the default of 1 a second tap only replays the pop sound.
    /// </summary>
    public int buresValue = 1;
    AudioSource BonusSors;
    public AudioClip[] bonusClips;
    public bool onmenu;

    public float moveSpeed = 3;

    void Start(){
        BonusSors = GetComponent<AudioSource>();

        if (Bures != null)
        {
            screenH = Screen.height;
        }
        screenW = Screen.width; 
        if (colider2d != null)
        {
            colider2d = GetComponent<CircleCollider2D>();
        }
    }



    void Update() {

        if (FindObjectOfType<IfPoused>().ifpouse == false)
        {
            // A new five-second timer starts on every unpaused frame, so the object is removed
            // about five seconds after its first unpaused frame unless a timer fires during a
            // pause.
            StartCoroutine(destroingTimer());
            if (actoin == "ManyScore")
            {
                // Starts the looping clip when it isn't playing and the burst animator is inactive,
                // so the sound repeats until the bubble is tapped.
                if (!BonusSors.isPlaying && !animBoom.isActiveAndEnabled)
                {
                    BonusSors.loop = true;
                    BonusSors.volume = GlobalSettin.sound / 3;
                    BonusSors.playOnAwake = true;
                    if (bonusClips[2] != null)
                    {
                        BonusSors.clip = bonusClips[2];
                        BonusSors.Play();
                    }
                }
            }

            if (actoin == "timeBonus")
            {
                if (!BonusSors.isPlaying && !animBoom.isActiveAndEnabled)
                {
                    BonusSors.loop = true;
                    BonusSors.volume = GlobalSettin.sound / 3;
                    BonusSors.playOnAwake = true;
                    BonusSors.clip = bonusClips[1];
                    BonusSors.Play();
                }
            }
            if (Input.GetKey("e"))
            {
                IventBonus();
            }
        }
    }

    void FixedUpdate() {
        moution();
    }

    public void moution()
    {
        if (onmenu == false)
        {
            if (FindObjectOfType<IfPoused>().ifpouse == false)
            {
                // Moves along local up; in FixedUpdate Time.deltaTime is the fixed step, so
                // moveSpeed 3 gives about 3 units per second.
                transform.Translate(Vector3.up * moveSpeed * Time.deltaTime);
            }
        }
    }

    public void AnimBoomTrue()
    {
        if (animBoom != null)
        {
            animBoom.SetBool("boom",true);
        }
    }

    public void AnimBoomfalse()
    {
        if (animBoom != null)
        {
            animBoom.SetBool("boom", false);
        }
    }

    private void OnMouseUpAsButton()
    {
        if (FindObjectOfType<IfPoused>().ifpouse == false)
        {
        IventBonus();
        }
    }

    public void IventBonus()
    {
        BonusSors.loop = false;
        BonusSors.playOnAwake = false;
        // Random pitch from 1 to 1.2 varies repeated pop sounds.
        BonusSors.pitch = Random.Range(1f, 1.2f);
        BonusSors.volume = GlobalSettin.sound / 3;
        BonusSors.PlayOneShot(bonusClips[0]);
        // Only the reward and burst are gated here; the pop sound above plays on every call.
        if (actoin != null)
        {
            if (buresValue >= 1)
            {
                switch (actoin)
                {
                    case "timeBonus":
                        if (FindObjectOfType<Game>() != null)
                        {
                            // The integer Random.Range excludes its maximum, so this adds 5 to 9
                            // seconds.
                            FindObjectOfType<Game>().SecondsCounter += Random.Range(5, 10);
                        }
                        break;

                    case "ManyScore":
                        if (FindObjectOfType<Game>() != null)
                        {
                            // currentScore is static, but points (50 to 149) are added only when a
                            // Game object exists.
                            Game.currentScore += Random.Range(50, 150);
                        }
                        break;
                    default:
                        break;


                }
                buresValue--;
                // Hiding Bures and showing boom swaps the bubble for its burst.
                Bures.SetActive(false);
                boom.SetActive(true);
                AnimBoomTrue();
                // The three-second delay gives the burst animation time to play before the object
                // is removed.
                StartCoroutine(destroing());

            }
        }
    }

    IEnumerator destroing()
    {
        yield return new WaitForSeconds(3f);
        Destroy(gameObject);
    }

    IEnumerator destroingTimer()
    {
        yield return new WaitForSeconds(5f);
        // A timer that fires during a pause leaves the object in place.
        if (FindObjectOfType<IfPoused>().ifpouse == false)
        {
            Destroy(gameObject);
        }
    }

    public void Boom()
    {

    }

}
