using UnityEngine;

public class RotateObject : MonoBehaviour 
{
	public Axis Ax;	// Axis on which the Object will Rotate
	public bool bRotate;			// If it is off the Object is Stationary
	public float fXSpeed;			// Rotation Speed on the X Axis
	public bool bXReverse;			// Reverse X toggle
	public float fYSpeed;			// Rotation Speed on the Y Axis
	public bool bYReverse;			// Reverse Y Toggle
	public float fZSpeed;			// Rotation Speed on the Z Axis
	public bool bZReverse;			// Reverse Z Toggle
	

	void FixedUpdate ()
	{
		// Runs in FixedUpdate, so the speed is degrees per physics step rather than per second.
		if(bRotate)
		{
			// Only the axis picked in Ax turns; speeds of the other axes are ignored.
			switch(Ax)
			{
			case Axis.X:
			     // The two checks are mutually exclusive, so exactly one rotation is applied.
			     if(bXReverse)	//If reverse is on the rotation is reversed
					transform.Rotate(-fXSpeed, 0, 0);
				 if(!bXReverse)
					transform.Rotate(fXSpeed, 0, 0);
			break;
			
			case Axis.Y:
			     if(bYReverse)
					transform.Rotate(0, -fYSpeed, 0);
				 if(!bYReverse)
					transform.Rotate(0, fYSpeed, 0);
			break;
			
			case Axis.Z:
			     if(bZReverse)
					transform.Rotate(0, 0, -fZSpeed);
				 if(!bZReverse)
					transform.Rotate(0, 0, fZSpeed);
			break;
			}//End Switch
		}//End Bool
	
	}//End Method
	
}//End Class
