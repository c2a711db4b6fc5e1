/*
 * Polls up to four gamepads whenever the static Update is called and keeps each pad's current and
 * previous-frame state in ControllerPacket arrays. A pad's reported name, matched by substring,
 * picks one of two readers: one uses joystick-numbered buttons and axes, the other unnumbered
 * names. Queries then report held buttons, new presses and analog values, per pad or combined over
 * the active pads. Start must run first, because it allocates the arrays and Update returns at
 * once without them. Update must then run once per frame before the queries, so press detection
 * compares against the right previous state.
 */
using UnityEngine;
using System;
using System.Linq;

public class JoystickGameController : MonoBehaviour{

    /// <summary>
    /// Size of both packet arrays and cap on how many reported joysticks are read.
    /// </summary>
    private static int mMAXCONTROLLERS = 4;
	/// <summary>
	/// Recognised name substrings; Update depends on this index order, with entries 0 and 4 read by
	/// the unnumbered reader and 1 to 3 by the numbered one.
	/// </summary>
	private static string[] mPADS = new string[] {"NVIDIA Corporation NVIDIA Controller v01", "Controller (Wireless Gamepad F710)", "XBOX 360 For Windows", "Afterglow Gamepad for Xbox 360", "Broadcom Bluetooth HID"};
	
	/// <summary>
	/// Joystick names reported at the last Update, capped at four; every per-pad loop runs to this
	/// count, not to the array length.
	/// </summary>
	private static int mActivePadCount;
	private static ControllerPacket[] mPadData;
	/// <summary>
	/// Copy of each slot taken at the start of Update, before new input is read; isPressed compares
	/// against it.
	/// </summary>
	private static ControllerPacket[] mPadDataOld;
	/// <summary>
	/// Null until Update has passed its array check, so KnownPad and the queries over active pads
	/// fail before then.
	/// </summary>
	private static string[] mPadName;
	
	public static string ButtonName;
	
	public static int PadCount()
	{
		return mActivePadCount;
	}
    
	
    /// <summary>
    /// True when the pad's reported name contains any recognised substring; id must be below the
    /// number of names from the last Update.
    /// </summary>
    public static bool KnownPad(int id)
	{
		bool known=false;
		foreach (var item in mPADS)
		{
			if(mPadName[id].Contains(item))
			{
				known = true;
			}
		}
		return known;
	}
	
	/// <summary>
	/// True if at least one active pad is recognised; false when no pads are connected.
	/// </summary>
	public static bool IsHasKnowPads
    {
        get
        {
            var count = PadCount();
            var result = false;
            for (int i = 0; i < count; i++)
            {
                result |= KnownPad(i);
            }

            return result;
        }
    }
	// Use this for initialization
	void Start () {
		// Fills all four slots with fresh packets; isDown and the other per-pad queries
		// dereference these, so they need Start to have run.
		mPadData = new ControllerPacket[mMAXCONTROLLERS];
		mPadDataOld = new ControllerPacket[mMAXCONTROLLERS];
		for(int i = 0; i < mMAXCONTROLLERS; i++)
		{
			mPadData[i] = new ControllerPacket();
			mPadDataOld[i] = new ControllerPacket();
		}
	}
	
	public static void Update () {
		
		if(mPadData == null || mPadDataOld == null)
			return;
		
		// The copy is a new object, so writes to mPadData later in this frame leave the previous
		// state intact.
		for(int i = 0; i < mMAXCONTROLLERS; i++)
		{
			if(mPadData[i] != null)
				mPadDataOld[i] = mPadData[i].Copy();			
		}
		
		mPadName = Input.GetJoystickNames();
		// Example: with five joysticks reported the count is 4; slots at or past the count keep
		// whatever packet they held before.
		mActivePadCount = Mathf.Min(mPadName.Length, mMAXCONTROLLERS);
		
		// Each unrecognised pad gets a blank packet every frame, so it reports nothing held and
		// all analogs at zero.
		for(int i = 0; i < mActivePadCount; i++)
		{
			if(!KnownPad(i))
				mPadData[i] = new ControllerPacket();
		}
		
		// Readers run only if some pad is recognised. The checks are independent ifs, so a name
		// containing several substrings is read once per match and the last read wins.
		if(IsHasKnowPads)
		{
			for(int i = 0; i < mActivePadCount; i++)
			{
				Logger.lol("name" + mPadName[i]);
				if(mPadName[i].Contains(mPADS[0]))
				{
					readSHIELDPAD(i);
				}
				if(mPadName[i].Contains(mPADS[1]))
				{
					readXBOX360(i);
				}
				if(mPadName[i].Contains(mPADS[2]))
				{
					readXBOX360(i);
				}
				if(mPadName[i].Contains(mPADS[3]))
				{
					readXBOX360(i);
				}
				if(mPadName[i].Contains(mPADS[4]))
				{
					readSHIELDPAD(i);
				}
				
				// Runs for unrecognised pads too, on cleared packet data.
				filterAnalogs(i);
			}
		}
		
		}
	
