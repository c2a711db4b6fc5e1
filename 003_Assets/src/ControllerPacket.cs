/// <summary>
/// Holds one frame's state of a single gamepad: four stick axes, two trigger values and button
/// flags. Copy makes a memberwise clone; since every field is a value type, the result is an
/// independent snapshot.
/// </summary>
public class ControllerPacket
{
	public float leftStickX;
	public float leftStickY;
	public float rightStickX;
	public float rightStickY;
	
	public bool leftAsDown;
	public bool rightAsDown;
	
	public bool butX;
	public bool butY;
	public bool butA;
	public bool butB;
	
	public bool up;
	public bool down;
	public bool left;
	public bool right;
	
	public bool leftTop;
	public float leftTrigger;
	
	public bool rightTop;
	public float rightTrigger;
	
	public bool pause;
	
	public ControllerPacket Copy()
	{
		return (ControllerPacket)MemberwiseClone();
	}
}
