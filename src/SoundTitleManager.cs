/*
 * The sound of the title scene, on the object named "SoundTitleManager", with the same calls as
 * SoundManager.
 */
public class SoundTitleManager : SoundManagerBase<SoundTitleManager>
{
}
