/*
 * Keeps one persistent audio-playing object across scene loads: the first instance to wake becomes
 * Instance and survives loads, later duplicates destroy their own GameObject, and the survivor
 * starts its AudioSource unless it is already playing.
 */
using UnityEngine;

public class MyUnitySingleton : MonoBehaviour
{
    private static MyUnitySingleton instance = null;
    public static MyUnitySingleton Instance
    {
        get { return instance; }
    }

    void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        else
        {
            instance = this;
        }
        DontDestroyOnLoad(this.gameObject);
    }

    // Use this for initialization
    void Start()
    {
        if (!GetComponent<AudioSource>().isPlaying)
            GetComponent<AudioSource>().Play();
    }

    void Update()
    {
    }
}
