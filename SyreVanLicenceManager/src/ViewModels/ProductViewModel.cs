/*
 * Builds the display name and state text for one installed product. Full and beta licences return
 * early with "Licenced". For demo and unlicensed products, the text is replaced with education
 * subscription details when a subscription matching one of the product's key prefixes has a lease
 * on this machine.
 */
using SyreVan.ComponentModel;
using SyreVan.Licences;
using System;
using System.Collections.Generic;
using System.Linq;
using SyreVan.Translation;

namespace SyreVan.LicenceManager.ViewModels;

internal class ProductViewModel : ViewModelBase
{
    public string Name { get; private set; }

    public string StateDescription { get; private set; }

    public ProductViewModel(string productKey, List<Subscription> subscriptions, SyreVan.Licences.LicenceManager manager)
    {
        Name = manager.GetProductName(productKey);

        var licence = manager.GetLicence(productKey);

        switch (licence.LicenceState)
        {
            case LicenceStates.Demo:
                StateDescription = String.Format(StringTranslator.T("Demonstration with {0} days remaining", "Status"), licence.DemoDaysRemaining);
                break;

            case LicenceStates.Full:
            case LicenceStates.BetaFull:
                StateDescription = StringTranslator.T("Licenced", "Status");
                // Uses return rather than break, so fully licensed products never consult
                // subscriptions.
                return;

            default:
                StateDescription = StringTranslator.T("Not licenced", "Status");
                break;
        }

        if (subscriptions != null)
        {
            var prefixes = manager.GetLicenceKeyPrefixes(productKey);

            // Only the first subscription whose key prefix belongs to this product is considered.
            var subscription = subscriptions.Where(s => prefixes.Contains(s.LicenceKeyPrefix)).FirstOrDefault();
            if (subscription != null && subscription.Licence.LicenceSource == LicenceSource.EducationLicense)
            {
                // The lease host is compared with this machine's name, ignoring case.
                if(subscription.Leases.Any(l=>String.Equals(l.Host, Environment.MachineName, StringComparison.InvariantCultureIgnoreCase)))
                {
                    // A default DateTime expiry means there is no end date to show; otherwise the
                    // date appears in short date format ({0:d}).
                    if (subscription.Licence.SubscriptionExpiry == default(DateTime))
                        StateDescription = StringTranslator.T("Education licence", "Status");
                    else
                        StateDescription = String.Format(StringTranslator.T("Licenced to {0:d}", "Status"), subscription.Licence.SubscriptionExpiry);
                }


            }
        }

    }
}
