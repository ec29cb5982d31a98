using UnityEngine;

/// <summary>
/// Holds the state that outlives level loads: s1 steers the garage hub, close marks the fan's
/// closing phase and b_ExitDialogEnable is set while the exit dialog is shown.
/// </summary>
public class GameManager {

	static GameManager instance;

	public int s1;
	public bool close;
	public bool b_ExitDialogEnable;

	public static GameManager Instance {
		get {
			if (instance == null) {
				instance = new GameManager ();
			}
			return instance;
		}
	}
}
