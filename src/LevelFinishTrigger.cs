/*
 * Turns the bike's entry into the finish trigger into a level-complete report, at most once per
 * run. In editor mode it reports to LevelEditorController; otherwise it reports to GameController
 * and ignores opponent bikes. While tutorial help is on in editor mode, reaching the finish moves
 * the tutorial on instead.
 */
using UnityEngine;

public class LevelFinishTrigger : MonoBehaviour 
{
	public bool isEditor = false;

	void Start()
	{
       
	}
	
	void OnTriggerEnter2D(Collider2D colInfo)
	{
		if(isEditor)
		{
            if (colInfo.name == "BikeCollisionBody" && !LevelEditorController.isLevelCompleted)
            {
				if(Tutorialhelp.Obj && Tutorialhelp.HelpMode)
				{
					Tutorialhelp.Helpcount++;
					Tutorialhelp.Obj.Nexthelp();
				}else
				LevelEditorController.NotifyLevelComplete(transform.position);
            }
		}
		else
		{
            if (colInfo.name == "BikeCollisionBody" && colInfo.tag != "Opponent" && !GameController.isLevelCompleted)
            {
			GameController.NotifyLevelComplete(transform.position); 
			}
		}

       
	}
}
