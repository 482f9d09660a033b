/*
 * The skins the upgrader's Option.xml can name under SkinFile.
 */
namespace MSOnlineUpgrade
{
    public enum enumskin
    {
        DiamondBlue = 1,
        DiamondGreen = 2,
        SteelBlack = 3
    }
}
