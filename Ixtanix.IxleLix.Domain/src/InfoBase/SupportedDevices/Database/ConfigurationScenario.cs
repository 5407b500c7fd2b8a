/*
 * Entity Framework entity for a configuration scenario: a workflow key tied to one firmware, plus
 * a scenario type stored as an integer. Scalar setters report the change to the entity's change
 * tracking before and after writing the backing field. The firmware navigation properties go
 * through the relationship manager. The type id is private and surfaces only as a read-only enum,
 * while ConfigurationProblems is a plain in-memory property outside the entity model.
 */
using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database
{
  [EdmEntityTypeAttribute(NamespaceName="SupportedDevicesModel", Name="ConfigurationScenario")]
  [Serializable()]
  [DataContractAttribute(IsReference=true)]
  public class ConfigurationScenario : global::System.Data.Objects.DataClasses.EntityObject, IConfigurationScenario
  {
    #region Factory Method
    
    /// <summary>
    /// Create a new ConfigurationScenario object.
    /// </summary>
    /// <param name="id">Initial value of the Id property.</param>
    /// <param name="workflowKey">Initial value of the WorkflowKey property.</param>
    public static ConfigurationScenario CreateConfigurationScenario(global::System.Guid id, global::System.String workflowKey)
    {
        // Only the two required values are set here; ConfigurationScenarioTypeId stays 0 and
        // Firmware stays null until set.
        ConfigurationScenario configurationScenario = new ConfigurationScenario();
        configurationScenario.Id = id;
        configurationScenario.WorkflowKey = workflowKey;
        return configurationScenario;
    }
    #endregion
    #region Primitive Properties
    
    /// <summary>
    /// Marked as the entity key, which EF uses to identify the object in its context.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
    [DataMemberAttribute()]
    public global::System.Guid Id
    {
      get
      {
          return _Id;
      }
      set
      {
          // Changing is reported before the field is written and Changed after, so the tracker can
          // capture the old value before the new one replaces it.
          this.ReportPropertyChanging("Id");
          _Id = StructuralObject.SetValidValue(value);
          this.ReportPropertyChanged("Id");
      }
    }
    private global::System.Guid _Id;
    
    [EdmScalarPropertyAttribute(IsNullable=false)]
    [DataMemberAttribute()]
    public global::System.String WorkflowKey
    {
      get
      {
          return _WorkflowKey;
      }
      set
      {
          this.ReportPropertyChanging("WorkflowKey");
          // Passing false marks the string as non-nullable, so assigning null throws instead of
          // storing it.
          _WorkflowKey = StructuralObject.SetValidValue(value, false);
          this.ReportPropertyChanged("WorkflowKey");
      }
    }
    private global::System.String _WorkflowKey;
    
    /// <summary>
    /// Private, so readers go through ConfigurationScenarioType. The model still reads and writes
    /// the column through this property.
    /// </summary>
    [EdmScalarPropertyAttribute(IsNullable=false)]
    [DataMemberAttribute()]
    private Int32 ConfigurationScenarioTypeId
    {
      get
      {
          return _ConfigurationScenarioTypeId;
      }
      set
      {
          this.ReportPropertyChanging("ConfigurationScenarioTypeId");
          _ConfigurationScenarioTypeId = StructuralObject.SetValidValue(value);
          this.ReportPropertyChanged("ConfigurationScenarioTypeId");
      }
    }
    private Int32 _ConfigurationScenarioTypeId;

    #endregion
    #region Navigation Properties
    
    [XmlIgnore]
    [SoapIgnore]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("SupportedDevicesModel", "FK_ConfigurationScenario_Firmware", "Firmware")]
    public Firmware Firmware
    {
      get
      {
          // Returns only what the reference currently holds. Unlike the part collections there is
          // no automatic load, so a firmware that has not been loaded reads as null; call
          // FirmwareReference.Load() first when it is needed.
          return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Firmware>("SupportedDevicesModel.FK_ConfigurationScenario_Firmware", "Firmware").Value;
      }
      set
      {
        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Firmware>("SupportedDevicesModel.FK_ConfigurationScenario_Firmware", "Firmware").Value = value;
      }
    }
    
    [BrowsableAttribute(false)]
    [DataMemberAttribute()]
    public EntityReference<Firmware> FirmwareReference
    {
      get
      {
          return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Firmware>("SupportedDevicesModel.FK_ConfigurationScenario_Firmware", "Firmware");
      }
      // A null value is ignored; a non-null reference is used to initialize the association.
      set
      {
        if ((value != null))
        {
          ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Firmware>("SupportedDevicesModel.FK_ConfigurationScenario_Firmware", "Firmware", value);
        }
      }
    }

    #endregion

    #region IConfigurationScenario Members

    public ConfigurationScenarioType ConfigurationScenarioType
    {
      // Cast without lookup, so ConfigurationScenarioType numbers must equal the stored ids. A
      // scenario built by the factory reads as the enum value 0.
      get { return (ConfigurationScenarioType)ConfigurationScenarioTypeId; }
    }
    #endregion

    #region IConfigurationScenario Members

    /// <summary>
    /// Has no EdmScalarProperty or DataMember attribute, so it is not stored with the entity and is
    /// not written by data contract serialization.
    /// </summary>
    public string ConfigurationProblems
    {
      get;
      set;
    }

    #endregion

  }
}
