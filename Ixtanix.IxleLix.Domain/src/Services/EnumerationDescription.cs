/*
 * Pairs each value of an enum type with a display name. The name comes from the value's
 * Description attribute and is localized through the Localizable resource manager when a matching
 * resource exists. The constructor resolves the name once via GetName. AllDescriptions builds one
 * instance per public enum member on first use and keeps that list in a static field of each
 * closed generic type. Equality and hashing depend only on Value, and the nested comparer
 * delegates to them, so descriptions can serve as dictionary keys or go through Distinct.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using Ixtanix.IxleLix.Resources;

namespace Ixtanix.IxleLix.Domain.Services{

  public class EnumerationDescription<TEnumeration>
    where TEnumeration : struct {

    /// <summary>
    /// Filled lazily by AllDescriptions; each TEnumeration has its own copy, since statics belong
    /// to each closed generic type.
    /// </summary>
    private static IEnumerable<EnumerationDescription<TEnumeration>> mAllDescriptions;

    public class EqualityComparer : IEqualityComparer<EnumerationDescription<TEnumeration>> {
        #region Implementation of IEqualityComparer<in EnumerationDescription<TEnumeration>>
        /// <summary>
        /// Determines whether the specified objects are equal.
        /// </summary>
        /// <returns>
        /// true if the specified objects are equal; otherwise, false.
        /// </returns>
        public bool Equals(EnumerationDescription<TEnumeration> aFirst, EnumerationDescription<TEnumeration> aSecond) {
            // Two nulls count as equal and a null against an instance does not; otherwise the
            // instance Equals decides, which compares Value only.
            if(aFirst == null && aSecond == null) {
                return true;
            }
            if(aFirst != null && aSecond != null) {
                return aFirst.Equals(aSecond);
            }
            return false;
        }

        /// <summary>
        /// Returns a hash code for the specified object.
        /// </summary>
        /// <returns>
        /// A hash code for the specified object.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">The type of <paramref name="aObject"/> is a reference type and <paramref name="aObject"/> is null.</exception>
        public int GetHashCode(EnumerationDescription<TEnumeration> aObject) {
            if(aObject == null) {
                throw new ArgumentNullException(nameof(aObject));
            }
            return aObject.GetHashCode();
        }
        #endregion
    }

    public EnumerationDescription(TEnumeration aValue) {
      Value = aValue;
      Name = GetName(Value);
    }

    
    public TEnumeration Value { get; private set; }
    public string Name { get; private set; }


    /// <summary>
    /// Gets all descriptions.
    /// </summary>
    /// <value>All descriptions.</value>
    public static IEnumerable<EnumerationDescription<TEnumeration>> AllDescriptions { 
      get { 
         // Built on the first read and reused afterwards; GetAllDescriptions materializes the
         // list, so later enumerations do not create new instances.
         if(mAllDescriptions == null) {
          mAllDescriptions = GetAllDescriptions();
         }
         return mAllDescriptions;
      }
    }

    public static string GetName(TEnumeration aValue) { 
      // For a value with no named member, Enum.GetName returns null and GetField then throws, so
      // only named members get through.
      string lName = Enum.GetName(typeof(TEnumeration), aValue);
      var lFieldInfo = aValue.GetType().GetField(lName);
      var lAttributes = lFieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);

      string lDescription = null;

      if(lAttributes.Length > 0) {
        lDescription = ((DescriptionAttribute)lAttributes[0]).Description;
      } /* if attrs */

      // The description text is used as a resource key, and a missing or empty resource falls back
      // to the description itself. Example: Description "Foo" with no resource "Foo" yields "Foo";
      // a member without the attribute yields null.
      string lLocalName = !string.IsNullOrEmpty(lDescription)
        ? Localizable.ResourceManager.GetString(lDescription)
        : null;
      lLocalName = !string.IsNullOrEmpty(lLocalName) ? lLocalName : lDescription;
      return lLocalName;
    }

    public override bool Equals(Object aAnother) {
      if(aAnother == null) {
        return false;
      }

      var lOwnType = GetType();
      // The exact runtime type must match, so an instance of a derived type never equals this one;
      // after that only Value is compared.
      if(aAnother.GetType() != lOwnType) {
        return false;
      }

      var lOther = (EnumerationDescription<TEnumeration>)aAnother;
       bool lRetValue = lOther.Value.Equals(Value);
      return lRetValue;
    }

    public override int GetHashCode() {
        return Value.GetHashCode();
    }

    private static IEnumerable<EnumerationDescription<TEnumeration>> GetAllDescriptions() { 
      // An enum's public static fields are exactly its members, and GetRawConstantValue gives each
      // field's constant, which is cast back to TEnumeration.
      IEnumerable<EnumerationDescription<TEnumeration>> lResults = typeof(TEnumeration).GetFields(BindingFlags.Static | BindingFlags.Public).Select(lField => new EnumerationDescription<TEnumeration>((TEnumeration)lField.GetRawConstantValue()));
      return lResults.ToList();
    }
  } /* end of EnumerationDescription */
} /* end of domain namespace */
