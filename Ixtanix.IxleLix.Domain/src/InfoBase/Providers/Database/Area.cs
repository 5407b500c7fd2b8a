/*
 * Represents a region as an Entity Framework entity in a tree. A self-relationship links each
 * region to its parent and its sub-regions. Each region also owns a collection of providers and a
 * ResourceString that holds its name in several cultures. Name picks one of those entries: first
 * the current UI language, then English, then any entry, and finally a placeholder, with the
 * placeholder case logged. The result is cached per instance. SubAreas and Providers return their
 * items sorted by Name, so listing sub-areas resolves each child's localized name and may load it
 * from the store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Globalization;
using Ixtanix.IxleLix.Domain.InfoBase.Common;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers.Database
{
    /// <summary>
    /// Регион
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName = "ProvidersRepository", Name = "Area")]
    public class Area : EntityObject, IArea
    {
        
        /// <summary>
        /// Кэшированное имя региона, локализованное для текущей культуры.
        /// Кэшируется, что бы не приходилось искать имя в локализованных строках каждый раз.
        /// </summary>
        private String mName;

        /// <summary>
        /// Backing field for the entity key.
        /// </summary>
        private Guid _Id;

        /// <summary>
        /// Backing field for the stored area type; AreaType casts it to and from the enum.
        /// </summary>
        private Int32 _AreaTypeId;

        #region Properties

        /// <summary>
        /// A null value is allowed and clears the parent link. A non-null value that is not a
        /// concrete Area is rejected, because the relationship can only hold that entity type.
        /// </summary>
        public IArea ParentArea
        {
            get
            {
                return InternalParentArea;
            }
            set
            {
                Area lArea = value as Area;
                if (value != null && lArea == null)
                {
                    throw new ArgumentException("Добавляемый объект должен быть создан методом Create данного класса.", "value");
                }
                InternalParentArea = (Area)value;
            }
        }

        public IEnumerable<IArea> SubAreas
        {
            get
            {
                // Sorting reads each sub-area's Name, which may load that sub-area's name strings
                // on first use.
                foreach (Area lSubArea in InternalSubAreas.OrderBy(lSubArea => lSubArea.Name))
                {
                    yield return lSubArea;
                }
            }
        }

        public IEnumerable<IProvider> Providers
        {
            get
            {
                // Providers are sorted by their own Name property before being returned.
                foreach (Provider lProvider in InternalProviders.OrderBy(lProvider => lProvider.Name))
                {
                    yield return lProvider;
                }
            }
        }

        /// <summary>
        /// Название региона. Для каждой культуры используется свое название.
        /// </summary>
        public String Name
        {
            get
            {
                // Null and empty both count as not cached. The placeholder that
                // GetNameForCurrentUICulture returns last is non-empty, so once a name is resolved
                // it stays for the life of this instance, even if CurrentUICulture changes later.
                if (String.IsNullOrEmpty(mName))
                {
                    mName = GetNameForCurrentUICulture();
                }
                return mName;
            }
        }

        public IEnumerable<IResourceStringEntry> Names
        {
            get
            {
                // Like the collection load below, this is skipped for areas with no stored key.
                if (EntityKey != null && EntityState != EntityState.Added && EntityState != EntityState.Detached
                    && !InternalNamesReference.IsLoaded)
                {
                    // The ResourceString reference is loaded first because the next check and the
                    // loop both read InternalNames.ResourceStringEntries. An area that reaches
                    // this point needs a related ResourceString.
                    InternalNamesReference.Load();
                }
                if (EntityKey != null && EntityState != EntityState.Added && EntityState != EntityState.Detached
                    && !InternalNames.ResourceStringEntries.IsLoaded)
                {
                    InternalNames.ResourceStringEntries.Load();
                }
                // Each enumeration of Names repeats these checks. Because of the IsLoaded tests,
                // only the first enumeration hits the store, even though
                // GetNameForCurrentUICulture enumerates Names up to three times.
                foreach (ResourceStringEntry lResourceStringEntry in InternalNames.ResourceStringEntries)
                {
                    yield return lResourceStringEntry;
                }
            }
        }

        /// <summary>
        /// Like ModulationType elsewhere, this is an unchecked cast over the private integer
        /// column.
        /// </summary>
        public AreaType AreaType
        {
            get
            {
                return (AreaType)AreaTypeId;
            }
            set
            {
                AreaTypeId = (int)value;
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Возвращает имя региона, локализованное для текущей культуры
        /// </summary>
        /// <returns></returns>
        private String GetNameForCurrentUICulture()
        {
            // Only the two-letter language code is compared, so entries must store codes such as
            // "de" to match. For example, the culture de-DE gives "de".
            String lCurrentUICulture = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            String lResult = Names.Where(lStringEntry => lStringEntry.Culture == lCurrentUICulture).Select(lStringEntry => lStringEntry.String).FirstOrDefault();

            // An entry whose string is empty counts as missing, so the lookup moves on to the next
            // step. Example: with UI culture de-DE and entries en "Germany" and fr "Allemagne",
            // nothing matches "de", so this step falls through and the English step returns
            // "Germany".
            if (!String.IsNullOrEmpty(lResult))
            {
                return lResult;
            }

            lResult = Names.Where(lStringEntry => lStringEntry.Culture == "en").Select(lStringEntry => lStringEntry.String).FirstOrDefault();

            if (!String.IsNullOrEmpty(lResult))
            {
                return lResult;
            }

            // Takes the first entry in collection order, whatever its culture. With only an fr
            // "Allemagne" entry, the result is "Allemagne".
            lResult = Names.Select(lStringEntry => lStringEntry.String).FirstOrDefault();

            if (!String.IsNullOrEmpty(lResult))
            {
                return lResult;
            }
            
            // The non-empty placeholder is cached by Name, so the log entry is written only on the
            // first read of Name for this instance.
            lResult = "<Country>";
            Logger.Write(String.Format("Найден регион, для которого не задана ни одна локализованная строка имени. ID региона: '{0}'.", Id));

            return lResult;
        }

        #endregion

        #region Factory Method

        /// <summary>
        /// Only the key is set. AreaTypeId stays at 0, and there is no parent, no sub-areas, no
        /// providers and no names.
        /// </summary>
        public static Area CreateArea(Guid id)
        {
            Area lArea = new Area();
            lArea.Id = id;
            return lArea;
        }

        #endregion

        #region EDM Properties

        /// <summary>
        /// This is the entity key. The change notifications around the assignment let the change
        /// tracker see the new value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public Guid Id
        {
            get
            {
                return _Id;
            }
            set
            {
                this.ReportPropertyChanging("Id");
                _Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }

        /// <summary>
        /// Private, so it is reached only through AreaType.
        /// </summary>
        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        private Int32 AreaTypeId
        {
            get
            {
                return _AreaTypeId;
            }
            set
            {
                this.ReportPropertyChanging("AreaTypeId");
                _AreaTypeId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AreaTypeId");
            }
        }

        /// <summary>
        /// Children of this area are the "Area1" end of the FK_Area_Area self-relationship. The
        /// setter ignores null.
        /// </summary>
        [DataMember]
        [EdmRelationshipNavigationProperty("ProvidersRepository", "FK_Area_Area", "Area1")]
        [XmlIgnore]
        [SoapIgnore]
        public EntityCollection<Area> InternalSubAreas
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Area>("ProvidersRepository.FK_Area_Area", "Area1");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Area>("ProvidersRepository.FK_Area_Area", "Area1", value);
                }
            }
        }

        /// <summary>
        /// The parent is the "Area" end of the same self-relationship. Assigning null to Value
        /// removes the link.
        /// </summary>
        [DataMember]
        [EdmRelationshipNavigationProperty("ProvidersRepository", "FK_Area_Area", "Area")]
        [XmlIgnore]
        [SoapIgnore]
        public Area InternalParentArea
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Area>("ProvidersRepository.FK_Area_Area", "Area").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Area>("ProvidersRepository.FK_Area_Area", "Area").Value = value;
            }
        }

        /// <summary>
        /// Exposes the reference object itself, with its IsLoaded and Load members.
        /// Browsable(false) hides it from property grids and designers.
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<Area> InternalParentAreaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Area>("ProvidersRepository.FK_Area_Area", "Area");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Area>("ProvidersRepository.FK_Area_Area", "Area", value);
                }
            }
        }

        /// <summary>
        /// The ResourceString whose entries feed Names and, through it, Name.
        /// </summary>
        [DataMember]
        [EdmRelationshipNavigationProperty("ProvidersRepository", "FK_Area_ResourceString", "ResourceString")]
        [XmlIgnore]
        [SoapIgnore]
        public ResourceString InternalNames
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ResourceString>("ProvidersRepository.FK_Area_ResourceString", "ResourceString").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ResourceString>("ProvidersRepository.FK_Area_ResourceString", "ResourceString").Value = value;
            }
        }

        /// <summary>
        /// Names checks IsLoaded and calls Load on this reference before it reads InternalNames.
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<ResourceString> InternalNamesReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ResourceString>("ProvidersRepository.FK_Area_ResourceString", "ResourceString");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ResourceString>("ProvidersRepository.FK_Area_ResourceString", "ResourceString", value);
                }
            }
        }

        /// <summary>
        /// The providers of this area through FK_Provider_Area. The setter ignores null, and the
        /// Providers property sorts these items by Name.
        /// </summary>
        [DataMember]
        [EdmRelationshipNavigationProperty("ProvidersRepository", "FK_Provider_Area", "Provider")]
        [XmlIgnore]
        [SoapIgnore]
        public EntityCollection<Provider> InternalProviders
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Provider>("ProvidersRepository.FK_Provider_Area", "Provider");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Provider>("ProvidersRepository.FK_Provider_Area", "Provider", value);
                }
            }
        }

        #endregion
    }
}
