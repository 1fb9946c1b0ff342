/*
 * Drives the end-of-mission screen from the Won value saved in PlayerPrefs: 1 shows the pass panel
 * and pays the reward, 0 the fail panel, 2 the busted panel and 3 the wasted panel, each with its
 * sound. Four seconds later a popup replaces the Play button, and closing it restores the button
 * and may show a rating popup. Buttons call Play, Rate and Back_Pop, while Update keeps the music
 * source in step with the Sound setting.
 */
using UnityEngine;

public class LevelScript : MonoBehaviour {

    public GameObject Mission_failUi;
    public GameObject Mission_passUi;
    public GameObject Busted;
    public GameObject Reward_sprite;
    public GameObject Text_MoneyLabel;
    public GameObject Play_button;
    public GameObject WastedUI;
    public GameObject PopUp_ui;
    
    public AudioClip Mission_Pass;
    public AudioClip Mission_Fail;
    
    public GameObject Ref_Audio;
    public GameObject GodMod;
    public GameObject RateMod;
    public GameObject AdsPrefab;

    public GameObject RatePopUp;

    void Start()
    {
        // Invoke delays run on scaled time, so the scale is reset to normal here; at 0 the
        // 4-second calls below would never fire.
        Time.timeScale = 1f;
        if (PlayerPrefs.GetInt("Won") == 1)
        {
            
            // Each entry into this scene with Won equal to 1 advances Mission by one and adds 200
            // coins; nothing here resets Won.
            PlayerPrefs.SetInt("Mission", PlayerPrefs.GetInt("Mission") + 1);
            Mission_failUi.SetActive(false);
            Mission_passUi.SetActive(true);
            Busted.SetActive(false);
            WastedUI.SetActive(false);
            Reward_sprite.SetActive(true);
            Text_MoneyLabel.SetActive(true);
            PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 200);
            GetComponent<AudioSource>().clip = Mission_Pass;
            GetComponent<AudioSource>().Play();

            // Starts the Play button's animation at the same 4-second mark at which PopUp hides
            // that button.
            Invoke("AnimPlay", 4);
        
        }
        else if (PlayerPrefs.GetInt("Won") == 0)
        {
            Mission_failUi.SetActive(true);
            Mission_passUi.SetActive(false);
            Busted.SetActive(false);
            WastedUI.SetActive(false);
            Reward_sprite.SetActive(false);
            Text_MoneyLabel.SetActive(false);
            GetComponent<AudioSource>().clip = Mission_Fail;
            GetComponent<AudioSource>().Play();
        
        }
        else if (PlayerPrefs.GetInt("Won") == 2)
        {
            Mission_failUi.SetActive(false);
            Mission_passUi.SetActive(false);
            Busted.SetActive(true);
            WastedUI.SetActive(false);
            Reward_sprite.SetActive(false);
            Text_MoneyLabel.SetActive(false);
            GetComponent<AudioSource>().clip = Mission_Fail;
            GetComponent<AudioSource>().Play();
        }

        else if (PlayerPrefs.GetInt("Won") == 3)
        {
            Mission_failUi.SetActive(false);
            Mission_passUi.SetActive(false);
            Busted.SetActive(false);
            WastedUI.SetActive(true);
            Reward_sprite.SetActive(false);
            Text_MoneyLabel.SetActive(false);
            GetComponent<AudioSource>().clip = Mission_Fail;
            GetComponent<AudioSource>().Play();
        }

        // Runs for every Won value, including ones outside 0 to 3, which leave all panels and the
        // audio untouched.
        Invoke("PopUp", 4.0f);
        ShowAds();
    }

    void PopUp()
    {
        PopUp_ui.SetActive(true);
        Play_button.SetActive(false);
    }

    public void BackFromPop()
    {
        // The rating popup appears only when the stored PromoCode string is exactly "yes"; any
        // other value hides it.
        if (PlayerPrefs.GetString("PromoCode") == "yes")
        {
            RatePopUp.SetActive(true);
        }
        else
        {
            RatePopUp.SetActive(false);
        }
        
        PopUp_ui.SetActive(false);
        Play_button.SetActive(true);
        Play_button.GetComponent<Animator>().enabled = true;
    }
    public void Back_Pop()
    {
        RatePopUp.SetActive(false);

    }

    public void Play()
    {
        Application.LoadLevel("Loading");
    }

    public void AnimPlay()
    {

        Play_button.GetComponent<Animator>().enabled = true;
    
    }

    void ShowAds()
    {
        if (PlayerPrefs.GetInt("RemoveAdds") == 0)
            Instantiate(AdsPrefab);
    }

    void Update()
    {
        // Sound 0 enables the music source and 1 disables it, while any other value leaves it as
        // it is; checking every frame makes a changed setting apply at once.
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            Ref_Audio.GetComponent<AudioSource>().enabled = true;
        }
        else if (PlayerPrefs.GetInt("Sound") == 1)
        {
            Ref_Audio.GetComponent<AudioSource>().enabled = false;

        }
    }

    public void Rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.altaren.srcs");
        PlayerPrefs.SetInt("Rated", 1);
    
    }
    

}
