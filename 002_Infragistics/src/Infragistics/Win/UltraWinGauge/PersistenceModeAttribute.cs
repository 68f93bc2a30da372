using System;
using System.Windows.Forms;
using System.Security.Permissions;

namespace Infragistics.Win.UltraWinGauge
{
    using System;

    /// <summary>
    /// Allowed on any target; it only stores the mode for later reading.
    /// </summary>
    [AttributeUsage( AttributeTargets.All )]
    sealed class PersistenceModeAttribute : Attribute
    {
        private PersistenceMode _Mode;

        /// <summary>
        /// Construct the attribute.  Just sets the passed in
        /// PersistenceMode
        /// </summary>
        /// <param name="mode">Used to set the PersistenceMode.</param>
        public PersistenceModeAttribute( PersistenceMode mode )
        {
            // The mode is fixed at construction and exposed read-only.
            _Mode = mode;
        }

        /// <summary>
        /// Gets the PersistenceMode of this instance of the PersistenceModeAttribute.
        /// </summary>
        public PersistenceMode Mode
        {
            get { return _Mode; }
        }
    }
}
