/*
 * Slides this exit panel on and off screen with 0.3-second eased tweens. Holding Escape moves it
 * to the origin and sets the game manager's exit-dialog flag. The No and Rate handlers clear that
 * flag and move the panel to x = 10. Yes quits the application.
 */
using UnityEngine;

public class ExitDialog : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		if (Input.GetKey(KeyCode.Escape))
		{
			
			iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(0f,0f,0f), "easeType", iTween.EaseType.easeOutQuad, "time", 0.3f,
			                                           "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
			GameManager.Instance.b_ExitDialogEnable = true;
		}
		
	}
	
	void BtnYes()
	{
		
		Application.Quit ();
	}
	void BtnNo()
	{
		GameManager.Instance.b_ExitDialogEnable = false;
		iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(10f,0f,0f), "easeType", iTween.EaseType.easeOutQuad, "time", 0.3f,
		                                           "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
		
	}
	/// <summary>
	/// Here Rate only dismisses the panel, the same way No does.
	/// </summary>
	void BtnRate()
	{
		
		GameManager.Instance.b_ExitDialogEnable = false;
		iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(10f,0f,0f), "easeType", iTween.EaseType.easeOutQuad, "time", 0.3f,
		                                           "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
	}
}