	/// <summary>
	/// Dead zone: a stick axis with magnitude under 0.2 becomes 0, so 0.15 and -0.19 become 0 while
	/// 0.2 is kept. Triggers are left unfiltered.
	/// </summary>
	private static void filterAnalogs(int id)
	{
		float filter = 0.2f;
		
		if(Mathf.Abs(mPadData[id].leftStickX) < filter)
			mPadData[id].leftStickX = 0;
		
		if(Mathf.Abs(mPadData[id].leftStickY) < filter)
			mPadData[id].leftStickY = 0;
		
		if(Mathf.Abs(mPadData[id].rightStickX) < filter)
			mPadData[id].rightStickX = 0;
		
		if(Mathf.Abs(mPadData[id].rightStickY) < filter)
			mPadData[id].rightStickY = 0;
	}
	
	/// <summary>
	/// Reads slot id from Unity joystick number id+1. Buttons come from names such as "joystick 2
	/// button 0" and axes from input names such as "2_X axis", which must exist in the project's
	/// input settings.
	/// </summary>
	private static void readXBOX360(int id)
	{
		string ids = (id+1).ToString();
		mPadData[id].butX = Input.GetButton("joystick "+ids+" button 2")?true:false;
		mPadData[id].butY = Input.GetButton("joystick "+ids+" button 3")?true:false;
		mPadData[id].butA = Input.GetButton("joystick "+ids+" button 0")?true:false;
		mPadData[id].butB = Input.GetButton("joystick "+ids+" button 1")?true:false;
		
		mPadData[id].leftTop = Input.GetButton("joystick "+ids+" button 4")?true:false;
		mPadData[id].rightTop = Input.GetButton("joystick "+ids+" button 5")?true:false;
		
		mPadData[id].leftAsDown = Input.GetButton("joystick "+ids+" button 8")?true:false;
		mPadData[id].rightAsDown = Input.GetButton("joystick "+ids+" button 9")?true:false;
		
		mPadData[id].leftStickX = Input.GetAxis(ids + "_X axis");
		mPadData[id].leftStickY = Input.GetAxis(ids + "_Y axis");
		
		mPadData[id].rightStickX = Input.GetAxis(ids + "_4th axis");
		mPadData[id].rightStickY = Input.GetAxis(ids + "_5th axis");
		
		// The 6th axis carries horizontal d-pad by sign: -1 sets left only, 1 sets right only, 0
		// sets neither. The 7th works the same way, with positive meaning up.
		float x = Input.GetAxis(ids + "_6th axis");
		mPadData[id].left = x<0?true:false;
		mPadData[id].right = x>0?true:false;
		
		float y = Input.GetAxis(ids + "_7th axis");
		mPadData[id].up = y>0?true:false;
		mPadData[id].down = y<0?true:false;
		
		mPadData[id].leftTrigger = Input.GetAxis(ids + "_9th axis");
		mPadData[id].rightTrigger = Input.GetAxis(ids + "_10th axis");

        mPadData[id].pause = Input.GetButton("joystick "+ids+" button 7")?true:false;
	}
	
