using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Ixtanix.IxleLix.Core.ViewModels.Wan
{
    public class SubnetMaskDescription
    {
        #region Private constants

        private const string cDescriptionFormat = "{0} = {1} bits";
        private const string cNetMaskFormat = "{0}.{1}.{2}.{3}";

        #endregion

        /// <summary>
        /// The range check applies only here; the static GetNetMask accepts any byte.
        /// </summary>
        public SubnetMaskDescription(byte aBits)
        {
			if (aBits < 8 || aBits > 32)
			{
				throw new ArgumentOutOfRangeException("aBits", "Количество бит маски должно быть между 8 и 32 включительно.");
			}

        	this.Bits = aBits;
        	this.NetMask = GetNetMask(aBits);
        }

        #region Public properties

        public byte Bits { get; private set; }

        public string NetMask { get; private set; }

        public string Description
        {
            get
            {
            	string result = String.Format(cDescriptionFormat, this.NetMask, this.Bits);
            	return result;
            }
        }

        // Кэширует отображение масок
        private static IList<SubnetMaskDescription> mAllDescriptions;

        public static IEnumerable<SubnetMaskDescription> AllDescriptions
        {
        	get { // кэширование
				if (mAllDescriptions == null)
				{
					mAllDescriptions = new Collection<SubnetMaskDescription>();
					for (byte bits = 8; bits <= 32; bits++)
					{
						var maskDescription = new SubnetMaskDescription(bits);
						mAllDescriptions.Add(maskDescription);
					}
				}

        		return mAllDescriptions;
        	}
        }

        #endregion

        #region Public methods overrides

        /// <summary>
        /// Two descriptions are equal when their exact types match and their Bits agree, so a newly
        /// built instance matches the cached one in AllDescriptions. GetHashCode uses Bits to stay
        /// consistent with this.
        /// </summary>
        public override bool Equals(Object aAnother)
        {
			if (aAnother == null)
            {
                return false;
            }

            if (aAnother.GetType() != GetType())
            {
                return false;
            }

            var another = (SubnetMaskDescription) aAnother;
            var result = another.Bits.Equals(Bits);
			return result;
        }

        public override int GetHashCode()
        {
            return Bits.GetHashCode();
        }

        #endregion

        #region Static methods

        public static string GetNetMask(byte aBits)
        {
            // Example: 24 bits gives ~(0xFFFFFFFF >> 24) = 0xFFFFFF00, read out byte by byte as
            // 255.255.255.0. A shift on a uint uses only the low five bits of its count, so
            // shifting by 32 would shift by 0 and give a mask of 0. The case of 32 or more is
            // therefore handled separately.
            var cidrSubnet = aBits >= 32 ? UInt32.MaxValue : ~(UInt32.MaxValue >> aBits); // см. http://www.tcpipguide.com/free/t_IPSubnettingCIDRClasslessSubnetting.htm

            var netMaskByte1 = (byte) ((cidrSubnet & 0xFF000000) >> 24);
            var netMaskByte2 = (byte) ((cidrSubnet & 0x00FF0000) >> 16);
            var netMaskByte3 = (byte) ((cidrSubnet & 0x0000FF00) >> 8);
            var netMaskByte4 = (byte) ((cidrSubnet & 0x000000FF));

            string result = String.Format(cNetMaskFormat, netMaskByte1, netMaskByte2, netMaskByte3, netMaskByte4);
            return result;
        }

        #endregion
    }
}
