using UnityEngine;
/// <summary>
/// The ball, tagged "shar"; the level's HUD shows its strikeforce plus 1 as the score multiplier.
/// </summary>
public class shar : MonoBehaviour {
	public int strikeforce;
}
