using UnityEngine;

/// <summary>
/// The tutorial's widgets of one scene (UIMain's and the battle scene's); LoadingManager hands them
/// to TutorialManager each time that scene is entered. theGuidePrefabRoot holds the guide buttons,
/// theTutorialDialog the guide's words, theFourMaskManager darkens the screen around a guide
/// button and theInvisibleMask blocks touches while a step waits for the game.
/// </summary>
public class TutorialManagerInSpecificScene : MonoBehaviour
{
	public GameObject theInvisibleMask;
	public UILabel theTutorialDialog;
	public GameObject theGuidePrefabRoot;
	public GameObject theFourMaskManager;
}
