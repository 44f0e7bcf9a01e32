/*
 * Counts frames over windows of about 0.1 seconds and shows their average rate, rounded, as text.
 */
using TMPro;
using UnityEngine;

public class fpscounter : MonoBehaviour
{
    [SerializeField] public TextMeshProUGUI FpsText;
    private float pollingTime = 0.1f;
    private float time;
    private int frameCount;
    void Update()
    {
        time += Time.deltaTime;
        frameCount++;
        if (time >= pollingTime)
        {
            int frameRate = Mathf.RoundToInt(frameCount / time);
            FpsText.text = frameRate.ToString() + " fps";
            // Subtracting instead of zeroing carries any overshoot into the next window; for
            // example, 0.12 seconds leaves 0.02.
            time -= pollingTime;
            frameCount = 0;
        }
    }
}
