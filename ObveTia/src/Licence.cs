/*
 * Licence wraps an in-process licence behind a COM class and binds to it lazily. On first use it
 * looks up its Tag in the in-process manager's licence dictionary, adds an entry with its demo
 * days and long name if none exists, and caches the result. Each public member forwards its call
 * through InProcessDispatcher.Invoke, passing a lambda that receives the manager, a default value
 * and the member's name. LicenceStatusText turns the numeric state into text.
 */
using System;
using System.Collections.Generic;

using SyreVan.LicenceManagerOOPa.Interop;

namespace ObveTia
{
    using System.Runtime.InteropServices;

    using Scripting;

    [ComVisible(true), Guid("34442922-DF00-47E9-9283-E2620D5A5A72")]
    [ClassInterface(ClassInterfaceType.None)]
	public class Licence : _Licence, Licence___v0
	{
        /// <summary>
        /// State codes: -100 means error, -1 fully licensed and 0 not licensed; LicenceStatusText
        /// reads positive values up to _demoDays as demo days remaining.
        /// </summary>
        internal const short LICENCE_ERROR = -100;
        internal const short LICENCE_LICENCED = -1;
        internal const short LICENCE_NOT_LICENCED = 0;
        readonly short _demoDays;

        InProcessLicence _inner;
        /// <summary>
        /// The first successful call caches _inner, and every later call reuses it without going
        /// back to the manager.
        /// </summary>
        InProcessLicence GetInProcessLicence(_InProcessManager manager)
        {
            if (_inner == null)
            {
                var dictionary = manager.Licences();
                // The licence is added only when its tag is missing, so Licence objects that share
                // a tag bind to the same in-process entry.
                if (!dictionary.Exists(Tag))
                    manager.AddLicence(Tag, _demoDays, LongName);

                _inner = (InProcessLicence)dictionary.item[Tag];
            }

            return _inner;
        }

        public string Tag { get; }
        public string LongName { get; }

        public short LicenceState => InProcessDispatcher.Invoke(m => GetInProcessLicence(m).LicenceState(), LICENCE_ERROR, nameof(LicenceState));

        public short LicenceType => InProcessDispatcher.Invoke(m => GetInProcessLicence(m).LicenceType, LICENCE_NOT_LICENCED, nameof(LicenceType));

        public string UserKey => InProcessDispatcher.Invoke(m => GetInProcessLicence(m).UserKey, null, nameof(UserKey));

        public string LicenceStatusText
        {
            get
            {
                switch (LicenceState)
                {
                    case LICENCE_LICENCED:
						return "Licenced.";

					case LICENCE_NOT_LICENCED:
						// Zero with demo days configured means the demo has run out; with no demo
						// days it means the licence was never granted.
						return _demoDays > 0 ? "Demo expired." : "Not Licenced.";

                    case LICENCE_ERROR:
                        return "Licence Error.";

                    // A state no greater than _demoDays is read as days left, e.g. state 12 with
                    // _demoDays 30 gives "Demo 12 days remaining."; a state of 31 falls to the
                    // default case.
                    case short days when days <= _demoDays:
                        return $"Demo {days} days remaining.";

                    default:
                        return "Licence Error.";
                }
            }
        }

        internal Products AllProducts { get; } = new Products();

        public Licence(string tag, short demoDays, string longName)
        {
            _demoDays = demoDays;
            Tag = tag;
            LongName = longName;
        }

        internal void CheckDemoStarted() => InProcessDispatcher.Invoke(m => GetInProcessLicence(m).CheckDemoStarted(), nameof(CheckDemoStarted), 10000);

		public bool UnlockLicence(ref string ComputerCode, ref string UserKey, ref string UnlockCode)
        {
            // Lambdas cannot capture ref parameters, so the values are copied into locals;
            // anything the in-process call writes back stays in those locals.
            var computerCode = ComputerCode;
            var userKey = UserKey;
            var unlockCode = UnlockCode;
            return InProcessDispatcher.Invoke(m => GetInProcessLicence(m).UnlockLicence(ref computerCode, ref userKey, ref unlockCode), false, nameof(UnlockLicence));
        }

        public short ssCheckLicence_Code() => throw new NotImplementedException();
    }
}
