/*
 * Represents one ADSL connection's configuration as an Entity Framework entity derived from
 * WanConfig. The modulation type is stored as an integer column and exposed as an enum. The PVCs
 * live in a relationship collection that Pvcs loads from the store on first enumeration. CreatePvc
 * only builds a Pvc instance, so callers must pass it to AddPvc to attach it to this
 * configuration. Add and remove accept only concrete Pvc objects, because the relationship
 * collection holds that entity type.
 */
using System;
using System.Linq;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Ixtanix.IxleLix.Domain.InfoBase.Common;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers.Database
{
    /// <summary>
    /// Конфигурация одного ADSL соединения
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName = "ProvidersRepository", Name = "AdslConfig")]
    public class AdslConfig : WanConfig, IAdslConfig
    {

        /// <summary>
        /// Backing field for the mapped column; the enum view in ModulationType is derived from it
        /// on every read.
        /// </summary>
        private Int32 _ModulationTypeId;

        #region Properties

        public ModulationType ModulationType
        {
            get
            {
                // The cast does no range check, so any stored integer comes back as a
                // ModulationType value, even one the enum does not define.
                return (ModulationType)ModulationTypeId;
            }
            set
            {
                ModulationTypeId = (Int32)value;
            }
        }

        public IEnumerable<IPvc> Pvcs
        {
            get
            {
                // Because of yield, this check runs when enumeration starts, not when the property
                // is read. An object without an EntityKey has never been attached or saved, so no
                // Load is attempted and only the in-memory items are returned.
                if (EntityKey != null && !InternalPvcs.IsLoaded)
                {
                    InternalPvcs.Load();
                }
                foreach (Pvc lPvc in InternalPvcs)
                {
                    yield return lPvc;
                }
            }
        }

        #endregion

        #region IAdslConfig Members

        public IPvc GetPvcByServiceType(ServiceType aServiceType)
        {
            // Returns the first PVC in collection order whose ServiceType matches, or null if none
            // does. Enumerating Pvcs may load the collection first.
            IPvc lResult = Pvcs.Where(lPvc => lPvc.ServiceType == aServiceType).FirstOrDefault();
            return lResult;
        }

        public IPvc CreatePvc()
        {
            // Each call makes a new Pvc with a fresh Guid. It is not added to InternalPvcs here;
            // AddPvc must be called for that.
            IPvc lPvc = Pvc.CreatePvc(Guid.NewGuid(), String.Empty, 0, 0, true, true, "<PVC>");
            return lPvc;
        }

        public void AddPvc(IPvc aPvc)
        {
            if (aPvc == null)
            {
                throw new ArgumentNullException("aPvc");
            }
            // The entity collection can only hold the concrete Pvc type, so other IPvc
            // implementations are rejected instead of failing inside Entity Framework.
            Pvc lPvc = aPvc as Pvc;
            if (lPvc == null)
            {
                throw new ArgumentException("Добавляемый объект должен быть создан методом Create данного класса.", "aPvc");
            }
            InternalPvcs.Add(lPvc);
        }

        public void RemovePvc(IPvc aPvc)
        {
            if (aPvc == null)
            {
                throw new ArgumentNullException("aPvc");
            }
            Pvc lPvc = aPvc as Pvc;
            if (lPvc == null)
            {
                throw new ArgumentException("Добавляемый объект должен быть создан методом Create данного класса.", "aPvc");
            }
            // The result of Remove is discarded, so removing a PVC that is not in the collection
            // does nothing and raises no error.
            InternalPvcs.Remove(lPvc);
        }

        #endregion

        #region IConfig Members

        /// <summary>
        /// Always Adsl, which lets code holding a WanConfig tell this subclass apart without a type
        /// test.
        /// </summary>
        public override Ixtanix.IxleLix.Domain.InfoBase.Providers.ConfigType ConfigType
        {
            get 
            {
                return Ixtanix.IxleLix.Domain.InfoBase.Providers.ConfigType.Adsl;
            }
        }

        #endregion

        #region Factory Method

        /// <summary>
        /// Only Id and IsWanIpStatic are set. ModulationTypeId stays at 0 and the PVC collection
        /// starts empty.
        /// </summary>
        public static AdslConfig CreateAdslConfig(Guid id, Boolean isWanIpStatic)
        {
            AdslConfig lAdslConfig = new AdslConfig();
            lAdslConfig.Id = id;
            lAdslConfig.IsWanIpStatic = isWanIpStatic;
            return lAdslConfig;
        }

        #endregion

        #region EDM Properties

        /// <summary>
        /// Private, so it is reached only through ModulationType. The ReportPropertyChanging and
        /// ReportPropertyChanged calls around the assignment let the change tracker record the new
        /// value for saving.
        /// </summary>
        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        private Int32 ModulationTypeId
        {
            get
            {
                return _ModulationTypeId;
            }
            set
            {
                this.ReportPropertyChanging("ModulationTypeId");
                _ModulationTypeId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ModulationTypeId");
            }
        }


        /// <summary>
        /// Both ends of FK_Pvc_AdslConfig are reached through the RelationshipManager. The setter
        /// ignores null, so the existing collection is never replaced by nothing.
        /// </summary>
        [DataMember]
        [EdmRelationshipNavigationProperty("ProvidersRepository", "FK_Pvc_AdslConfig", "Pvc")]
        [XmlIgnore]
        [SoapIgnore]
        public EntityCollection<Pvc> InternalPvcs
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Pvc>("ProvidersRepository.FK_Pvc_AdslConfig", "Pvc");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Pvc>("ProvidersRepository.FK_Pvc_AdslConfig", "Pvc", value);
                }
            }
        }

        #endregion

    }
}
