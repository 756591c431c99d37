/*
 * Shows the static Score, which the pickup scripts add to, in a Text component on this object and
 * refreshes it each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour
{
    private Text text;

    public static int Score;



    private void Start()
    {
        text = GetComponent<Text>();
    }

    void Update()
    {
        text.text = Score.ToString();
    }
}
