/*
 * Sets a TextMesh to the stored Version value once at Start; an unset key shows 0.
 */
using System;
using UnityEngine;

[Serializable]
public class VersionNumber : MonoBehaviour
{
    public TextMesh text;

    public virtual void  Start ()
    {
        text.text = "Version: " + PlayerPrefs.GetInt("Version");
    }

    public virtual void  Update ()
    {}

    public virtual void  Main ()
    {}
}
