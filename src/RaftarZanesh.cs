/*
 * Walks a character between MoveSpots during daytime hours read from the shared Clock, pausing at
 * spots listed in Wait and serving meals. At night it sends the character to SleepPos and then
 * disables this component. bidar is true from the first daytime frame until SleepPos is reached,
 * and other scripts check it before moving or seating the character. Istt halts movement for eight
 * seconds. The SoboneDay and NaharDay PlayerPrefs stop a meal from being served more than once per
 * saved Day.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class RaftarZanesh : MonoBehaviour
{
    Clock saat;
    public Transform SleepPos;
    public Transform[] MoveSpots;
    public int SpotNum;
    public float Speed;
    Animator Anim;
    private bool VaqtKhab;
    public int[] Wait;
    public float StartWaitTime;
    private float WaitTime;
    private PelkMona pelk;
    public bool bidar;
    public GameObject GiftBtn;
    public GameObject[] Sobone;
    public GameObject[] Nahar;
    public GameObject[] soboneKid;
    public GameObject[] NaharKid;
    private bool SoboneDade; 
    private bool NaharDade;
    private int Day;
    public bool Ist;
    private int KidGrow;
    public bool Bachast;
    public bool CoderoBachas;

    void Start()
    {
        saat = FindObjectOfType<Clock>();
        Anim = GetComponent<Animator>();
        pelk = GetComponent<PelkMona>();
        WaitTime = StartWaitTime;
        KidGrow = PlayerPrefs.GetInt("KidGrow");
        // From hour 8 to hour 20 the character starts at a random spot; at hour 7 it keeps its
        // scene position and walks from there.
        if (saat.hours>=8 && saat.hours<=20 &&  VaqtKhab == false)
        {
            SpotNum = Random.Range(0, MoveSpots.Length);           
            transform.position = MoveSpots[SpotNum].transform.position;
        }
        if (saat.hours <= 6 || saat.hours >= 21)
        {
            GiftBtn.SetActive(false);
        }
        Day = PlayerPrefs.GetInt("Day");
        if (PlayerPrefs.GetInt("SoboneDay") == Day)
        {
            SoboneDade = true;
        }
        if (PlayerPrefs.GetInt("NaharDay") == Day)
        {
            NaharDade = true;
        }
        if (!CoderoBachas)
        {
            ServQaza();
        }
    }
    void Update()
    {
        // Daytime is hours 7 to 20 inclusive; from 0 to 6, and at 21 or later while SpotNum is 0,
        // no branch moves the character.
        if (saat.hours>=7 && saat.hours<=20 && VaqtKhab == false && Ist == false)
        {
            // This runs only once on waking: it swaps the eye objects on PelkMona and shows the
            // gift button.
            if (bidar == false)
            {
                pelk.enabled = true;
                pelk.chshm.SetActive(true);
                pelk.Pelkk.SetActive(false);
                bidar = true;
                GiftBtn.SetActive(true);
            }
            transform.position = Vector3.MoveTowards(transform.position, MoveSpots[SpotNum].position, Speed * Time.deltaTime);
            if (Vector2.Distance(transform.position, MoveSpots[SpotNum].position) < 0.2f)
            {
                // Wait must hold at least four entries, since four indexes are read on every
                // arrival.
                if (SpotNum == Wait[0] || SpotNum == Wait[1] || SpotNum == Wait[2] || SpotNum == Wait[3])
                {
                    Anim.SetFloat("speed", 0);
                    if (WaitTime <= 0)
                    {
                        // Meals are served when the wait at spot 2 ends, unless CoderoBachas is
                        // set.
                        if (SpotNum == 2 && CoderoBachas == false)
                        {
                            ServQaza();
                        }
                        SpotNum++;
                        WaitTime = StartWaitTime;
                    }
                    else
                    {
                        WaitTime -= Time.deltaTime;
                    }
                }
                else if (SpotNum < MoveSpots.Length - 1)
                {
                    // Other spots are passed without pausing. At the last spot, hour 20 or later
                    // sends the character to sleep, while earlier hours loop back: with five spots
                    // at hour 15, index 4 leads to 0.
                    SpotNum++;
                }
                else if (saat.hours >= 20)
                {
                    VaqtKhab = true;
                }
                else
                {
                    SpotNum = 0;
                }
            }
            else
            {
                Anim.SetFloat("speed", 1);
            }
        }
        else if(saat.hours >= 21 && VaqtKhab == false && SpotNum > 0 && Ist == false)
        {
            // From 21 on, the route is finished without pausing or serving, and sleep follows the
            // last spot.
            transform.position = Vector3.MoveTowards(transform.position, MoveSpots[SpotNum].position, Speed * Time.deltaTime);
            if (Vector2.Distance(transform.position, MoveSpots[SpotNum].position) < 0.2f)
            {             
                if (SpotNum < MoveSpots.Length - 1)
                {
                    SpotNum++;
                }
                else if (saat.hours >= 20)
                {
                    VaqtKhab = true;
                }
                else
                {
                    SpotNum = 0;
                }
            }
            else
            {
                Anim.SetFloat("speed", 1);
            }
        }
        if (VaqtKhab == true && Ist == false)
        {
            transform.position = Vector3.MoveTowards(transform.position, SleepPos.position, Speed * Time.deltaTime);
            if (Vector2.Distance(transform.position, SleepPos.position) < 0.2f)
            {
                Anim.SetFloat("speed", 0);
                pelk.Khab = true;
                pelk.enabled = false;
                pelk.chshm.SetActive(false);
                pelk.Pelkk.SetActive(true);
                GiftBtn.SetActive(false);
                bidar = false;
                // Disabling itself ends Update, so the character stays asleep until the component
                // is enabled again.
                GetComponent<RaftarZanesh>().enabled = false;
            }
            else
            {
                Anim.SetFloat("speed", 1);
            }
        }
    }
    public void ServQaza()//servicing food
    {
        if (saat.hours==7 || saat.hours==8)//sobone
        {
            if (SoboneDade == false)
            {
                // Integer Random.Range excludes the upper bound, so r is a valid Sobone index; the
                // same r picks the kid's plate, so soboneKid needs at least as many entries.
                int r = Random.Range(0,Sobone.Length);
                Sobone[r].SetActive(true);
                if (KidGrow==1 && Bachast)
                {
                    soboneKid[r].SetActive(true);
                }
                SoboneDade = true;
                PlayerPrefs.SetInt("SoboneDay",Day);
            }
        }
        else if(saat.hours>=12 && saat.hours<=14 && NaharDade==false)//nahar
        {
            // Lunch first hides every breakfast object, then shows one Nahar entry chosen the same
            // way.
            for (int u = 0; u < Sobone.Length; u++)
            {
                Sobone[u].SetActive(false);
            }
            if (KidGrow == 1 && Bachast)
            {
                for (int u = 0; u < soboneKid.Length; u++)
                {
                    soboneKid[u].SetActive(false);
                }
            }
            int r = Random.Range(0,Nahar.Length);
            Nahar[r].SetActive(true);
            if (KidGrow == 1 && Bachast)
            {
                NaharKid[r].SetActive(true);
            }
            NaharDade = true;
            PlayerPrefs.SetInt("NaharDay",Day);
        }
    }
    public void Istt()
    {
        if (bidar)
        {
            Ist = true;
            Anim.SetFloat("speed", 0);
            // Each call starts another IstTime, and whichever one ends first clears Ist;
            // WaitForSeconds counts scaled time.
            StartCoroutine("IstTime");
        }
    }
    public void Bshin()
    {
        // KhordnQaza disables this component right after the call, so Update cannot set speed back
        // to 1.
        Anim.SetFloat("speed", 0f);
    }
    IEnumerator IstTime()
    {
        yield return new WaitForSeconds(8);
        Ist = false;
    }
}
