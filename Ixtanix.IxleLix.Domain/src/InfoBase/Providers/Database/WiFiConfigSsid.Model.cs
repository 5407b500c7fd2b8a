/*
 * Represents one SSID entry belonging to a WiFi configuration as an Entity Framework entity keyed
 * by a Guid. Its parent link is kept by the relationship manager under the
 * FK_WiFiConfigSsid_WiFiConfig association, exposed as the concrete InternalWiFiConfig and,
 * through IWiFiConfigSsid, as ParentWiFiConfig. Clearing the parent of an entry that has an
 * EntityKey also deletes that entry. Edits use a copy-then-apply cycle: MakeEditableCopy builds a
 * detached twin and ApplyChangesFromCopy writes back only its Ssid.
 */
namespace Ixtanix.IxleLix.Domain.InfoBase.Providers.Database
{
	using System;
	using System.Data;
	using System.Data.Objects;
	using System.Data.Objects.DataClasses;
	using System.Runtime.Serialization;
	using System.ComponentModel;
	using StructureMap;
	using Ixtanix.IxleLix.Domain.InfoBase.Providers;

	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[Serializable()]
	[DataContract(IsReference = true)]
	[EdmEntityTypeAttribute(NamespaceName="ProvidersRepository", Name="WiFiConfigSsid")]
	public class WiFiConfigSsid : EntityObject , IWiFiConfigSsid
	{
        /// <summary>
        /// Id is the entity key, so it identifies the row; changing it on an object the context
        /// tracks is rejected by Entity Framework.
        /// </summary>
        private System.Guid _Id;
        private string _Ssid;
		
		#region Factory Method
	
		/// <summary>
		/// Create a new WiFiConfigSsid object.
		/// </summary>
		public static WiFiConfigSsid CreateWiFiConfigSsid(global::System.Guid id, global::System.String ssid)
		{
			return new WiFiConfigSsid
			{
				Id = id,
				Ssid = ssid
			};
		}
		
		#endregion
        #region Скалярные свойства
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                this.ReportPropertyChanging("Id");
                this._Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
	
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.String Ssid
        {
            get
            {
                return this._Ssid;
            }
            set
            {
                this.ReportPropertyChanging("Ssid");
                // The false argument forbids null: assigning null throws a ConstraintException, so
                // the factory must also receive a non-null ssid.
                this._Ssid = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Ssid");
            }
        }
        #endregion
		#region Навигационные свойства
	
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ProvidersRepository", "FK_WiFiConfigSsid_WiFiConfig", "WiFiConfig")]
        [global::System.Xml.Serialization.SoapIgnore()]
        [DataMember()]
        public WiFiConfig InternalWiFiConfig
        {
            get
            {
                // Reads the parent through the relationship manager; Value is null when no parent
                // is linked or it has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WiFiConfig>("ProvidersRepository.FK_WiFiConfigSsid_WiFiConfig", "WiFiConfig").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WiFiConfig>("ProvidersRepository.FK_WiFiConfigSsid_WiFiConfig", "WiFiConfig").Value = value;
            }
        }
	
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<WiFiConfig> InternalWiFiConfigReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WiFiConfig>("ProvidersRepository.FK_WiFiConfigSsid_WiFiConfig", "WiFiConfig");
            }
            set
            {
                // A null reference is ignored, leaving any existing link in place; otherwise
                // InitializeRelatedReference wires the given reference into this object's
                // relationship manager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WiFiConfig>("ProvidersRepository.FK_WiFiConfigSsid_WiFiConfig", "WiFiConfig", value);
                }
            }
        }

        #endregion

        #region Реализация IWiFiConfigSsid

        public IWiFiConfig ParentWiFiConfig
        {
            get
            {
                return InternalWiFiConfig;
            }
            set
            {
                // Only the concrete WiFiConfig can take part in the mapped relationship, so
                // another IWiFiConfig implementation is rejected with an ArgumentException, while
                // null passes as a request to unlink.
                WiFiConfig aParentWiFiConfig = value as WiFiConfig;
                if (value != null && aParentWiFiConfig == null)
                    throw new ArgumentException("Добавляемый объект должен быть создан методом Create данного класса.", "value");
                InternalWiFiConfig = aParentWiFiConfig;

                // The link is cleared first; if the object then has an EntityKey, it is deleted
                // through the ProvidersEntities instance that StructureMap resolves, so dropping
                // the parent removes the SSID instead of leaving it orphaned. An object without an
                // EntityKey is only unlinked.
                if (aParentWiFiConfig == null && EntityKey != null)
                {
                    ProvidersEntities providersEntities = ObjectFactory.GetInstance<ProvidersEntities>();
                    providersEntities.DeleteObject(this);
                }
            }
        }

        public IWiFiConfigSsid MakeEditableCopy()
        {
            // The copy has the same Id and Ssid but no parent and no context, so edits to it leave
            // tracked state untouched until they are applied.
            WiFiConfigSsid copy = CreateWiFiConfigSsid(Id, Ssid);
            return copy;
        }

        public void ApplyChangesFromCopy(IWiFiConfigSsid aEditableCopy)
        {
            if (aEditableCopy == null)
                throw new ArgumentNullException("aEditableCopy");

            // Only Ssid is written back, while Id and the parent link stay as they are; the write
            // goes through the Ssid setter, so a null Ssid on the copy throws here.
            Ssid = aEditableCopy.Ssid;
        }

        #endregion
    }
}
