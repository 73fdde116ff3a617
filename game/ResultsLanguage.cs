/*
 * Declares a serializable Language subclass that adds no members of its own.
 */
using UnityEngine;

[System.Serializable]
public class ResultsLanguage : Language
{
}
