using System;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Ixtanix.IxleLix.Domain.InfoBase.DeviceCache.XmlFile
{
    /// <summary>
    /// A code of four parts, each exactly four uppercase letters A to Z, written as
    /// "ABCD-EFGH-IJKL-MNOP". The public constructors and both deserialization paths pass through
    /// SetDakParts, so an instance built that way always holds valid parts.
    /// </summary>
    [Serializable]
    public sealed class DAKCode : ICloneable, ISerializable, IXmlSerializable
    {
        /// <summary>
        /// Empty constructor is only used by .NET XML serialization. 
        /// </summary>
        internal DAKCode()
        {
        }

        public DAKCode(string aPart1, string aPart2, string aPart3, string aPart4) :
            this(new [] {aPart1, aPart2, aPart3, aPart4})
        {}

        public DAKCode(string[] aDakParts)
        {
            SetDakParts(aDakParts);
        }

        /// <summary>
        /// Binary deserialization validates the stored parts again, so malformed stored data throws
        /// ArgumentException instead of producing an invalid code.
        /// </summary>
        private DAKCode(SerializationInfo aSerializationInfo, StreamingContext aContext)
        {
            var dakParts = (string[])aSerializationInfo.GetValue("DAKParts", typeof (string[]));
            SetDakParts(dakParts);
        }

        /// <summary>
        /// Returns a copy, so a caller cannot alter the parts of this instance through the returned
        /// array.
        /// </summary>
        public string[] GetDAKParts()
        {
            return (string[])mDakParts.Clone();
        }

        public override string ToString()
        {
            // Only the internal constructor leaves the parts null; until ReadXml runs, such an
            // instance prints as an empty string.
            string dakString = mDakParts != null ?
                               string.Join(cPartDelimiter, GetDAKParts()) :
                               string.Empty;
            return dakString;
        }


        public DAKCode Clone()
        {
            return new DAKCode(GetDAKParts());
        }

        /// <summary>
        /// Requires exactly four parts that each match the part pattern; a null array or any other
        /// length returns false rather than throwing.
        /// </summary>
        public bool ValidateDAKParts(string[] aDakParts)
        {
            if (aDakParts == null || aDakParts.Length != cPartsCount) {
                return false;
            } else {
                for (int iIndex = 0; iIndex < cPartsCount; iIndex++) {
                    if (!ValidateDAKPart(aDakParts[iIndex])) {
                        return false;
                    }
                }
                return true;
            }
        }

        public bool ValidateDAKPart(string aDakPart)
        {
            if (string.IsNullOrEmpty(aDakPart)) {
                return false;
            } else {
                bool valid = PartValidator.IsMatch(aDakPart);
                return valid;
            }
        }

        #region Overrides of Object
        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// true if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        /// <param name="aAnother">The object to compare with the current object. </param><filterpriority>2</filterpriority>
        public override bool Equals(object aAnother)
        {
            // Validates the parameter.
            if (ReferenceEquals(null, aAnother)) {
                return false;
            }
            if (ReferenceEquals(this, aAnother)) {
                return true;
            }
            // An exact type comparison is enough here because the class is sealed.
            if (aAnother.GetType() != typeof(DAKCode)) {
                return false;
            }
            return Equals((DAKCode)aAnother);
        }

        public bool Equals(DAKCode aAnother)
        {
            if (ReferenceEquals(null, aAnother)) {
                return false;
            }
            if (ReferenceEquals(this, aAnother)) {
                return true;
            }
            // Comparing the joined strings is the same as comparing part by part: parts hold only
            // A to Z, so a dash never occurs inside a part and "ABCD-EFGH-IJKL-MNOP" can come from
            // only one set of parts. The comparison is ordinal and case-sensitive.
            string dakParts = ToString();
            string anotherDakParts = aAnother.ToString();
            bool equality = Equals(anotherDakParts, dakParts);
            return equality;
        }

        /// <summary>
        /// Serves as a hash function for a particular type. <see cref="M:System.Object.GetHashCode"/> is suitable for use in hashing algorithms and data structures like a hash table.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override int GetHashCode()
        {
            return mDakParts != null ? mDakParts.ToString().GetHashCode() : 0;
        }
        #endregion Overrides of Object

        #region Operator overloading
        public static bool operator ==(DAKCode aLeft, DAKCode aRight)
        {
            // object.Equals treats two nulls as equal and a single null as unequal before it calls
            // the instance Equals.
            return Equals(aLeft, aRight);
        }

        public static bool operator !=(DAKCode aLeft, DAKCode aRight)
        {
            return !Equals(aLeft, aRight);
        }
        #endregion

        #region Implement interface ICloneable
        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region Implement ISerializable
        void ISerializable.GetObjectData(SerializationInfo aSerializationInfo, StreamingContext aContext)
        {
            aSerializationInfo.AddValue("DAKParts", mDakParts);
        }
        #endregion

        #region Implement IXmlSerializable
        /// <summary>
        /// See <see cref="M:System.Xml.Serialization.IXmlSerializable.GetSchema"/> for a discussion of the use of this method.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.Xml.Schema.XmlSchema"/> that describes the XML representation of the object that is produced by the <see cref="M:System.Xml.Serialization.IXmlSerializable.WriteXml(System.Xml.XmlWriter)"/> method and consumed by the <see cref="M:System.Xml.Serialization.IXmlSerializable.ReadXml(System.Xml.XmlReader)"/> method.
        /// </returns>
        XmlSchema IXmlSerializable.GetSchema()
        {
            // Null is the value IXmlSerializable expects from this method.
            return null;
        }

        /// <summary>
        /// Generates an object from its XML representation.
        /// </summary>
        /// <param name="aReader">The <see cref="T:System.Xml.XmlReader"/> stream from which the object is deserialized. </param>
        void IXmlSerializable.ReadXml(XmlReader aReader)
        {
            // The serializer hands over the reader on the wrapper element; reading both its start
            // and its end leaves the reader after it, where the next element begins.
            aReader.ReadStartElement();
            string dakParts = aReader.ReadString();
            aReader.ReadEndElement();

            // Text without exactly three dashes, empty text, or parts that are lowercase or not
            // four letters long fail validation in SetDakParts and throw ArgumentException.
            var elements = dakParts.Split(new[] {cPartDelimiter}, StringSplitOptions.None);

            SetDakParts(elements);
        }

        /// <summary>
        /// Converts an object into its XML representation.
        /// </summary>
        /// <param name="aWriter">The <see cref="T:System.Xml.XmlWriter"/> stream to which the object is serialized. </param>
        void IXmlSerializable.WriteXml(XmlWriter aWriter)
        {
            // Writes only the text content; the serializer writes the enclosing element, which
            // ReadXml then consumes.
            aWriter.WriteString(ToString());
        }
        #endregion

        #region Private methods

        /// <summary>
        /// create the validator which can verify the string part of DAKCode.
        /// </summary>
        private Regex PartValidator
        {
            // Built on first use for each instance; RegexOptions.Compiled makes the first match
            // slower in exchange for faster matches afterwards.
            get { return mPartValidator ?? (mPartValidator = new Regex(cPartValidator, RegexOptions.Compiled)); }
        }

        private void SetDakParts(string[] aDakParts)
        {
            if (aDakParts == null) {
                throw new ArgumentNullException("aDakParts");
            }

            if (!ValidateDAKParts(aDakParts)) {
                throw new ArgumentException(cDAKCodeInvalidText);
            }

            mDakParts = aDakParts;
        }
        #endregion

        #region Fields
        // The dash delimiter between the DAK code parts.
        private const string cPartDelimiter = "-";

        private const int cPartsCount = 4;

        /// <summary>
        /// Exactly four uppercase ASCII letters: "ABCD" passes, while "abcd", "ABC" and "AB1D"
        /// fail.
        /// </summary>
        private const string cPartValidator = "^[A-Z]{4}$";

        private const string cDAKCodeInvalidText = "DAKParts is invalid. DAKParts must be a string array containing 4 elements.";

        private string[] mDakParts;

        private Regex mPartValidator;
        #endregion
    }
}
