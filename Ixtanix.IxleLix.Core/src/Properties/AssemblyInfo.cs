using System.Windows;

// The default templates of the custom controls (Controls/*) are in Themes/Generic.xaml of this
// assembly; there are no theme-specific dictionaries.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
