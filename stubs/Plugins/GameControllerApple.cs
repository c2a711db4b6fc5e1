// Stands in for the Apple game-controller plug-in: no controller is connected, so every button is
// up and every axis at rest.
namespace Assets.Scripts.Utils
{
    public static class GameControllerApple
    {
        public static bool IsConnected
        {
            get { return false; }
        }

        public static float AxisX
        {
            get { return 0f; }
        }

        public static float AxisY
        {
            get { return 0f; }
        }

        public static int RightJoystickXAxis
        {
            get { return 0; }
        }

        public static int RightJoystickYAxis
        {
            get { return 0; }
        }

        public static bool IsButtonA
        {
            get { return false; }
        }

        public static bool IsButtonB
        {
            get { return false; }
        }

        public static bool IsButtonX
        {
            get { return false; }
        }

        public static bool IsButtonXUp
        {
            get { return false; }
        }

        public static bool IsButtonY
        {
            get { return false; }
        }

        public static bool IsLeftShoulder
        {
            get { return false; }
        }

        public static bool IsLeftShoulder2
        {
            get { return false; }
        }

        public static bool IsRightShoulder
        {
            get { return false; }
        }

        public static bool IsRightShoulder2
        {
            get { return false; }
        }

        public static bool IsPause
        {
            get { return false; }
        }
    }
}
