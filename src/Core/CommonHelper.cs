namespace RentaDor.Core
{
    internal static class CommonHelper
    {
        public static BridaliaMessageFolderType GetFolderFromIntValue(long value)
        {
            // No range check; values outside the enum are cast as they are.
            return (BridaliaMessageFolderType)value;
        }
    }
}
