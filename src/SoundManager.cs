/*
 * The sound of the game and ending scenes, on the object named "SoundManager". Effects are
 * played by the indices of GameMain's SE_ constants (0 to 51); the enums name the ones that the
 * shared UI scripts play. The first one stays across scene loads, so the music faded in as the
 * game ends plays on in the Ending; one that a later scene brings removes itself.
 */
public class SoundManager : SoundManagerBase<SoundManager>
{
    protected override void Awake()
    {
        base.Awake();
        if (this != Instance) Destroy(this.gameObject);
        else DontDestroyOnLoad(this.gameObject);
    }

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
