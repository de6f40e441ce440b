/*
 * The sound of the game and ending scenes, on the object named "SoundManager". Effects are
 * played by the indices of GameMain's SE_ constants (0 to 51); the enums name the ones that the
 * shared UI scripts play.
 */
public class SoundManager : SoundManagerBase<SoundManager>
{
    public enum eSE
    {
        SE_CustomBreak = 0,
    }

    public enum eSE_GameAllEvent
    {
        SE_GameAll_ListButton = 0,
        SE_GameAll_NextStage = 4,
    }
}
