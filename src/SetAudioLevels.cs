/*
 * Keeps the music and effects sliders and the audio mixer in step with the volumes stored on
 * SoundManager or SoundTitleManager. Start copies the stored BGM and SE values into whichever
 * slider pair exists: the options-menu pair, the plain pair, or both. SetMusicLevel and
 * SetSfxLevel take a slider value, write it to the mixer parameter musicVol or sfxVol, and store
 * it on each manager that is present.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public class SetAudioLevels : MonoBehaviour
{
    /// <summary>
    /// Its exposed parameters musicVol and sfxVol are set by name with the slider value passed
    /// through unchanged.
    /// </summary>
    public AudioMixer mainMixer;

    void Awake()
    {
    }

    void Start()
    {
        //PlayerPrefsから音量を設定する
        if (GameObject.Find("MusicVolSliderOptions") != null)
        {
            //SoundTitleManagerが存在するなら、BGMと効果音を優先する
            if (GameObject.Find("SoundTitleManager") != null)
            {
                // Each block assumes the Sfx slider exists whenever its Music slider was found.
                GameObject.Find("MusicVolSliderOptions").GetComponent<Slider>().value = SoundTitleManager.Instance.volume.BGM;
                GameObject.Find("SfxVolSliderOptions").GetComponent<Slider>().value = SoundTitleManager.Instance.volume.SE;
            }
            
            //マニュアル上、複数のSoundManagerが存在するなら、BGMと効果音を優先する
            if (GameObject.Find("SoundManager") != null)
            {
                // Applied after the SoundTitleManager values, so when both managers exist these
                // are the values left on the sliders.
                GameObject.Find("MusicVolSliderOptions").GetComponent<Slider>().value = SoundManager.Instance.volume.BGM;
                GameObject.Find("SfxVolSliderOptions").GetComponent<Slider>().value = SoundManager.Instance.volume.SE;
            }
        }
        //↓通常シーン
        if (GameObject.Find("MusicVolSlider") != null)
        {
            if (GameObject.Find("SoundTitleManager") != null)
            {
                GameObject.Find("MusicVolSlider").GetComponent<Slider>().value = SoundTitleManager.Instance.volume.BGM;
                GameObject.Find("SfxVolSlider").GetComponent<Slider>().value = SoundTitleManager.Instance.volume.SE;
            }

            if (GameObject.Find("SoundManager") != null)
            {
                GameObject.Find("MusicVolSlider").GetComponent<Slider>().value = SoundManager.Instance.volume.BGM;
                GameObject.Find("SfxVolSlider").GetComponent<Slider>().value = SoundManager.Instance.volume.SE;
            }
        }
    }

    public void SetMusicLevel(float musicLvl)
    {
        // If neither manager is found, the mixer is left untouched; if both are, the mixer gets
        // the same value twice and both managers store it.
        if (GameObject.Find("SoundManager") != null)
        {
            mainMixer.SetFloat("musicVol", musicLvl);
            SoundManager.Instance.volume.BGM = musicLvl;
            Debug.Log("volume.BGM" + SoundManager.Instance.volume.BGM);
        }

        if (GameObject.Find("SoundTitleManager") != null)
        {
            mainMixer.SetFloat("musicVol", musicLvl);
            SoundTitleManager.Instance.volume.BGM = musicLvl;
            Debug.Log("volume.BGM" + SoundTitleManager.Instance.volume.BGM);
        }
    }

    public void SetSfxLevel(float sfxLevel)
    {
        if (GameObject.Find("SoundManager") != null)
        {
            mainMixer.SetFloat("sfxVol", sfxLevel);
            SoundManager.Instance.volume.SE = sfxLevel;
            // A test sound plays on every call, so each change is heard at the new level.
            SoundManager.Instance.PlaySETest((int)SoundManager.eSE.SE_CustomBreak);
            Debug.Log("volume.SE" + SoundManager.Instance.volume.SE);
        }

        if (GameObject.Find("SoundTitleManager") != null)
        {
            mainMixer.SetFloat("sfxVol", sfxLevel);
            SoundTitleManager.Instance.volume.SE = sfxLevel;
            SoundTitleManager.Instance.PlaySETest((int)SoundManager.eSE.SE_CustomBreak);
            Debug.Log("volume.SE" + SoundTitleManager.Instance.volume.SE);
        }
    }
}
