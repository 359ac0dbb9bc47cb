/*
 * Turns off level buttons beyond the highest unlocked level stored under "LevelAt".
 */
using UnityEngine;
using UnityEngine.UI;
public class SelectLevel : MonoBehaviour
{
    public Button[] buttons;

    public void Start()
    {
        int levelAt = PlayerPrefs.GetInt("LevelAt", 1);

        for (int i = 0; i < buttons.Length; i++)
        {
            // Example: levelAt 3 leaves buttons 0 to 2 usable; without a stored key, only the
            // first.
            if (i + 1 > levelAt)
            {
                buttons[i].interactable = false;

            }

        }



    }
}
