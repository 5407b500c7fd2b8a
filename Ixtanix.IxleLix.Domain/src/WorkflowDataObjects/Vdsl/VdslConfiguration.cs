/*
 * Holds a VDSL WAN setup built on WanConfiguration, adding two NTP values, an option 43 value and
 * login credentials as plain settable strings. One constructor takes only the part and passes a
 * null config to the base. The other also copies the NTP and option 43 values from an IVdslConfig.
 */
using System;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Wan;
using Ixtanix.IxleLix.Domain.InfoBase.Providers;
using Ixtanix.IxleLix.Resources;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects;
namespace Ixtanix.IxleLix.Domain.WorkflowDataObjects.Vdsl
{
    public class VdslConfiguration : WanConfiguration
    {
        /// <summary>
        /// Here NTP1, NTP2 and OPTION43 start as null until assigned.
        /// </summary>
        public VdslConfiguration(IVdslPart part)
            : base(part, null)
        {
            // The base constructor has already run with this part before this check throws.
            if (part == null)
            {
                throw new ArgumentNullException("part");
            }
        }

        public VdslConfiguration(IVdslPart part,IVdslConfig config)
            : base(part, config)
        {
            if (part == null)
            {
                throw new ArgumentNullException("part");
            }
            if (config == null)
            {
                throw new ArgumentNullException("config");
            }
            // Only these three values are copied from config, and UserName and Password stay null.
            this.NTP1 = config.NTP1;
            this.NTP2 = config.NTP2;
            this.OPTION43 = config.OPTION43;
        }

        string m_NTP1;
        public string NTP1
        {
            get { return m_NTP1; }
            set { m_NTP1 = value; }
        }
        string m_NTP2;
        public string NTP2
        {
            get { return m_NTP2; }
            set { m_NTP2 = value; }
        }
        string m_OPTION43;
        public string OPTION43
        {
            get { return m_OPTION43; }
            set { m_OPTION43 = value; }
        }

        /// <summary>
        /// Neither constructor sets the credentials, so callers must assign them after
        /// construction.
        /// </summary>
        private string sUserName;
        /// <summary>
        /// vdsl config username
        /// </summary>
        public string UserName
        {
            get { return sUserName; }
            set { sUserName = value; }
        }



        private string sPassword;
        /// <summary>
        /// vdsl config password
        /// </summary>
        public string Password
        {
            get { return sPassword; }
            set { sPassword = value; }
        }

    }
}
