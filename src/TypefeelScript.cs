using UnityEngine;

/// <summary>
/// The mission briefing: once enabled it shows Bg_PrintScreen and types Message out on screen a
/// letter at a time.
/// </summary>
public class TypefeelScript : MonoBehaviour {
    public string Message;
    public GameObject Bg_PrintScreen;
    // Letters typed so far, twenty a second.
    float Typed;

    void Update()
    {
        Bg_PrintScreen.SetActive(true);
        Typed += Time.deltaTime * 20;
    }

    void OnGUI()
    {
        GUILayout.Label(Message.Substring(0, System.Math.Min((int)Typed, Message.Length)));
    }
}
