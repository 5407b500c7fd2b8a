namespace Ixtanix.IxleLix.Domain.InfoBase.CommandFactories.Database {
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// There are no comments for CommandFactoriesRepository.CommandFactory in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [EdmEntityTypeAttribute(NamespaceName="CommandFactoriesRepository", Name="CommandFactory")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class CommandFactory : EntityObject {
        /// <summary>
        /// Create a new CommandFactory object.
        /// </summary>
        /// <param name="id">Initial value of Id.</param>
        /// <param name="name">Initial value of Name.</param>
        public static CommandFactory CreateCommandFactory(global::System.Guid id, global::System.String name) {
            CommandFactory commandFactory = new CommandFactory();
            commandFactory.Id = id;
            commandFactory.Name = name;
            return commandFactory;
        }
        /// <summary>
        /// There are no comments for Property Id in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid Id {
            get {
                return _Id;
            }
            set {
                this.ReportPropertyChanging("Id");
                this._Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        private global::System.Guid _Id;
        /// <summary>
        /// There are no comments for Property Name in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Name {
            get {
                return _Name;
            }
            set {
                this.ReportPropertyChanging("Name");
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
        /// <summary>
        /// There are no comments for Property Description in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Description {
            get {
                return _Description;
            }
            set {
                this.ReportPropertyChanging("Description");
                this._Description = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;
        /// <summary>
        /// There are no comments for Commands in the schema.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("CommandFactoriesRepository", "FK_Command_CommandFactory", "Command")]
        public EntityCollection<Command> Commands {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Command>("CommandFactoriesRepository.FK_Command_CommandFactory", "Command");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Command>("CommandFactoriesRepository.FK_Command_CommandFactory", "Command", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for Constants in the schema.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("CommandFactoriesRepository", "FK_Constant_CommandFactory", "Constant")]
        public EntityCollection<Constant> Constants {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Constant>("CommandFactoriesRepository.FK_Constant_CommandFactory", "Constant");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Constant>("CommandFactoriesRepository.FK_Constant_CommandFactory", "Constant", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for Converters in the schema.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("CommandFactoriesRepository", "FK_Converter_CommandFactory", "Converter")]
        public EntityCollection<Converter> Converters {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Converter>("CommandFactoriesRepository.FK_Converter_CommandFactory", "Converter");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Converter>("CommandFactoriesRepository.FK_Converter_CommandFactory", "Converter", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for VariableTypes in the schema.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("CommandFactoriesRepository", "FK_VariableType_CommandFactory", "VariableType")]
        public EntityCollection<VariableType> VariableTypes {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<VariableType>("CommandFactoriesRepository.FK_VariableType_CommandFactory", "VariableType");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<VariableType>("CommandFactoriesRepository.FK_VariableType_CommandFactory", "VariableType", value);
                }
            }
        }
    }
    /// <summary>
    /// There are no comments for CommandFactoriesRepository.CommandLine in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [EdmEntityTypeAttribute(NamespaceName="CommandFactoriesRepository", Name="CommandLine")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class CommandLine : EntityObject {
        /// <summary>
        /// Create a new CommandLine object.
        /// </summary>
        /// <param name="id">Initial value of Id.</param>
        /// <param name="line">Initial value of Line.</param>
        /// <param name="orderIndex">Initial value of OrderIndex.</param>
        public static CommandLine CreateCommandLine(global::System.Guid id, global::System.String line, global::System.Int32 orderIndex) {
            CommandLine commandLine = new CommandLine();
            commandLine.Id = id;
            commandLine.Line = line;
            commandLine.OrderIndex = orderIndex;
            return commandLine;
        }
        /// <summary>
        /// There are no comments for Property Id in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid Id {
            get {
                return _Id;
            }
            set {
                this.ReportPropertyChanging("Id");
                this._Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        private global::System.Guid _Id;
        /// <summary>
        /// There are no comments for Property Line in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Line {
            get {
                return _Line;
            }
            set {
                this.ReportPropertyChanging("Line");
                this._Line = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Line");
            }
        }
        private global::System.String _Line;
        /// <summary>
        /// There are no comments for Property Timeout in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> Timeout {
            get {
                return _Timeout;
            }
            set {
                this.ReportPropertyChanging("Timeout");
                this._Timeout = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Timeout");
            }
        }
        private Nullable<global::System.Int32> _Timeout;
        /// <summary>
        /// There are no comments for Property OrderIndex in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 OrderIndex {
            get {
                return _OrderIndex;
            }
            set {
                this.ReportPropertyChanging("OrderIndex");
                this._OrderIndex = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OrderIndex");
            }
        }
        private global::System.Int32 _OrderIndex;
        /// <summary>
        /// There are no comments for Property WaitString in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String WaitString {
            get {
                return _WaitString;
            }
            set {
                this.ReportPropertyChanging("WaitString");
                this._WaitString = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("WaitString");
            }
        }
        private global::System.String _WaitString;
        /// <summary>
        /// There are no comments for Command in the schema.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("CommandFactoriesRepository", "FK_CommandLine_Command", "Command")]
        public Command Command {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Command>("CommandFactoriesRepository.FK_CommandLine_Command", "Command").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Command>("CommandFactoriesRepository.FK_CommandLine_Command", "Command").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for Command in the schema.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<Command> CommandReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Command>("CommandFactoriesRepository.FK_CommandLine_Command", "Command");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Command>("CommandFactoriesRepository.FK_CommandLine_Command", "Command", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for ValueExtractors in the schema.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("CommandFactoriesRepository", "FK_ValueExtractor_CommandLine", "ValueExtractor")]
        public EntityCollection<ValueExtractor> ValueExtractors {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ValueExtractor>("CommandFactoriesRepository.FK_ValueExtractor_CommandLine", "ValueExtractor");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ValueExtractor>("CommandFactoriesRepository.FK_ValueExtractor_CommandLine", "ValueExtractor", value);
                }
            }
        }
    }
    /// <summary>
    /// There are no comments for CommandFactoriesRepository.CommandVariable in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [EdmEntityTypeAttribute(NamespaceName="CommandFactoriesRepository", Name="CommandVariable")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class CommandVariable : EntityObject {
        /// <summary>
        /// Create a new CommandVariable object.
        /// </summary>
        /// <param name="id">Initial value of Id.</param>
        /// <param name="name">Initial value of Name.</param>
        /// <param name="hasSensitiveValue">Initial value of HasSensitiveValue.</param>
        public static CommandVariable CreateCommandVariable(global::System.Guid id, global::System.String name, global::System.Boolean hasSensitiveValue) {
            CommandVariable commandVariable = new CommandVariable();
            commandVariable.Id = id;
            commandVariable.Name = name;
            commandVariable.HasSensitiveValue = hasSensitiveValue;
            return commandVariable;
        }
        /// <summary>
        /// There are no comments for Property Id in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid Id {
            get {
                return _Id;
            }
            set {
                this.ReportPropertyChanging("Id");
                this._Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        private global::System.Guid _Id;
        /// <summary>
        /// There are no comments for Property Name in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Name {
            get {
                return _Name;
            }
            set {
                this.ReportPropertyChanging("Name");
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
        /// <summary>
        /// There are no comments for Property HasSensitiveValue in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean HasSensitiveValue {
            get {
                return _HasSensitiveValue;
            }
            set {
                this.ReportPropertyChanging("HasSensitiveValue");
                this._HasSensitiveValue = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("HasSensitiveValue");
            }
        }
        private global::System.Boolean _HasSensitiveValue;
        /// <summary>
        /// There are no comments for Command in the schema.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("CommandFactoriesRepository", "FK_CommandVariable_Command", "Command")]
        public Command Command {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Command>("CommandFactoriesRepository.FK_CommandVariable_Command", "Command").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Command>("CommandFactoriesRepository.FK_CommandVariable_Command", "Command").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for Command in the schema.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<Command> CommandReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Command>("CommandFactoriesRepository.FK_CommandVariable_Command", "Command");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Command>("CommandFactoriesRepository.FK_CommandVariable_Command", "Command", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for InputConverter in the schema.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("CommandFactoriesRepository", "FK_CommandVariable_InputConverter", "Converter")]
        public Converter InputConverter {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Converter>("CommandFactoriesRepository.FK_CommandVariable_InputConverter", "Converter").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Converter>("CommandFactoriesRepository.FK_CommandVariable_InputConverter", "Converter").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for InputConverter in the schema.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<Converter> InputConverterReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Converter>("CommandFactoriesRepository.FK_CommandVariable_InputConverter", "Converter");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Converter>("CommandFactoriesRepository.FK_CommandVariable_InputConverter", "Converter", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for OutputConverter in the schema.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("CommandFactoriesRepository", "FK_CommandVariable_OutputConverter", "Converter")]
        public Converter OutputConverter {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Converter>("CommandFactoriesRepository.FK_CommandVariable_OutputConverter", "Converter").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Converter>("CommandFactoriesRepository.FK_CommandVariable_OutputConverter", "Converter").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for OutputConverter in the schema.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<Converter> OutputConverterReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Converter>("CommandFactoriesRepository.FK_CommandVariable_OutputConverter", "Converter");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Converter>("CommandFactoriesRepository.FK_CommandVariable_OutputConverter", "Converter", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for VariableType in the schema.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("CommandFactoriesRepository", "FK_CommandVariable_VariableType", "VariableType")]
        public VariableType VariableType {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VariableType>("CommandFactoriesRepository.FK_CommandVariable_VariableType", "VariableType").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VariableType>("CommandFactoriesRepository.FK_CommandVariable_VariableType", "VariableType").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for VariableType in the schema.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<VariableType> VariableTypeReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VariableType>("CommandFactoriesRepository.FK_CommandVariable_VariableType", "VariableType");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<VariableType>("CommandFactoriesRepository.FK_CommandVariable_VariableType", "VariableType", value);
                }
            }
        }
    }
    /// <summary>
    /// There are no comments for CommandFactoriesRepository.Constant in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [EdmEntityTypeAttribute(NamespaceName="CommandFactoriesRepository", Name="Constant")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Constant : EntityObject {
        /// <summary>
        /// Create a new Constant object.
        /// </summary>
        /// <param name="id">Initial value of Id.</param>
        /// <param name="name">Initial value of Name.</param>
        /// <param name="value">Initial value of Value.</param>
        public static Constant CreateConstant(global::System.Guid id, global::System.String name, global::System.String value) {
            Constant constant = new Constant();
            constant.Id = id;
            constant.Name = name;
            constant.Value = value;
            return constant;
        }
        /// <summary>
        /// There are no comments for Property Id in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid Id {
            get {
                return _Id;
            }
            set {
                this.ReportPropertyChanging("Id");
                this._Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        private global::System.Guid _Id;
        /// <summary>
        /// There are no comments for Property Name in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Name {
            get {
                return _Name;
            }
            set {
                this.ReportPropertyChanging("Name");
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
        /// <summary>
        /// There are no comments for Property Value in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Value {
            get {
                return _Value;
            }
            set {
                this.ReportPropertyChanging("Value");
                this._Value = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Value");
            }
        }
        private global::System.String _Value;
        /// <summary>
        /// There are no comments for CommandFactory in the schema.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("CommandFactoriesRepository", "FK_Constant_CommandFactory", "CommandFactory")]
        public CommandFactory CommandFactory {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommandFactory>("CommandFactoriesRepository.FK_Constant_CommandFactory", "CommandFactory").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommandFactory>("CommandFactoriesRepository.FK_Constant_CommandFactory", "CommandFactory").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for CommandFactory in the schema.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<CommandFactory> CommandFactoryReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommandFactory>("CommandFactoriesRepository.FK_Constant_CommandFactory", "CommandFactory");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CommandFactory>("CommandFactoriesRepository.FK_Constant_CommandFactory", "CommandFactory", value);
                }
            }
        }
    }
    /// <summary>
    /// There are no comments for CommandFactoriesRepository.Converter in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [EdmEntityTypeAttribute(NamespaceName="CommandFactoriesRepository", Name="Converter")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [KnownType(typeof(ValueConverter))]
    public partial class Converter : EntityObject {
        /// <summary>
        /// Create a new Converter object.
        /// </summary>
        /// <param name="id">Initial value of Id.</param>
        /// <param name="name">Initial value of Name.</param>
        public static Converter CreateConverter(global::System.Guid id, global::System.String name) {
            Converter converter = new Converter();
            converter.Id = id;
            converter.Name = name;
            return converter;
        }
        /// <summary>
        /// There are no comments for Property Id in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid Id {
            get {
                return _Id;
            }
            set {
                this.ReportPropertyChanging("Id");
                this._Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        private global::System.Guid _Id;
        /// <summary>
        /// There are no comments for Property Name in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Name {
            get {
                return _Name;
            }
            set {
                this.ReportPropertyChanging("Name");
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
        /// <summary>
        /// There are no comments for CommandFactory in the schema.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("CommandFactoriesRepository", "FK_Converter_CommandFactory", "CommandFactory")]
        [DataMember()]
        public CommandFactory CommandFactory {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommandFactory>("CommandFactoriesRepository.FK_Converter_CommandFactory", "CommandFactory").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommandFactory>("CommandFactoriesRepository.FK_Converter_CommandFactory", "CommandFactory").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for CommandFactory in the schema.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<CommandFactory> CommandFactoryReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommandFactory>("CommandFactoriesRepository.FK_Converter_CommandFactory", "CommandFactory");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CommandFactory>("CommandFactoriesRepository.FK_Converter_CommandFactory", "CommandFactory", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for CommandVariable in the schema.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("CommandFactoriesRepository", "FK_CommandVariable_InputConverter", "CommandVariable")]
        public EntityCollection<CommandVariable> CommandVariable {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CommandVariable>("CommandFactoriesRepository.FK_CommandVariable_InputConverter", "CommandVariable");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CommandVariable>("CommandFactoriesRepository.FK_CommandVariable_InputConverter", "CommandVariable", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for CommandVariable1 in the schema.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("CommandFactoriesRepository", "FK_CommandVariable_OutputConverter", "CommandVariable")]
        public EntityCollection<CommandVariable> CommandVariable1 {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CommandVariable>("CommandFactoriesRepository.FK_CommandVariable_OutputConverter", "CommandVariable");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CommandVariable>("CommandFactoriesRepository.FK_CommandVariable_OutputConverter", "CommandVariable", value);
                }
            }
        }
    }
    /// <summary>
    /// There are no comments for CommandFactoriesRepository.EnumerationConstant in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Id
    /// </KeyProperties>
    [EdmEntityTypeAttribute(NamespaceName="CommandFactoriesRepository", Name="EnumerationConstant")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class EnumerationConstant : EntityObject {
        /// <summary>
        /// Create a new EnumerationConstant object.
        /// </summary>
        /// <param name="id">Initial value of Id.</param>
        /// <param name="enumeration">Initial value of Enumeration.</param>
        public static EnumerationConstant CreateEnumerationConstant(global::System.Guid id, global::System.String enumeration) {
            EnumerationConstant enumerationConstant = new EnumerationConstant();
            enumerationConstant.Id = id;
            enumerationConstant.Enumeration = enumeration;
            return enumerationConstant;
        }
        /// <summary>
        /// There are no comments for Property Id in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid Id {
            get {
                return _Id;
            }
            set {
                this.ReportPropertyChanging("Id");
                this._Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        private global::System.Guid _Id;
        /// <summary>
        /// There are no comments for Property Enumeration in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Enumeration {
            get {
                return _Enumeration;
            }
            set {
                this.ReportPropertyChanging("Enumeration");
                this._Enumeration = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Enumeration");
            }
        }
        private global::System.String _Enumeration;
        /// <summary>
        /// There are no comments for EnumerationType in the schema.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("CommandFactoriesRepository", "FK_EnumerationConstant_EnumerationType", "EnumerationType")]
        public EnumerationType EnumerationType {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EnumerationType>("CommandFactoriesRepository.FK_EnumerationConstant_EnumerationType", "EnumerationType").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EnumerationType>("CommandFactoriesRepository.FK_EnumerationConstant_EnumerationType", "EnumerationType").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for EnumerationType in the schema.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<EnumerationType> EnumerationTypeReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EnumerationType>("CommandFactoriesRepository.FK_EnumerationConstant_EnumerationType", "EnumerationType");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<EnumerationType>("CommandFactoriesRepository.FK_EnumerationConstant_EnumerationType", "EnumerationType", value);
                }
            }
        }
    }
}
