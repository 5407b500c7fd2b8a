/*
 * Holds one static route, made of an IP address, a byte mask and a byte order index, and supports
 * edit-then-commit through IEditableObject. MakeEditableCopy returns a separate object with the
 * same three values, the caller edits that copy, and ApplyChangesFromCopy writes all three back
 * onto this instance. Instances come from a provider IStaticRoute or start empty, with a null
 * address and a zero mask and index.
 */
using System;
using Ixtanix.IxleLix.Domain.InfoBase.Providers;
using Ixtanix.IxleLix.Domain.Services;

namespace Ixtanix.IxleLix.Domain.WorkflowDataObjects.Wan
{

    public class StaticRouteConfiguration : IEditableObject<StaticRouteConfiguration> 
    {
        private String mIpAddress;
        private Byte mIpAddressMask;
        private Byte mOrderIndex;

        /// <summary>
        /// Needed by MakeEditableCopy, whose object initializer sets the three values after this
        /// empty construction.
        /// </summary>
        public StaticRouteConfiguration() 
        {
        }

        /// <summary>
        /// Mask and order index are bytes, so the values copied here lie between 0 and 255.
        /// </summary>
        public StaticRouteConfiguration(IStaticRoute aStaticRoute)
        {
            if (aStaticRoute == null)
            {
                throw new ArgumentNullException("aStaticRoute");
            }

            this.IpAddress = aStaticRoute.IpAddress;
            this.IpAddressMask = aStaticRoute.IpAddressMask;
            this.OrderIndex = aStaticRoute.OrderIndex;
        }

        public String IpAddress
        {
            get { return mIpAddress; }
            set
            {
                mIpAddress = value;
            }
        }

        public Byte IpAddressMask
        {
            get { return mIpAddressMask; }
            set
            {
                mIpAddressMask = value;
            }
        }

        public Byte OrderIndex
        {
            get { return mOrderIndex; }
            set
            {
                mOrderIndex = value;
            }
        }

        /// <summary>
        /// Sharing the address string is harmless because strings are immutable; assigning a new
        /// address to the copy leaves this instance unchanged until changes are applied.
        /// </summary>
        public StaticRouteConfiguration MakeEditableCopy()
        {
            var lStaticRouteCopy = new StaticRouteConfiguration()
            {
                IpAddress = this.IpAddress,
                IpAddressMask = this.IpAddressMask,
                OrderIndex = this.OrderIndex
            };

            return lStaticRouteCopy;
        }

        /// <summary>
        /// All three values are overwritten as given, without validation, so applying an unchanged
        /// copy leaves the route as it was.
        /// </summary>
        public void ApplyChangesFromCopy(StaticRouteConfiguration aEditableCopy)
        {
            if (aEditableCopy == null)
            {
                throw new ArgumentNullException("aEditableCopy");
            }

            this.IpAddress = aEditableCopy.IpAddress;
            this.IpAddressMask = aEditableCopy.IpAddressMask;
            this.OrderIndex = aEditableCopy.OrderIndex;
        }
    }
}
