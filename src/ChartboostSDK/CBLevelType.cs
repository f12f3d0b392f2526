/*
 * Names five level kinds numbered 1–5, so default value 0 matches none.
 */
namespace ChartboostSDK
{
	public enum CBLevelType
    {
        HIGHEST_LEVEL_REACHED= 0x1,
        CURRENT_AREA= 0x2,
        CHARACTER_LEVEL = 0x3,
        OTHER_SEQUENTIAL= 0x4,
        OTHER_NONSEQUENTIAL= 0x5
    }
}
