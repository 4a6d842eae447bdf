namespace SapsCommonResources
{
    /// <summary>Names the applications share.</summary>
    public static class Constants
    {
        /// <summary>Part of the instructor application's assembly name, by which a library knows it runs inside it</summary>
        public const string APPLICATION_INSTRUCTOR = "InstructorApplication";

        /// <summary>Extension of theme files (saved scenarios without their events), as SapsLanguage's theme file filter names it</summary>
        public const string THEMEFILE_EXT = ".sth";
    }
}
