/*
 * Holds the game's audio sources behind a static Instance. It keeps a persisted on/off setting
 * under the PlayerPrefs key "SOUND", which defaults to on. CheckSound applies the setting to all
 * audio through AudioListener.pause and shows one of imSound's two child icons. SettingSound flips
 * and saves the setting.
 */
using System.Collections.Generic;
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static SoundManager Instance;
    public AudioSource hit;
    public AudioSource speed;
    public AudioSource enspeed;
    public List<AudioSource> score = new List<AudioSource>();
    public AudioSource newBest;
    int indexScore =0;
    public GameObject imSound;
    private void Awake()
    {
        Instance = this;
        if (!PlayerPrefs.HasKey("SOUND"))
        {
            PlayerPrefs.SetInt("SOUND", 1);
            PlayerPrefs.Save();
        }
        CheckSound();
    }
    /// <summary>
    /// Plays the score sources in turn; indexScore wraps to 0 after the last one, so the list needs
    /// at least one entry.
    /// </summary>
    public void GetSoundScore()
    {
        score[indexScore].Play();
        indexScore++;
        if(indexScore == score.Count)
        {
            indexScore = 0;
        }
    }
    void CheckSound()
    {
        if(PlayerPrefs.GetInt("SOUND")==1)
        {
            imSound.transform.GetChild(0).gameObject.SetActive(false);
            imSound.transform.GetChild(1).gameObject.SetActive(true);
            AudioListener.pause = false;
        }
        else
        {
            imSound.transform.GetChild(0).gameObject.SetActive(true);
            imSound.transform.GetChild(1).gameObject.SetActive(false);
            AudioListener.pause = true;
        }
    }
    public void SettingSound()
    {
        if(PlayerPrefs.GetInt("SOUND") == 1)
        {
            PlayerPrefs.SetInt("SOUND",0);
        }
        else
        {
            PlayerPrefs.SetInt("SOUND", 1);
        }
        PlayerPrefs.Save();
        CheckSound();
    }
}