	/// <summary>
	/// Button names here carry no joystick number, and Unity matches those against any joystick;
	/// axes come from fixed input names. Its d-pad vertical sign is reversed from the numbered
	/// reader: a negative value means up.
	/// </summary>
	private static void readSHIELDPAD(int id)
	{
		string ids = (id+1).ToString();
		mPadData[id].butX = Input.GetButton("joystick button 2") ? true : false;
		mPadData[id].butY = Input.GetButton("joystick button 3") ? true : false;
		mPadData[id].butA = Input.GetButton("joystick button 0") ? true : false;
		mPadData[id].butB = Input.GetButton("joystick button 1") ? true : false;

		mPadData[id].leftTop = Input.GetButton("joystick button 4") ? true : false;
		mPadData[id].rightTop = Input.GetButton("joystick button 5") ? true : false;

		mPadData[id].leftAsDown = Input.GetButton("joystick button 8") ? true : false;
		mPadData[id].rightAsDown = Input.GetButton("joystick button 9") ? true : false;

		mPadData[id].leftStickX = Input.GetAxis("JoystickAxis1");
		mPadData[id].leftStickY = Input.GetAxis("JoystickAxis2");

		mPadData[id].rightStickX = Input.GetAxis("JoystickAxis3");
		mPadData[id].rightStickY = Input.GetAxis("JoystickAxis4");

		float x = Input.GetAxis("JoystickAxis5");
		mPadData[id].left = x < 0 ? true : false;
		mPadData[id].right = x > 0 ? true : false;

		float y = Input.GetAxis("JoystickAxis6");
		mPadData[id].up = y < 0 ? true : false;
		mPadData[id].down = y > 0 ? true : false;

		mPadData[id].leftTrigger = Input.GetAxis("JoystickAxis13");
		mPadData[id].rightTrigger = Input.GetAxis("JoystickAxis12");

		mPadData[id].pause = Input.GetButton("joystick button 10") ? true : false;
	}
	
	/// <summary>
	/// Held state from the current packet; id must be a slot from 0 to 3, and ControllerButtons
	/// values with no case return false.
	/// </summary>
	public static bool isDown(int id, ControllerButtons button)
	{
		switch(button)
		{
		case ControllerButtons.LAS_BUTTON:
			return mPadData[id].leftAsDown;
		case ControllerButtons.RAS_BUTTON:
			return mPadData[id].rightAsDown;
		case ControllerButtons.BUTX:
			return mPadData[id].butX;
		case ControllerButtons.BUTY:
			return mPadData[id].butY;
		case ControllerButtons.BUTA:
			return mPadData[id].butA;
		case ControllerButtons.BUTB:
			return mPadData[id].butB;
		case ControllerButtons.UP:
			return mPadData[id].up;
		case ControllerButtons.DOWN:
			return mPadData[id].down;
		case ControllerButtons.LEFT:
			return mPadData[id].left;
		case ControllerButtons.RIGHT:
			return mPadData[id].right;
		case ControllerButtons.LEFTTOP:
			return mPadData[id].leftTop;
		case ControllerButtons.RIGHTTOP:
			return mPadData[id].rightTop;
		case ControllerButtons.PAUSE:
			return mPadData[id].pause;
		}
		return false;
	}
	
	/// <summary>
	/// A press is reported only when the button is held now and was not held in the previous-frame
	/// copy. For X, Y and left top, a reported press also writes true into that copy, so a second
	/// call in the same frame returns false. For every other button, repeated calls keep returning
	/// true until the next Update.
	/// </summary>
	public static bool isPressed(int id, ControllerButtons button)
	{
		switch(button)
		{
		case ControllerButtons.LAS_BUTTON:
			bool down = mPadData[id].leftAsDown;
			bool old = !mPadDataOld[id].leftAsDown;
			return (down && old)?true:false;
		case ControllerButtons.RAS_BUTTON:
			down = mPadData[id].rightAsDown;
			old = !mPadDataOld[id].rightAsDown;
			return (down && old)?true:false;
		case ControllerButtons.BUTX:
			down = mPadData[id].butX;
			old = !mPadDataOld[id].butX;
			if(down && old)
				mPadDataOld[id].butX = mPadData[id].butX;
			return (down && old)?true:false;
		case ControllerButtons.BUTY:
			down = mPadData[id].butY;
			old = !mPadDataOld[id].butY;
			if(down && old)
				mPadDataOld[id].butY = mPadData[id].butY;
			return (down && old)?true:false;
		case ControllerButtons.BUTA:
			down = mPadData[id].butA;
			old = !mPadDataOld[id].butA;
			return (down && old)?true:false;
		case ControllerButtons.BUTB:
			down = mPadData[id].butB;
			old = !mPadDataOld[id].butB;
			return (down && old)?true:false;
		case ControllerButtons.UP:
			down = mPadData[id].up;
			old = !mPadDataOld[id].up;
			return (down && old)?true:false;
		case ControllerButtons.DOWN:
			down = mPadData[id].down;
			old = !mPadDataOld[id].down;
			return (down && old)?true:false;
		case ControllerButtons.LEFT:
			down = mPadData[id].left;
			old = !mPadDataOld[id].left;
			return (down && old)?true:false;
		case ControllerButtons.RIGHT:
			down = mPadData[id].right;
			old = !mPadDataOld[id].right;
			return (down && old)?true:false;
		case ControllerButtons.LEFTTOP:
			down = mPadData[id].leftTop;
			old = !mPadDataOld[id].leftTop;
			if(down && old)
				mPadDataOld[id].leftTop = mPadData[id].leftTop;
			return (down && old)?true:false;
		case ControllerButtons.RIGHTTOP:
			down = mPadData[id].rightTop;
			old = !mPadDataOld[id].rightTop;
			return (down && old)?true:false;
		case ControllerButtons.PAUSE:
			down = mPadData[id].pause;
			old = !mPadDataOld[id].pause;
			return (down && old)?true:false;
		}
		return false;
	}
	
