/*
 * Static validators for network settings. Each Validate method returns null when the value is
 * acceptable and a localized error message otherwise, so a view model can return the result
 * directly as a property error. Format checks go through ValidateRegEx against the anchored
 * patterns declared below.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using Ixtanix.IxleLix.Resources;

namespace Ixtanix.IxleLix.Core.ViewModels.Validation
{
    public class CommonValidation
    {
        private const string cDomainNamePattern = @"^([a-zA-Z0-9]([a-zA-Z0-9\-]{0,61}[a-zA-Z0-9])?\.)+[a-zA-Z]{2,}$";     // адрес домена
        private const string cIpAddressPattern = @"^(25[0-5]|2[0-4][0-9]|[01]?[0-9]{1,2})\.(25[0-5]|2[0-4][0-9]|[01]?[0-9]{1,2})\.(25[0-5]|2[0-4][0-9]|[01]?[0-9]{1,2})\.(25[0-5]|2[0-4][0-9]|[01]?[0-9]{1,2})$";
        /// <summary>
        /// Six pairs of hex digits, each followed by ':' or '-' or by the end of the text.
        /// Separators may be mixed, as in 00-1a:2B:3c:4D:5e, but a trailing separator or no
        /// separators at all fail.
        /// </summary>
        private const string cMacAddressPattern = @"^([0-9a-fA-F]{2}([:-]|$)){6}$";
        private const string cPppCredentialPattern = @"^([\(\)\{\}\[\]0-9a-zA-Z~`!@#$%^&*:\""';,./<>?_\-]*)$";             // символы, типично используемые в паролях
        private const string cServiceNamePattern = @"^[a-zA-Z0-9-\\!@#$%^&*()_+={}|/?<>,.:;'""`~[]{1,32}$";            // 32 символа

        public static string ValidateIPAddress(string aValue)
        {
            string result = null;
            if (String.IsNullOrEmpty(aValue))
            {
                result = Localizable.IpAddressIsNotSpecified;
            }
            else if (!ValidateRegEx(aValue, cIpAddressPattern))
            {
                result = Localizable.UIValidationIPAddressIncorrectFormat;
            }

            return result;
        }

        /// <summary>
        /// A null value goes straight to the format message without calling IPAddress.TryParse.
        /// Otherwise the text must parse and also pass IsSubnetMaskValid.
        /// </summary>
        public static string ValidateSubnetMaskAddress(string aSubnetMaskAddress)
        {
            IPAddress ipAddress;

            return aSubnetMaskAddress != null && IPAddress.TryParse(aSubnetMaskAddress, out ipAddress) && IsSubnetMaskValid(ipAddress) ? null : Localizable.UIValidationIPAddressIncorrectFormat;
        }

        public static string ValidatePPPPassword(string aValue)
        {
            return ValidateCredentialsPart(aValue);
        }

        public static string ValidatePPPUserName(string aValue)
        {
            return ValidateCredentialsPart(aValue);
        }

        /// <summary>
        /// The service name is optional: null or empty returns null. Any other value must be 1 to
        /// 32 characters from the allowed set, which has no space.
        /// </summary>
        public static string ValidatePPPServiceName(string aValue)
        {
            string result = !String.IsNullOrEmpty(aValue) && !Regex.IsMatch(aValue, cServiceNamePattern)
                                ? Localizable.InvalidePppoeServiceNameFormat
                                : null;
            return result;
        }

        /// <summary>
        /// Compiles a new Regex on each call and uses Match, which searches anywhere in the text.
        /// Whole-string checks therefore rely on each pattern's own ^ and $ anchors. A null aValue
        /// throws, and the callers in this class test for null or empty first.
        /// </summary>
        public static bool ValidateRegEx(string aValue, string aPattern)
        {
            Regex expr = new Regex(aPattern);
            return expr.Match(aValue).Success;
        }

        public static string ValidateMacAddress(string aValue)
        {
            string result = null;
            if (String.IsNullOrEmpty(aValue))
            {
                result = Localizable.MacAddressIsNotSpecified;
            }
            else if (!ValidateRegEx(aValue, cMacAddressPattern))
            {
                result = Localizable.InvalideMacAddressFormat;
            }

            return result;
        }

        /// <summary>
        /// The pattern requires at least one dotted label before a final run of two or more
        /// letters. Each label is 1 to 63 letters, digits or inner hyphens. Example: router.local
        /// passes, while localhost fails because it has no dot.
        /// </summary>
        public static string ValidateDomainName(string aValue)
        {
            string result = null;

            if (String.IsNullOrEmpty(aValue))
            {
                result = Localizable.DomainNameIsNotSpecified;
            }
            else if (!ValidateRegEx(aValue, cDomainNamePattern))
            {
                result = Localizable.InvalideDomainNameFormat;
            }

            return result;
        }

        #region Private helpers

        private static bool IsSubnetMaskValid(IPAddress aSubnetMaskAddress)
        {
            aSubnetMaskAddress.GetAddressBytes();
            return true;
        }

        /// <summary>
        /// Shared by user name and password. Empty is rejected first, then anything over 31
        /// characters, then characters outside the credential set, which excludes space, plus,
        /// equals and backslash.
        /// </summary>
        private static string ValidateCredentialsPart(string aValue)
        {
            if (String.IsNullOrEmpty(aValue))
            {
                return Localizable.UIValidationPPPCredentialPartEmpty;
            }

            if (aValue.Length > 31)
            {
                return Localizable.UIValidationPPPCredentialPartMaxLength;
            }

            string result = !ValidateRegEx(aValue, cPppCredentialPattern)
                                ? Localizable.UIValidationPPPCredentialPartContainsIncorrectChars
                                : null;
            return result;
        }

        #endregion
    }
}
