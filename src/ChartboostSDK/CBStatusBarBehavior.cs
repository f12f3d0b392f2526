/*
 * Three status bar modes with explicit values 0–2; Ignore is the zero default.
 */
namespace ChartboostSDK
{
	public enum CBStatusBarBehavior
    {
        Ignore = 0,
        RespectButtons = 1,
        Respect = 2
    }

}
