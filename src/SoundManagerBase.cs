/*
 * The sound of one scene, shared by SoundManager and SoundTitleManager: a looped BGM track and
 * one-shot effects, taken by index from the clip arrays set in the scene and played at the
 * volumes in `volume`. Update hands a volume change on to what is playing; PlayBGM_Fade lowers
 * the playing track over fadeTime seconds and then starts the new one.
 */
using System;
using UnityEngine;

[Serializable]
public class SoundVolume
{
    public float BGM = 1.0f;
    public float SE = 1.0f;
}

public class SoundManagerBase<T> : SingletonMonoBehaviour<T>
where T : MonoBehaviour
{
    public enum SEType
    {
        CancelSelect = 0,
    }

    public SoundVolume volume = new SoundVolume();

    public AudioClip[] BGM;
    public AudioClip[] SE;

    //フェードアウトにかける秒数
    public float fadeTime = 1.0f;

    AudioSource bgmSource;
    AudioSource seSource;

    //フェード後に流すBGM 無いと-1
    int fadeNext = -1;
    float fadeRate = 1.0f;

    protected virtual void Awake()
    {
        bgmSource = gameObject.AddComponent<AudioSource>();
        bgmSource.loop = true;
        seSource = gameObject.AddComponent<AudioSource>();
    }

    void Update()
    {
        if (fadeNext >= 0)
        {
            fadeRate -= Time.deltaTime / fadeTime;
            if (fadeRate <= 0f)
            {
                PlayBGM(fadeNext);
            }
        }
        bgmSource.volume = volume.BGM * fadeRate;
    }

    public void PlayBGM(int index)
    {
        fadeNext = -1;
        fadeRate = 1.0f;
        bgmSource.Stop();
        bgmSource.clip = BGM[index];
        bgmSource.volume = volume.BGM;
        bgmSource.Play();
    }

    public void StopBGM()
    {
        fadeNext = -1;
        fadeRate = 1.0f;
        bgmSource.Stop();
    }

    public void PlayBGM_Fade(int index)
    {
        if (!bgmSource.isPlaying)
        {
            PlayBGM(index);
            return;
        }
        fadeNext = index;
    }

    public void PlaySE(int index)
    {
        seSource.PlayOneShot(SE[index], volume.SE);
    }

    public void PlaySE(SEType type)
    {
        PlaySE((int)type);
    }

    //音量スライダー操作中の試聴
    public void PlaySETest(int index)
    {
        PlaySE(index);
    }
}
