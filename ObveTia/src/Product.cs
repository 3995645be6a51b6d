/*
 * Product describes an installable item with up to two install paths and its own Licences
 * collection. The first constructor creates a licence under the product tag only when demo days
 * are given. The second always creates one under a separate licence tag with 60 demo days and sets
 * WithGrid3. Each created licence lists this product in its AllProducts. The licence property
 * caches the best licence until Manager.RefreshAllStates clears it, and IsInstalled caches a
 * positive path check.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SyreVan.LicenceManagerOOPa.Interop;
using SyreVan.Logging;
using System.Runtime.InteropServices;

namespace ObveTia
{
    using Scripting;

    [ComVisible(true), Guid("69146A4C-AC20-41FD-89C1-98D413374A13")]
    [ClassInterface(ClassInterfaceType.None)]
	public class Product : _Product, Product___v0, Product___v1
    {
        private readonly List<string> _installPaths;
        private readonly bool _isInstallPathFolder = false;
        internal bool WithGrid3 { get; } = false;

		public short Id { get; }
        public string Tag{ get; }
        public string LongName{get;}

        public string InstallPath
        {
            get
            {
                // A value is returned only for exactly one path; with none or two it is empty.
                return (_installPaths.Count == 1) ? _installPaths.Single() : string.Empty;
            }
        }

        public Licences AllLicences{get;}

        private Licence _bestLicence;
        public Licence licence
        {
            get
            {
                if (_bestLicence == null)
                {
                    // A fully licensed state stops the search at once; otherwise the highest state
                    // wins and ties go to the later licence. For example, states 0, 15 and -100
                    // pick the licence with 15 demo days. With no licences the result stays null
                    // and the search repeats on every read.
                    short bestLicenceState = Licence.LICENCE_ERROR;
                    foreach (Licence licence in AllLicences.Items())
                    {
                        short ls = licence.LicenceState;
                        if (ls != Licence.LICENCE_NOT_LICENCED) SyreVan.Logger.Instance.InfoFormat("Find best licence: {0} = {1}", licence.Tag, ls);

                        if (ls == Licence.LICENCE_LICENCED)
                        {
                            _bestLicence = licence;
                            break; //Don't search any more
                        }
                        else if(ls >= bestLicenceState)
                        {
                            _bestLicence = licence;
                            bestLicenceState = ls;
                        }
                    }
                }
                return _bestLicence; 
            }
            internal set
            {
                _bestLicence = value;
            }
        }

        private bool _isInstalled;
        public bool IsInstalled
        {
            get
            {
                // Once a path is found the result stays true for this object, but a false result
                // is checked again on every read.
                foreach(var path in _installPaths)
                    if(!_isInstalled && PathExpander.Exists(path, _isInstallPathFolder, false))
                    {
                        _isInstalled = true;
                        break;
                    }

                return _isInstalled;
            }
        }

        public Product(string tag, short id, short? licenceDemoDays, string longName, string installPath = null, string installPath2 = null, bool isPathFolder = false)
        {
			Id= id;
            Tag = tag;
            LongName = longName;
            AllLicences = new Licences();
            _isInstallPathFolder = isPathFolder;
            _installPaths = new List<string>();
            if (installPath != null)
                _installPaths.Add(installPath);
            if (installPath2 != null)
                _installPaths.Add(installPath2);

            if (licenceDemoDays != null)
            {
                var licence = new Licence(tag, (short)licenceDemoDays, longName);
                licence.AllProducts.Add(tag, this);
                AllLicences.Add(tag, licence);
            }
        }

		/// <summary>
		/// This constructor leaves Id at 0 and the folder flag false, and stores installPath even
		/// when it is null.
		/// </summary>
		public Product(bool withGrid3, string tag, string licenceTag, string longName, string installPath)
        {
            Tag = tag;
            LongName = longName;
            AllLicences = new Licences();

			WithGrid3 = withGrid3;

            _installPaths = new List<string>();
            _installPaths.Add(installPath);

            var licence = new Licence(licenceTag, 60, longName);
            licence.AllProducts.Add(tag, this);
            AllLicences.Add(licenceTag, licence);
        }

        public void _VtblGap1_1()
        {
            throw new NotImplementedException();
        }
    }
}
