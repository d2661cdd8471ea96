/*
 * Samples the spectrum of the attached AudioSource fifteen times a second and draws it as a row of
 * cyan spheres whose heights follow frequency bands. Start checks for a microphone and requires
 * numOfSamples to be a power of two. It sizes the band array to log2 of that number plus one and
 * creates spheres at x = 0 to 49. check groups the FFT bins into bands that double in width,
 * keeping each band's peak. For each band it sets three spheres: the band averaged with the
 * previous one, the band itself, and the band averaged with the next one.
 */
using UnityEngine;
using UnityEngine.UI;

public class Spectrum : MonoBehaviour {
    AudioSource aSource;
    public float[] freqData;
    /// <summary>
    /// Must be a power of two. Otherwise Start stops before any spheres are made.
    /// </summary>
    public int numOfSamples = 8192; // From 64 to 8192
    
    int steviloVkValjev = 50;

    public float[] band;
    public GameObject[] g;

    int minFreq, maxFreq;

    // Use this for initialization
    void Start () {
        freqData = new float[numOfSamples];
        int n = freqData.Length;
        
        if (Microphone.devices.Length <= 0)
        {
            Debug.LogWarning("Microphone not connected!");
        }
        else
        {
            Microphone.GetDeviceCaps(null, out minFreq, out maxFreq);
            // A result of 0 and 0 means the device supports any rate. 44100 is then taken as the
            // maximum.
            if (minFreq == 0 && maxFreq == 0)
            {
                maxFreq = 44100;
            }
        }
        aSource = GetComponent<AudioSource>();

        // A power of two has a single set bit, so n & (n - 1) is zero. For example, 8192 passes
        // and 8000 fails.
        if ((n & (n - 1)) != 0)
        {
            Debug.LogError("freqData length " + n + " is not a power of 2!!! Min: 64, Max: 8192.");
            return;
        }
        int n2 = 0;
        for (int i = 0; i < freqData.Length; i++)
        {
            // Counts the halvings until n reaches zero, which gives log2 of the length. For 8192
            // this is 13, so band gets 14 entries.
            n /= 2;
            if (n <= 0)
            {
                break;
            }
            n2++;
        }

        band = new float[(n2 +1)];
        // Has 51 slots; spheres are created for indices 0 to 49.
        g = new GameObject[steviloVkValjev + 1];

        for (int i = 0; i < steviloVkValjev; i++)
        {
            g[i] = GameObject.CreatePrimitive(PrimitiveType.Sphere);
            g[i].GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
            g[i].transform.position = new Vector3(i, 0, 0);
            
        }

        // calibration values
        for (int i = 0; i < band.Length; i++)
        {
            band[i] = 0f;
        }


        // check runs every 1/15 second from now on, independent of the frame rate.
        InvokeRepeating("check", 0.0f, (1.0f / 15));
    }


    // This one moves the object
    void check()
    {
        // Fills freqData with numOfSamples magnitudes from channel 0, using a Blackman-Harris
        // window.
        aSource.GetSpectrumData(freqData, 0, FFTWindow.BlackmanHarris);
        int i = 0;
        int j = 0;
        int k = 2;
        band[0] = 0f;

        for (int n = 0; n < freqData.Length; n++)
        {

            float data = freqData[n];
            float actBand = band[i];

            // Keeps the largest magnitude seen in the current band.
            band[i] = data > actBand ? data : actBand;

            // k doubles at each boundary, so bands close at n = 0, 2, 6, 14, 30, that is at 2^i -
            // 2. Each band is twice as wide as the one before it.
            if (n > (k - 3))
            {
                i++;
                k *= 2;

                // Each band owns three consecutive spheres starting at 3i - 1: band 1 uses 2, 3
                // and 4, and band 2 uses 5, 6 and 7.
                j = (3 * i) - 1;
                

                // tri porazdelitve
                float value = band[i] * 32 * 10;
                
                float valueLeft;
                if (i > 0)
                {
                    valueLeft = (0.5f)*(band[(i - 1)] * 32 * 10 + band[(i)] * 32 * 10);
                }
                else
                {
                    valueLeft = value;
                }

                float valueRight;
                // With 8192 samples, i reaches 13, the last of band's 14 entries. This guard keeps
                // band[i + 1] inside band.
                if (i < band.Length - 1)
                {
                    valueRight = 0.5f * (band[(i + 1)] * 32 * 10 + band[(i)] * 32 * 10);

                } else
                {
                    valueRight = value;
                }


                // postavi v pravem vrstnim redu, od leve proti desni

                // levi del okensevine
                g[j].transform.position = new Vector3(g[j].transform.position.x, 
                    valueLeft, g[j].transform.position.z);  // Synchro
                j++;
                    
                // sredinski del okensevine
                g[j].transform.position = new Vector3(g[j].transform.position.x,
                    value, g[j].transform.position.z);  // Synchro
                j++;

                // desni del okensevine, ki sovpada s hkratnim levim delom v naslednji okenski iteraciji
                g[j].transform.position = new Vector3(g[j].transform.position.x, 
                    valueRight, g[j].transform.position.z);  // Synchro


                // The band is zeroed after its spheres are placed, so the next peak search starts
                // from zero.
                band[i] = 0f;
            }
        }
    }
    
        // Update is called once per frame
        void Update () {

    }
}
