/*
 * Keeps two volume levels, one for hurt, explosion and bullet sounds and one for button sounds, in
 * step with two UI sliders and PlayerPrefs, and plays a random clip from a sound group on request.
 * Start loads the saved values into the sliders. Update then saves the slider values back every
 * frame and applies them to every AudioSource. HurtSound, ExplosionSound and BulletSound each pick
 * one source from their group at random.
 */
using UnityEngine;
using UnityEngine.UI;

public class AudioManager : MonoBehaviour
{
    public AudioSource hurt1;
    public AudioSource hurt2;
    public AudioSource hurt3;
    public AudioSource hurt4;

    public AudioSource explosion1;
    public AudioSource explosion2;
    public AudioSource explosion3;

    public AudioSource bullet1;
    public AudioSource bullet2;
    public AudioSource bullet3;

    public AudioSource button1;
    public AudioSource button2;
    public AudioSource button3;
    public AudioSource button4;
    public AudioSource button5;
    public AudioSource button6;
    public AudioSource button7;
    public AudioSource button8;

    public GameObject volumeSlider;
    public GameObject volumeSliderB;
    public float volume;
    public float volumeB;
    void Start()
    {
        // A missing key reads as 1, so on first run both sliders start at full volume.
        volumeSlider.GetComponent<Slider>().value =
            PlayerPrefs.GetFloat("volume", 1);
        volumeSliderB.GetComponent<Slider>().value =
            PlayerPrefs.GetFloat("volumeB", 1);
    }
    void Update()
    {
        // When the key is missing, it is written as 1 and volume keeps its current value for that
        // frame; from the next frame on, the slider value is saved and read back.
        if(!PlayerPrefs.HasKey("volume"))
        {
            PlayerPrefs.SetFloat("volume", 1);
        }
        else
        {
            PlayerPrefs.SetFloat("volume",
                volumeSlider.GetComponent<Slider>().value);
            volume = PlayerPrefs.GetFloat("volume");
        }
        if(!PlayerPrefs.HasKey("volumeB"))
        {
            PlayerPrefs.SetFloat("volumeB", 1);
        }
        else
        {
            PlayerPrefs.SetFloat("volumeB",
                volumeSliderB.GetComponent<Slider>().value);
            volumeB = PlayerPrefs.GetFloat("volumeB");
        }

        // The effects volume goes to the hurt, explosion and bullet sources, while the button
        // sources below use volumeB instead.
        hurt1.volume = volume;
        hurt2.volume = volume;
        hurt3.volume = volume;
        hurt4.volume = volume;

        explosion1.volume = volume;
        explosion2.volume = volume;
        explosion3.volume = volume;

        bullet1.volume = volume;
        bullet2.volume = volume;
        bullet3.volume = volume;

        button1.volume = volumeB;
        button2.volume = volumeB;
        button3.volume = volumeB;
        button4.volume = volumeB;
        button5.volume = volumeB;
        button6.volume = volumeB;
        button7.volume = volumeB;
        button8.volume = volumeB;
    }

    public void HurtSound()
    {
        // The integer overload excludes the upper bound, so the index runs from 1 to 4, one value
        // per hurt source.
        int hurtSoundIndex = Random.Range(1, 5);

        if(hurtSoundIndex == 1)
        {
            hurt1.Play();
        }
        if (hurtSoundIndex == 2)
        {
            hurt2.Play();
        }
        if (hurtSoundIndex == 3)
        {
            hurt3.Play();
        }
        if (hurtSoundIndex == 4)
        {
            hurt4.Play();
        }

    }

    public void ExplosionSound()
    {
        // Yields 1 to 3, matching the three explosion sources.
        int explosionSoundIndex = Random.Range(1, 4);

        if (explosionSoundIndex == 1)
        {
            explosion1.Play();
        }
        if (explosionSoundIndex == 2)
        {
            explosion2.Play();
        }
        if (explosionSoundIndex == 3)
        {
            explosion3.Play();
        }

    }

    public void BulletSound()
    {
        // Same 1 to 3 pick as ExplosionSound, over the bullet sources.
        int bulletSoundIndex = Random.Range(1, 4);

        if (bulletSoundIndex == 1)
        {
            bullet1.Play();
        }
        if (bulletSoundIndex == 2)
        {
            bullet2.Play();
        }
        if (bulletSoundIndex == 3)
        {
            bullet3.Play();
        }

    }
}
