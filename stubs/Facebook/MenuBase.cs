// A stand-in for the Facebook SDK's example menu base, written from the calls of the Pay menu:
// its OnGUI draws the menu's GetGui through GUILayout.
using UnityEngine;

namespace Facebook.Unity.Example
{
    public abstract class MenuBase : MonoBehaviour
    {
        protected abstract void GetGui();

        protected void OnGUI() => GetGui();

        /// <summary>Draws the label and a text field, and keeps what is typed.</summary>
        protected void LabelAndTextField(string label, ref string text)
        {
            GUILayout.Label(label);
            text = GUILayout.TextField(text);
        }

        protected bool Button(string label) => GUILayout.Button(label);

        /// <summary>Shows the result's raw text.</summary>
        protected void HandleResult(IResult result) => Debug.Log(result.RawResult);
    }
}
