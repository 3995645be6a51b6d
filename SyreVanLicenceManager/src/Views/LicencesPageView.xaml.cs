using System.Windows.Controls;

namespace SyreVan.LicenceManager.Views
{
  /// <summary>
  /// Interaction logic for LicencesPageView.xaml
  /// </summary>
  public partial class LicencesPageView : Grid
  {
    public LicencesPageView()
    {
      // Loads the XAML markup; named elements are null until this runs.
      InitializeComponent();
    }
  }
}
