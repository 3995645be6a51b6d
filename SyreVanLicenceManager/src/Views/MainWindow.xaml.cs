/*
 * Main window. It picks the UI language, sets the text direction and initialises translation, then
 * builds the view and shows the licences page through a page manager that serves as the
 * DataContext.
 */
using SyreVan.ComponentModel;
using SyreVan.FluentUI.Controls;
using SyreVan.LicenceManager.Properties;
using SyreVan.LicenceManager.ViewModels;
using SyreVan.Translation;
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;

namespace SyreVan.LicenceManager.Views;

public partial class MainWindow : MetroWindow
{
    private LicencesPageViewModel _licencesPageViewModel;

    public MainWindow()
    {
        // The resource entry keys name the available languages, with underscores turned into
        // hyphens, so en_GB becomes en-GB.
        var languages = Translations.ResourceManager.GetResourceSet(CultureInfo.CurrentCulture, true, true)
            .Cast<DictionaryEntry>()
            .Select(l => l.Key.ToString().Replace("_", "-"))
            .ToArray();
        var locale = LanguageSelector.GetBestLanguage(CultureHelper.DesiredUICultureName, languages, "en-GB");
        FlowDirection = RightToLeftHelper.IsRightToLeft(locale) ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
        // Reverses that mapping to load the chosen locale's translation bytes, and runs before the
        // pages are built, since their view models translate text.
        StringTranslator.Initialise(locale, s => new MemoryStream((byte[])Translations.ResourceManager.GetObject(locale.Replace("-", "_"))));

        InitializeComponent();

        var pageManager = new PageManager<ClosableViewModelBase>();
        _licencesPageViewModel = new LicencesPageViewModel(pageManager);
        pageManager.GoToPage(_licencesPageViewModel, PageTransitionType.Immediate, false);
        DataContext = pageManager;
    }

    public void Dispose()
    {
        // Disposes the licences page, which holds the licence manager it created.
        _licencesPageViewModel.Dispose();
    }
}
