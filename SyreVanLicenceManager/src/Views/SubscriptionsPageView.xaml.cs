using System.Windows.Controls;

namespace SyreVan.LicenceManager.Views
{
  /// <summary>
  /// Interaction logic for SubscriptionsPageView.xaml
  /// </summary>
  public partial class SubscriptionsPageView : Grid
  {
    public SubscriptionsPageView()
    {
      // Loads the XAML markup; named elements are null until this runs.
      InitializeComponent();
    }
  }
}
