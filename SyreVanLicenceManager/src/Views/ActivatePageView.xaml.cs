using System.Windows.Controls;

namespace SyreVan.LicenceManager.Views
{
  /// <summary>
  /// Interaction logic for ActivatePageView.xaml
  /// </summary>
  public partial class ActivatePageView : Grid
  {
    public ActivatePageView()
    {
      // Loads the XAML markup; named elements are null until this runs.
      InitializeComponent();
    }
  }
}
