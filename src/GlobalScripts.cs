using UnityEngine;

/// <summary>
/// The scene's hub: every script finds it by the object name "GlobalScripts" and reaches the
/// scene's other scripts through these fields, linked in the inspector.
/// </summary>
[System.Serializable]
public class GlobalScripts : MonoBehaviour
{
	public PlayerMovement PlayerMovement;
	public UIController UIController;
	public GameSettings GameSettings;
	public Sound Sound;
	public SelectionManager SelectionManager;
	public Tips Tips;
	public TipController TipController;
	public MenuBackground MenuBackground;
	public EnemyGlobals EnemyGlobals;
	public FullnessBar FullnessBar;
	public Achievements Achievements;
	public Hunter Hunter;
	public Hawk Hawk;
	public RattleTrigger RattleTrigger;
	public EvadePredator EvadePredator;
	public Rock Rock;
	public RockButton RockButton;
	public TouchController TouchController;
	public LookAtMouse LookAtMouse;
	public CompareGestures CompareGestures;
	public GestureFeedback GestureFeedback;
	public MatrixModeFX MatrixModeFX;
	public MultiplierBar MultiplierBar;
	public SnakeSkins SnakeSkins;

	public bool mouseUp;
}
