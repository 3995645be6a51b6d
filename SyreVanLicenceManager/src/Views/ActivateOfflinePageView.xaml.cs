using System.Windows.Controls;

namespace SyreVan.LicenceManager.Views
{
  /// <summary>
  /// Interaction logic for ActivateOfflinePageView.xaml
  /// </summary>
  public partial class ActivateOfflinePageView : Grid
  {
    public ActivateOfflinePageView()
    {
      // Loads the XAML markup; named elements are null until this runs.
      InitializeComponent();
    }
  }
}
