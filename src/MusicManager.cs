using UnityEngine;

/// <summary>
/// Swaps the clip on the "GameMusic" object when the Music preference equals 1. The lookup assumes
/// that object exists in the scene.
/// </summary>
public class MusicManager : MonoBehaviour
{
    public AudioClip sound;
      
    void Awake()
    {
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            GameObject g = GameObject.Find("GameMusic");
            g.audio.clip = sound;
        }
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
