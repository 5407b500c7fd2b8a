using System;

namespace Ixtanix.IxleLix.Core.ViewModels.WiFiHotSpot
{
    /// <summary>Channel number view model.</summary>
    public class ChannelNumberViewModel : ViewModelBase
    {
        /// <summary>
        /// The format takes one argument, the channel number, so 6 gives "WiFi Channel #6 View
        /// Model".
        /// </summary>
        private const string cToStringFormat = "WiFi Channel #{0} View Model";
        private string mDisplayName;

        ////////////////////////////////////////////////////////////////////////////
        // Constructor                                                            //
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>Initializes new instance of the <see cref="ChannelNumberViewModel"/> class.</summary>
        /// <param name="aChannelNumber">Channel number.</param>
        public ChannelNumberViewModel(int aChannelNumber)
        {
            // Input validation
            if (aChannelNumber < 1)
            {
                // Zero and negative numbers are rejected; no upper bound is checked, so any
                // positive int is accepted.
                throw new ArgumentOutOfRangeException("aChannelNumber");
            }

            // Set member values
            Channel = aChannelNumber;
        }

        ////////////////////////////////////////////////////////////////////////////
        // Display Name                                                           //
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>Gets description of this instance.</summary>
        /// <value>The description of this instance.</value>
        public override string DisplayName
        {
            get
            {
                // The text is built once on first read and cached; Channel has a private setter
                // and is set only in the constructor, so the cache never goes stale.
                if (mDisplayName == null)
                {
                    mDisplayName = Channel.ToString();
                }
                return mDisplayName;
            }
        }

        /// <summary>Gets channel number.</summary>
        /// <value>Channel number.</value>
        public int Channel { get; private set; }

        /// <summary>Returns a string that represents this instance.</summary>
        /// <returns>A string that represents this instance.</returns>
        public override string ToString()
        {
            // Construct result string
            string lToString = string.Format(cToStringFormat, Channel);

            // Return result string
            return lToString;
        }

        /// <summary>Returns a value that indicates whether another object is equal to the current instance.</summary>
        /// <param name="aAnother">The object to compare to the current instance.</param>
        /// <returns>true if the other object is equal to the current instance; otherwise, false.</returns>
        public override bool Equals(object aAnother)
        {
            // Input Validation
            if (aAnother == null)
            {
                return false;
            }
            if (ReferenceEquals(this, aAnother))
            {
                return true;
            }
            // Exact type match rather than "is", so a subclass instance never equals a base
            // instance even with the same channel.
            if (GetType() != aAnother.GetType())
            {
                return false;
            }

            // {aAnother} casted as ChannelNumberViewModel
            ChannelNumberViewModel lAnother = (ChannelNumberViewModel)aAnother;

            // Compare two instances on the level of corresponding properties
            bool lEquals = (Channel == lAnother.Channel);

            // Return result of comparison
            return lEquals;
        }

        /// <summary>Gets hash code.</summary>
        /// <returns>Hash code.</returns>
        public override int GetHashCode()
        {
            // The channel itself is the hash, which stays consistent with Equals because equality
            // compares only Channel.
            return Channel;
        }
    }
}
