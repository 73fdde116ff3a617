/*
 * A subclass of Language that adds no members of its own.
 */
using UnityEngine;

[System.Serializable]
public class GameLanguage : Language
{
}
