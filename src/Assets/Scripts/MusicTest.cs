/*
 * Each frame reads the attached AudioSource's spectrum and logs its first, lowest-frequency bin
 * scaled by 1000, with an extra log when that value is above 6.
 */
using UnityEngine;

public class MusicTest : MonoBehaviour
{
    private AudioSource audioSource;
    /// <summary>
    /// GetSpectrumData needs a power-of-two length from 64 to 8192, so 128 bins is valid.
    /// </summary>
    private float[] sample = new float[128];

    private void Awake()
    {
        audioSource = GetComponent<AudioSource>();
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        audioSource.GetSpectrumData(sample, 0, FFTWindow.BlackmanHarris);
        Debug.Log(sample[0] * 1000);
        // A bin 0 value of 0.007 scales to 7, which passes this check.
        if (sample[0] * 1000 > 6)
        {
            Debug.Log("111111111111111111111");
        }
    }
}