	/// <summary>
	/// Current value for the pad; sticks are already dead-zoned, and an analog id with no case
	/// gives 0.
	/// </summary>
	public static float getAnalog(int id, ControllerAnalogs analog)
	{
		switch(analog)
		{
		case ControllerAnalogs.LEFTX:
			return mPadData[id].leftStickX;
		case ControllerAnalogs.LEFTY:
			return mPadData[id].leftStickY;
		case ControllerAnalogs.RIGHTX:
			return mPadData[id].rightStickX;
		case ControllerAnalogs.RIGHTY:
			return mPadData[id].rightStickY;
		case ControllerAnalogs.LEFTTRIGGER:
			return mPadData[id].leftTrigger;
		case ControllerAnalogs.RIGHTTRIGGER:
			return mPadData[id].rightTrigger;
		}
		return 0;
	}
	
	/// <summary>
	/// True if the button is held on any active pad; with no pads it is false.
	/// </summary>
	public static bool isDown(ControllerButtons button)
	{
		for(int i = 0; i < mActivePadCount; i++)
		{
			if(isDown(i, button))
				return true;
		}
		return false;
	}
	
	/// <summary>
	/// Stops at the first pad with a new press, so in this call the previous-frame copies of later
	/// pads are not updated.
	/// </summary>
	public static bool isPressed(ControllerButtons button)
	{
		for(int i = 0; i < mActivePadCount; i++)
		{
			if(isPressed(i, button))
				return true;
		}
		return false;
	}
	
	/// <summary>
	/// Sums the axis over the active pads and clamps the total to -1..1. For example, 0.7 + 0.6 =
	/// 1.3 gives 1, and no pads gives 0.
	/// </summary>
	public static float getAnalog(ControllerAnalogs analog)
	{
		float total = 0f;
		for(int i = 0; i < mActivePadCount; i++)
		{
			total += getAnalog(i, analog);
		}
		if(total<-1) total = -1;
		if(total>1) total = 1;
		return total;
	}
	
	public static float AxisX { get { return getAnalog(ControllerAnalogs.RIGHTX); } }
    /// <summary>
    /// Right stick Y with its sign flipped: a combined raw value of 0.5 returns -0.5.
    /// </summary>
    public static float AxisY { get { return -getAnalog(ControllerAnalogs.RIGHTY); } }

    /// <summary>
    /// Gives -1, 0 or 1 in priority order: d-pad left, then right, then the sign of the combined
    /// left stick X, then of the right stick X. Because of the dead zone, tilts under 0.2 on a pad
    /// add nothing.
    /// </summary>
    public static float AxisXInMenu{
        get
        {
            if (isDown(ControllerButtons.LEFT)) return -1;
            if (isDown(ControllerButtons.RIGHT)) return 1;

            if (getAnalog(ControllerAnalogs.LEFTX) > 0) return 1;
            if (getAnalog(ControllerAnalogs.LEFTX) < 0) return -1;

            if (getAnalog(ControllerAnalogs.RIGHTX) > 0) return 1;
            if (getAnalog(ControllerAnalogs.RIGHTX) < 0) return -1;

            return 0;
        }
    }

    /// <summary>
    /// Same order as the X version, but d-pad down gives -1 and the stick signs are flipped, so a
    /// positive combined Y gives -1.
    /// </summary>
    public static float AxisYInMenu
    {
        get
        {
            if (isDown(ControllerButtons.DOWN)) return -1;
            if (isDown(ControllerButtons.UP)) return 1;

            if (getAnalog(ControllerAnalogs.LEFTY) > 0) return -1;
            if (getAnalog(ControllerAnalogs.LEFTY) < 0) return 1;

            if (getAnalog(ControllerAnalogs.RIGHTY) > 0) return -1;
            if (getAnalog(ControllerAnalogs.RIGHTY) < 0) return 1;

            return 0;
        }
    }

}
