using System.Windows;

// The data templates of the view models (Themes/Generic.xaml) are found by their data type's assembly.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
