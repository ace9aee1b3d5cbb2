/// <summary>
/// Action codes for AndroidTool ad events; RotateBus passes VideoClick to unlock cars.
/// </summary>
public enum AndroidToolEnum
{
    None = 0,
    VideoClick = 1,
    whosyourdaddy = 2,
    KillAll = 3,
    TP = 4,
    NBWeapon = 5,
    Respawn = 6,
}
