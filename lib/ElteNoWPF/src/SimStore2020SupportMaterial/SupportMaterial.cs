/*
 * Finds a scenario's support documents and lists them in a window. FindFiles gathers the files in
 * the SupportMaterial folder beside the scenario, plus the files next to the scenario that share
 * its base name, and sorts them by path. LoadSimStoreSupportMaterial refills Files with that
 * result, and the window's ListBox is bound to Files. The list stays empty until
 * LoadSimStoreSupportMaterial is called. A double click passes the selected path to Open, which
 * starts it with the shell's default program.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Lleap.Ui.Base.Bases;

namespace ElteNoWPF.SimStore2020SupportMaterial
{
    /// <summary>
    /// The support material of a scenario (or patient): the documents in the "SupportMaterial" folder beside the
    /// scenario file, or named after it ("Scenario.pdf" beside "Scenario.scx").
    /// </summary>
    public class SimStore2020SupportMaterial_ViewModel : PropertyChangedBase
    {
        public const string FolderName = "SupportMaterial";
        private readonly string scenarioPath;

        public SimStore2020SupportMaterial_ViewModel(string scenarioPath)
        {
            this.scenarioPath = scenarioPath ?? "";
        }

        public ObservableCollection<string> Files { get; } = new ObservableCollection<string>();

        private string[] FindFiles()
        {
            // With an empty path, GetFullPath(".") gives the working directory and
            // GetDirectoryName gives its parent, so the SupportMaterial folder is looked for one
            // level up.
            string folder = Path.GetDirectoryName(Path.GetFullPath(scenarioPath.Length == 0 ? "." : scenarioPath));
            string name = Path.GetFileNameWithoutExtension(scenarioPath);
            var files = Directory.Exists(Path.Combine(folder, FolderName))
                ? Directory.GetFiles(Path.Combine(folder, FolderName)) : new string[0];
            // For "Scenario.scx", the pattern "Scenario.*" matches "Scenario.pdf", and the
            // case-insensitive full-path comparison drops the scenario file itself. An empty name
            // skips this search.
            var named = name.Length == 0 || !Directory.Exists(folder) ? new string[0]
                : Directory.GetFiles(folder, name + ".*").Where(f => !string.Equals(Path.GetFullPath(f), Path.GetFullPath(scenarioPath), StringComparison.OrdinalIgnoreCase)).ToArray();
            return files.Concat(named).OrderBy(f => f).ToArray();
        }

        public bool IsSupportMaterialAvailable()
        {
            try
            {
                return FindFiles().Length > 0;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
            {
                // Path, access and format failures count as having no material instead of being
                // thrown.
                return false;
            }
        }

        public void LoadSimStoreSupportMaterial()
        {
            // The list is cleared first, so an empty or failed search leaves it empty.
            Files.Clear();
            if (IsSupportMaterialAvailable())
                foreach (var file in FindFiles())
                    Files.Add(file);
        }

        public void Open(string file)
        {
            // A null, empty or missing path is ignored. A launch failure becomes a warning box
            // titled with the file name.
            if (!string.IsNullOrEmpty(file) && File.Exists(file))
            {
                try
                {
                    Process.Start(new ProcessStartInfo(file) { UseShellExecute = true });
                }
                catch (Exception e) when (e is System.ComponentModel.Win32Exception || e is InvalidOperationException || e is FileNotFoundException)
                {
                    MessageBox.Show(e.Message, Path.GetFileName(file), MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
        }
    }

    /// <summary>The window listing a scenario's support material; a double click opens a document.</summary>
    public class SimStore2020_SupportMaterial : Window
    {
        public SimStore2020SupportMaterial_ViewModel _viewModel;

        public SimStore2020_SupportMaterial(string scenarioPath)
        {
            _viewModel = new SimStore2020SupportMaterial_ViewModel(scenarioPath);
            DataContext = _viewModel;
            Title = "Support material";
            Width = 480;
            Height = 360;
            var list = new ListBox { ItemsSource = _viewModel.Files };
            // SelectedItem is null when nothing is selected, and Open ignores a null path.
            list.MouseDoubleClick += (s, e) => _viewModel.Open(list.SelectedItem as string);
            Content = list;
        }
    }
}
