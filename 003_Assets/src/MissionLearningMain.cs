/// <summary>
/// Sets up the tutorial start by placing the player's helicopter at a fixed position with no
/// rotation, turning it 160 degrees about the up axis, and setting its hit points to 100.
/// </summary>
public class MissionLearningMain : MissionStateBase
{
    #region Methods

    public override void Init(MissionManager manager)
    {
        base.Init(manager);
        InitMineHelicopterPosition();
    }

    private static void InitMineHelicopterPosition()
    {
        Helicopter mineHelicopter = PlayerFactory.GetMineHelicopter();
        mineHelicopter.Transform.position = new UnityEngine.Vector3(-340, 150, 1000);
        mineHelicopter.Transform.rotation = UnityEngine.Quaternion.identity;
        mineHelicopter.Transform.Rotate(UnityEngine.Vector3.up, 160);
        mineHelicopter.HelicopterInfo.HitPoints = 100;
    }

    #endregion
}
