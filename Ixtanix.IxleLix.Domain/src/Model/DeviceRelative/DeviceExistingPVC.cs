/*
 * Records one PVC found on a device (index, name, active flag) and maps its name onto the
 * ServiceType enum without throwing.
 */
using System;

using Ixtanix.IxleLix.Domain.InfoBase.Providers;

namespace Ixtanix.IxleLix.Domain.Model.DeviceRelative
{
    public class DeviceExistingPVC
    {
        private int deviceIndex;
        private string pvcName;
        private bool isActive;

        public int DeviceIndex
        {
            get
            {
                return this.deviceIndex;
            }
            set
            {
                this.deviceIndex = value;
            }
        }

        public string PVCName
        {
            get
            {
                return this.pvcName;
            }
            set
            {
                this.pvcName = value;
            }
        }

        public bool IsActive
        {
            get
            {
                return this.isActive;
            }
            set
            {
                this.isActive = value;
            }
        }

        /// <summary>
        /// Returns true with the parsed ServiceType, or false with ServiceType.Unknown, so callers
        /// branch on the result instead of catching.
        /// </summary>
        public bool TryGetIxleLixConfiguredPVCName(out ServiceType result)
        {
            try
            {
                // Enum.Parse here is case-sensitive and also accepts numeric strings, so "3"
                // yields (ServiceType)3 even if no member has that value.
                result = (ServiceType)Enum.Parse(typeof(ServiceType), this.PVCName);
                return true;
            }
            catch (ArgumentException)
            {
                // Null, empty or unmatched names all end here, since ArgumentNullException derives
                // from ArgumentException.
                result = ServiceType.Unknown;
                return false;
            }
        }
    }
}
