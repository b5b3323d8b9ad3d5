/*
 * Holds shared constants; FolderName is the literal folder name "Plugins".
 */
namespace dalreRex
{
    public static class Constants
    {
        public const string FolderName = "Plugins";
    }

}
