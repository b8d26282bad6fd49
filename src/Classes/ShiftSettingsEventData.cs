/// <summary>
/// The shift settings: the pages of this program only construct it.
/// </summary>
public class ShiftSettingsEventData
{
}
