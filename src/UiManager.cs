/*
 * Runs the HUD and the run cycle. While the player is alive, Update shows the distance Player
 * writes into score and eases the gauge needle toward an angle derived from speedRotay. OnPlay and
 * OnReplay start runs through the Animator's "play" flag. OnDie counts deaths, may show a
 * full-screen ad, opens the replay panel and starts OnLosts. OnLosts counts the score up over 1.5
 * seconds and stores a new best under "BEST". Instance is set in Start, not Awake.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Uimanager : MonoBehaviour
{
    public static Uimanager Instance;
    public Text showDistinct;
    public Text txtMaxScore;
    public Text txtMaxScoreShow;
    public Text txtDelayScore;
    public GameObject panelReplay;
    public int score =0;
    public GameObject btnPlay;
    public GameObject pointRotaySpeed;
    int die = 0;
    float tagetmoveRotay = 38;
    /// <summary>
    /// The ad needs at least countdie deaths and a run scoring above scoredie; the counter resets
    /// only when the ad shows.
    /// </summary>
    public int countdie = 222;// Set when die count show full banner.
    public int scoredie = 111000;
    // Start is called before the first frame update
    void Start()
    {
        Instance = this;
        if (!PlayerPrefs.HasKey("BEST"))
        {
            PlayerPrefs.SetInt("BEST", 0);
            PlayerPrefs.Save();
        }
        txtMaxScoreShow.text = "Best: " + PlayerPrefs.GetInt("BEST").ToString() + " KM";
    }

    // Update is called once per frame
    void Update()
    {
        if (!Player.Instance.isDie)
        {
            showDistinct.text = "Distance " + score.ToString() + " KM";
            // Angle is 38 minus gauge/11.54: a full 3000 gives about -222 and an empty gauge gives
            // 38. The needle turns at most 100 degrees per second.
            tagetmoveRotay= Mathf.MoveTowards(tagetmoveRotay, 38+(-Player.Instance.speedRotay/11.54f), 100* Time.deltaTime);
            pointRotaySpeed.transform.eulerAngles =new Vector3(pointRotaySpeed.transform.eulerAngles.x, pointRotaySpeed.transform.eulerAngles.y,tagetmoveRotay);
           
        }
    }
    public void OnPlay()
    {
        Player.Instance.isDie = false;
        GetComponent<Animator>().SetBool("play",true);
    }
    public void OnDie()
    {
        die++;
        if(die>= countdie && score> scoredie)
        {
            die = 0;
            AdmodADS.instance.ShowFullBaner();// call baner ADS when round die 
        }
        tagetmoveRotay = 38;
        // Player.OnDie zeroes the gauge before calling this, so the needle snaps to 38.
        pointRotaySpeed.transform.eulerAngles = new Vector3(pointRotaySpeed.transform.eulerAngles.x, pointRotaySpeed.transform.eulerAngles.y, 38 + (-Player.Instance.speedRotay / 11.54f));
        panelReplay.SetActive(true);
        GetComponent<Animator>().SetBool("play",false);
        StartCoroutine(OnLosts());
    }
    public void OnReplay()
    {
        GetComponent<Animator>().SetBool("play", true);
        GetComponent<Animator>().SetBool("newBest", false);
        Player.Instance.OnReplay();
        CameraFolow.Instance.OnReplay();// set Camera same position when player Start
        txtDelayScore.gameObject.SetActive(false);
        txtMaxScore.gameObject.SetActive(false);
    }
    IEnumerator OnLosts()
    {
        txtDelayScore.gameObject.SetActive(true);
        txtMaxScore.gameObject.SetActive(true);
        btnPlay.SetActive(false);
        bool newBest = false;
        txtMaxScore.text = "Best "+ PlayerPrefs.GetInt("BEST").ToString() + " KM";
        // Compared before saving, so the old best is shown until the count-up ends.
        if(score> PlayerPrefs.GetInt("BEST"))
        {
            newBest = true;
        }
      
        // Integer step: a score of 100 counts up by 6 to 90, and the line after the loop then
        // shows the exact 100.
        int delay = score / 15;
        int value = 0;
       for(int i = 0; i < 15; i++)
        {
            yield return new WaitForSeconds(.1f);
            value += delay;
            txtDelayScore.text = value.ToString();
            SoundManager.Instance.GetSoundScore();
        }
        txtDelayScore.text = score.ToString();
        if (newBest)
        {
            PlayerPrefs.SetInt("BEST", score);
            PlayerPrefs.Save();
            SoundManager.Instance.newBest.Play();
            GetComponent<Animator>().SetBool("newBest", true);
            txtMaxScore.text = PlayerPrefs.GetInt("BEST").ToString()+" New Best";
            txtMaxScoreShow.text = "Best: " + PlayerPrefs.GetInt("BEST").ToString()+" KM";

        }
        btnPlay.SetActive(true);
    }
}
