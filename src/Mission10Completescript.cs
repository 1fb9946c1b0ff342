/*
 * When an object tagged M10Col enters this trigger, ends mission 10 as a win: it stops and freezes
 * the vehicle at that collider's root, hides the first mission 10 asset through the MainBug
 * object, saves Won as 1 and loads the LevelEnd scene.
 */
using UnityEngine;

public class Mission10Completescript : MonoBehaviour {

	void OnTriggerEnter(Collider Col_Info)
    {
        if (Col_Info.transform.tag == "M10Col")
        {
            Debug.Log("Mission10 Completed");
            Col_Info.transform.root.gameObject.GetComponent<VehicleControl>().enabled = false;
            Col_Info.transform.root.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

            GameObject.FindGameObjectWithTag("MainBug").GetComponent<MainScriptForAl>().Mission10_Assets[0].SetActive(false);
            PlayerPrefs.SetInt("Won", 1);
            Application.LoadLevel("LevelEnd");
        }
    }
}
