/*
 * Each frame rewrites the attached GUIText as textz, "+", then counter, so a textz of "Hit" with a
 * counter of 5 shows "Hit+5".
 */
using System;
using UnityEngine;

[Serializable]
public class ScoreGUI : MonoBehaviour
{
    public int counter;
    public String textz = "arb";

    public virtual void Update()
    {
        GetComponent<GUIText>().text = textz + "+" + counter;
    }
}
