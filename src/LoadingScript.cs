/*
 * Shows a loading scene: it spawns the ad prefab unless RemoveAdds is set, resets the time scale
 * so its Invoke can fire, and loads the GamePlay scene after 4 seconds, mirroring the Sound
 * setting onto the music source each frame meanwhile.
 */
using UnityEngine;

public class LoadingScript : MonoBehaviour {

    public GameObject Ref_Audio;
    public GameObject AdsPrefab;
	void Start () 
	{
        if (PlayerPrefs.GetInt("RemoveAdds")==0)
            Instantiate(AdsPrefab);
        Time.timeScale = 1f;
        Invoke("Load", 4);
	}
    void Update()
    {
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            Ref_Audio.GetComponent<AudioSource>().enabled = true;
        }
        else if (PlayerPrefs.GetInt("Sound") == 1)
        {
            Ref_Audio.GetComponent<AudioSource>().enabled = false;

        }
    }

    void Load()
    {
        Application.LoadLevel("GamePlay");
    }

}
