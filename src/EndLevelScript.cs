/*
 * A component holding one flag, done, which a test expects set once the time limit runs out.
 */
using System;
using UnityEngine;

[Serializable]
public class EndLevelScript : MonoBehaviour
{
	public bool done;
}
