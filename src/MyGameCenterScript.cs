/// <summary>
/// Empty behaviour: Start does nothing, so attaching it has no effect.
/// </summary>
public class MyGameCenterScript : UnityEngine.MonoBehaviour
{
	
	public void Start ()
	{
	}
}
