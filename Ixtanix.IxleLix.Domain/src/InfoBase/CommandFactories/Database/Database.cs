/*
 * Defines Entity Framework entity classes for a command-factory schema and a repository that reads
 * one stored command factory and copies it into domain objects. The entity classes are
 * VariableType with its EnumerationType subtype, ValueConverter derived from Converter,
 * ValueConverterItem and ValueExtractor. Their navigation properties go through the
 * RelationshipManager, named by relationship and role. GetCommandFactory finds the factory row by
 * Guid under a lock, then LoadCommandFactory fills constants, variable types, converters and
 * finally commands. Commands come last because each command variable looks up its type and
 * converters by name among the domain objects that the earlier steps added. Every relation is
 * loaded explicitly when not yet loaded. Load and IsLoaded only keep a flag and raise an event.
 */
namespace Ixtanix.IxleLix.Domain.InfoBase.CommandFactories.Database
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Represents the CommandFactoriesRepository.VariableType entity type
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CommandFactoriesRepository", Name="VariableType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [KnownType(typeof(EnumerationType))]
    public class VariableType : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new VariableType object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static VariableType CreateVariableType(global::System.Guid id, global::System.String name)
        {
            // Id and Name are set through their property setters, so change reporting and the
            // non-null check on Name both run; a null name throws here.
            VariableType variableType = new VariableType();
            variableType.Id = id;
            variableType.Name = name;
            return variableType;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// Marked as the entity key and non-nullable, so every VariableType row is identified by
        /// this Guid.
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
                // The Changing/Changed pair around the write lets the ObjectContext's change
                // tracking record the old and new value; writing the field without them would
                // leave the change unnoticed at save time.
                this.ReportPropertyChanging("Id");
                this._Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        /// <summary>
        /// Backing field for Id.
        /// </summary>
        private global::System.Guid _Id;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // Passing false for isNullable makes SetValidValue reject null, so assigning null
                // throws after ReportPropertyChanging but before the field changes.
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        /// <summary>
        /// Backing field for Name.
        /// </summary>
        private global::System.String _Name;

        #endregion

        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CommandFactoriesRepository", "FK_VariableType_CommandFactory", "CommandFactory")]
        public CommandFactory CommandFactory
        {
            get
            {
                // Returns the Value of the related reference for role CommandFactory of
                // FK_VariableType_CommandFactory; it is null when the reference has not been
                // loaded or no factory is related.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommandFactory>("CommandFactoriesRepository.FK_VariableType_CommandFactory", "CommandFactory").Value;
            }
            // Assigning Value through the same reference sets the association, and Entity
            // Framework adds this type to the other end's collection.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommandFactory>("CommandFactoriesRepository.FK_VariableType_CommandFactory", "CommandFactory").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CommandFactory> CommandFactoryReference
        {
            get
            {
                // Exposes the EntityReference itself so callers can check IsLoaded and call Load,
                // the pattern the repository below uses for other references.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommandFactory>("CommandFactoriesRepository.FK_VariableType_CommandFactory", "CommandFactory");
            }
            set
            {
                // A null value is ignored, so assigning null leaves the existing reference in
                // place instead of clearing it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CommandFactory>("CommandFactoriesRepository.FK_VariableType_CommandFactory", "CommandFactory", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CommandFactoriesRepository", "FK_CommandVariable_VariableType", "CommandVariable")]
        public EntityCollection<CommandVariable> CommandVariables
        {
            get
            {
                // All CommandVariable entities that point to this type through
                // FK_CommandVariable_VariableType.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CommandVariable>("CommandFactoriesRepository.FK_CommandVariable_VariableType", "CommandVariable");
            }
            set
            {
                // Same null guard as the reference setter: null never replaces the collection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CommandVariable>("CommandFactoriesRepository.FK_CommandVariable_VariableType", "CommandVariable", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CommandFactoriesRepository", Name="EnumerationType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class EnumerationType : VariableType
    {
        #region Factory Method
        /// <summary>
        /// Create a new EnumerationType object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static EnumerationType CreateEnumerationType(global::System.Guid id, global::System.String name)
        {
            // Id and Name are inherited from VariableType, so this factory sets the same two
            // values with the same checks.
            EnumerationType enumerationType = new EnumerationType();
            enumerationType.Id = id;
            enumerationType.Name = name;
            return enumerationType;
        }

        #endregion

        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CommandFactoriesRepository", "FK_EnumerationConstant_EnumerationType", "EnumerationConstant")]
        public EntityCollection<EnumerationConstant> EnumerationConstants
        {
            get
            {
                // The constants read by LoadVariableTypes when it builds the domain enumeration
                // type.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EnumerationConstant>("CommandFactoriesRepository.FK_EnumerationConstant_EnumerationType", "EnumerationConstant");
            }
            set
            {
                // Null is ignored, so the collection is only initialized from a non-null value.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EnumerationConstant>("CommandFactoriesRepository.FK_EnumerationConstant_EnumerationType", "EnumerationConstant", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CommandFactoriesRepository", Name="ValueConverter")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ValueConverter : Converter
    {
        #region Factory Method
        /// <summary>
        /// Create a new ValueConverter object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="isPartial">Initial value of the IsPartial property.</param>
        public static ValueConverter CreateValueConverter(global::System.Guid id, global::System.String name, global::System.Boolean isPartial)
        {
            // Id and Name are inherited from Converter; IsPartial is the only value declared on
            // this class.
            ValueConverter valueConverter = new ValueConverter();
            valueConverter.Id = id;
            valueConverter.Name = name;
            valueConverter.IsPartial = isPartial;
            return valueConverter;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// Non-nullable boolean, copied unchanged into the domain ValueConverter by LoadConverters.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsPartial
        {
            get
            {
                return _IsPartial;
            }
            set
            {
                // Same change-reporting pair as the other scalar setters.
                this.ReportPropertyChanging("IsPartial");
                this._IsPartial = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsPartial");
            }
        }
        /// <summary>
        /// Backing field for IsPartial.
        /// </summary>
        private global::System.Boolean _IsPartial;

        #endregion

        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CommandFactoriesRepository", "FK_ValueConverterItem_ValueConverter", "ValueConverterItem")]
        public EntityCollection<ValueConverterItem> ValueConverterItems
        {
            get
            {
                // The FromValue/ToValue pairs of this converter; LoadConverters loads them on
                // demand and copies each pair.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ValueConverterItem>("CommandFactoriesRepository.FK_ValueConverterItem_ValueConverter", "ValueConverterItem");
            }
            set
            {
                // Null is ignored, so the collection is only initialized from a non-null value.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ValueConverterItem>("CommandFactoriesRepository.FK_ValueConverterItem_ValueConverter", "ValueConverterItem", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CommandFactoriesRepository", Name="ValueConverterItem")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ValueConverterItem : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new ValueConverterItem object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="fromValue">Initial value of the FromValue property.</param>
        /// <param name="toValue">Initial value of the ToValue property.</param>
        public static ValueConverterItem CreateValueConverterItem(global::System.Guid id, global::System.String fromValue, global::System.String toValue)
        {
            // Both strings are non-nullable, so a null fromValue or toValue throws while the item
            // is being built.
            ValueConverterItem valueConverterItem = new ValueConverterItem();
            valueConverterItem.Id = id;
            valueConverterItem.FromValue = fromValue;
            valueConverterItem.ToValue = toValue;
            return valueConverterItem;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// Entity key of the item.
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
                // Same change-reporting pair as the other scalar setters.
                this.ReportPropertyChanging("Id");
                this._Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        /// <summary>
        /// Backing field for Id.
        /// </summary>
        private global::System.Guid _Id;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String FromValue
        {
            get
            {
                return _FromValue;
            }
            set
            {
                this.ReportPropertyChanging("FromValue");
                // Null is rejected because FromValue is non-nullable.
                this._FromValue = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("FromValue");
            }
        }
        /// <summary>
        /// Backing field for FromValue.
        /// </summary>
        private global::System.String _FromValue;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ToValue
        {
            get
            {
                return _ToValue;
            }
            set
            {
                this.ReportPropertyChanging("ToValue");
                // Null is rejected because ToValue is non-nullable.
                this._ToValue = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ToValue");
            }
        }
        /// <summary>
        /// Backing field for ToValue.
        /// </summary>
        private global::System.String _ToValue;

        #endregion

        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CommandFactoriesRepository", "FK_ValueConverterItem_ValueConverter", "ValueConverter")]
        public ValueConverter ValueConverter
        {
            get
            {
                // The owning converter, the single end of FK_ValueConverterItem_ValueConverter;
                // null until the reference is loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ValueConverter>("CommandFactoriesRepository.FK_ValueConverterItem_ValueConverter", "ValueConverter").Value;
            }
            // Setting the owner through this reference also places the item in that converter's
            // ValueConverterItems collection.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ValueConverter>("CommandFactoriesRepository.FK_ValueConverterItem_ValueConverter", "ValueConverter").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ValueConverter> ValueConverterReference
        {
            get
            {
                // Gives access to IsLoaded and Load for the owner reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ValueConverter>("CommandFactoriesRepository.FK_ValueConverterItem_ValueConverter", "ValueConverter");
            }
            set
            {
                // Null is ignored, so the owner reference is only initialized from a non-null
                // value.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ValueConverter>("CommandFactoriesRepository.FK_ValueConverterItem_ValueConverter", "ValueConverter", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CommandFactoriesRepository", Name="ValueExtractor")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ValueExtractor : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new ValueExtractor object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="regex">Initial value of the Regex property.</param>
        public static ValueExtractor CreateValueExtractor(global::System.Guid id, global::System.String regex)
        {
            // Regex is non-nullable, so a null pattern throws here; the pattern text itself is not
            // checked until LoadCommands compiles it.
            ValueExtractor valueExtractor = new ValueExtractor();
            valueExtractor.Id = id;
            valueExtractor.Regex = regex;
            return valueExtractor;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// Entity key of the extractor.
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
                // Same change-reporting pair as the other scalar setters.
                this.ReportPropertyChanging("Id");
                this._Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        /// <summary>
        /// Backing field for Id.
        /// </summary>
        private global::System.Guid _Id;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Regex
        {
            get
            {
                return _Regex;
            }
            set
            {
                this.ReportPropertyChanging("Regex");
                // Stored as plain text; an invalid pattern is accepted here and only fails when
                // LoadCommands builds a Regex from it.
                this._Regex = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Regex");
            }
        }
        /// <summary>
        /// Backing field for Regex.
        /// </summary>
        private global::System.String _Regex;

        #endregion

        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CommandFactoriesRepository", "FK_ValueExtractor_CommandLine", "CommandLine")]
        public CommandLine CommandLine
        {
            get
            {
                // The command line that owns this extractor through FK_ValueExtractor_CommandLine.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommandLine>("CommandFactoriesRepository.FK_ValueExtractor_CommandLine", "CommandLine").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommandLine>("CommandFactoriesRepository.FK_ValueExtractor_CommandLine", "CommandLine").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CommandLine> CommandLineReference
        {
            get
            {
                // Gives access to IsLoaded and Load for the owning command line.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommandLine>("CommandFactoriesRepository.FK_ValueExtractor_CommandLine", "CommandLine");
            }
            set
            {
                // Null is ignored, so the reference is only initialized from a non-null value.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CommandLine>("CommandFactoriesRepository.FK_ValueExtractor_CommandLine", "CommandLine", value);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Database implementation for the ICommandFactoriesRepository
    /// </summary>
    public sealed class DatabaseCommandFactoriesRepository : ICommandFactoriesRepository, IRepository
    {
        #region constructor

        /// <summary>
        /// Creates a new instance of type <see cref="DatabaseCommandFactoriesRepository"/>
        /// </summary>
        /// <param name="aCommandFactoriesEntities"> A Database repository instance </param>
        public DatabaseCommandFactoriesRepository(CommandFactoriesEntities aCommandFactoriesEntities)
        {
            // The repository cannot work without a context, so construction fails at once rather
            // than at the first query.
            if (aCommandFactoriesEntities == null)
            {
                throw new ArgumentNullException("aCommandFactoriesEntities");
            }

            // Held for the repository's lifetime and used by every GetCommandFactory call.
            CommandFactoriesEntities = aCommandFactoriesEntities;
        }

        #endregion

        #region interface ICommandFactoriesRepository

        /// <summary>
        /// See <see cref="ICommandFactoriesRepository.GetCommandFactory"/> for documentation
        /// </summary>
        public ICommandFactory GetCommandFactory(Guid aCommandsId)
        {
            // Receives the row found inside the lock; it stays null when no factory has the given
            // Id.
            CommandFactory lDatabaseCommandFactory;

            // Both the query and every on-demand Load inside LoadCommandFactory use the shared
            // ObjectContext, which is not thread-safe, so concurrent calls on one repository are
            // serialized for the whole load.
            lock (this._syncRoot)
            {
                // The Load* helpers load each relation lazily (several collection includes make
                // SQL that SQLite refuses).
                lDatabaseCommandFactory = CommandFactoriesEntities.CommandFactories
                    .Where(lFactory => lFactory.Id == aCommandsId)
                    .FirstOrDefault();
                // A missing row gives null here, and LoadCommandFactory passes that null straight
                // back to the caller.
                ICommandFactory lCommandFactory = LoadCommandFactory(lDatabaseCommandFactory);

                return lCommandFactory;
            }
        }

        #endregion

        #region private function

        /// <summary>
        /// Loads a <see cref="CommandFactory"/>
        /// </summary>
        /// <returns>
        /// a loaded <see cref="ICommandFactory"/>
        /// </returns>
        private ICommandFactory LoadCommandFactory(CommandFactory aDatabaseCommandFactory)
        {
            // Not finding the factory is not an error: the caller simply gets null.
            if (aDatabaseCommandFactory == null)
            {
                return null;
            }

            // Fully qualified because the entity class in this namespace is also named
            // CommandFactory.
            ICommandFactory lCommandFactory = new Ixtanix.IxleLix.Domain.InfoBase.CommandFactories.CommandFactory();
            // Constants and variable types are filled before commands, since LoadCommands resolves
            // each variable's type against the domain factory's VariableTypes.
            LoadConstants(aDatabaseCommandFactory, lCommandFactory);
            LoadVariableTypes(aDatabaseCommandFactory, lCommandFactory);
            // Converters must also exist before LoadCommands, which resolves input and output
            // converters by name.
            LoadConverters(aDatabaseCommandFactory, lCommandFactory);
            // Runs last so all name lookups it performs find the already-built types and
            // converters.
            LoadCommands(aDatabaseCommandFactory, lCommandFactory);

            return lCommandFactory;
        }

        /// <summary>
        /// Loads Commands
        /// </summary>
        private void LoadCommands(CommandFactory aDatabaseCommandFactory, ICommandFactory aCommandFactory)
        {
            // Every relation in these loaders is loaded with its own query only when IsLoaded is
            // false; a factory with 2 commands of 3 lines each costs 1 query for commands, 2 for
            // lines and 6 for extractors, plus the variable queries.
            if (!aDatabaseCommandFactory.Commands.IsLoaded)
            {
                aDatabaseCommandFactory.Commands.Load();
            }

            foreach (Command lDatabaseCommand in aDatabaseCommandFactory.Commands)
            {
                // Each stored Command becomes a TelnetCommand that keeps the stored name; lines
                // and variables are added below.
                TelnetCommand lTelnetCommand = new TelnetCommand()
                {
                    Name = lDatabaseCommand.Name
                };

                if (!lDatabaseCommand.CommandLines.IsLoaded)
                {
                    lDatabaseCommand.CommandLines.Load();
                }

                // Entity collection order is not guaranteed, so lines are sorted by OrderIndex;
                // stored indexes 2, 0, 1 yield lines in the order 0, 1, 2, and equal indexes keep
                // their load order because OrderBy is stable.
                IEnumerable<CommandLine> lOrderedCommandLines = lDatabaseCommand.CommandLines.OrderBy(lLine => lLine.OrderIndex);
                foreach (CommandLine lDatabaseCommandLine in lOrderedCommandLines)
                {
                    // The line is created with its owning command, the command text and the stored
                    // Timeout.
                    var lLine = new TelnetCommandLine(lTelnetCommand, lDatabaseCommandLine.Line, lDatabaseCommandLine.Timeout);
                    // WaitString is copied only when it is neither null nor empty; otherwise the
                    // TelnetCommandLine keeps whatever value its constructor gave it.
                    if (!string.IsNullOrEmpty(lDatabaseCommandLine.WaitString))
                    {
                        lLine.WaitString = lDatabaseCommandLine.WaitString;
                    }

                    // Extractors are loaded per command line, one query per line that has not been
                    // loaded yet.
                    if (!lDatabaseCommandLine.ValueExtractors.IsLoaded)
                    {
                        lDatabaseCommandLine.ValueExtractors.Load();
                    }

                    foreach (ValueExtractor lDatabaseExtractor in lDatabaseCommandLine.ValueExtractors)
                    {
                        // Each stored pattern is compiled with default options; an invalid pattern
                        // throws ArgumentException here and ends the whole load, and the lock is
                        // released as the exception leaves it.
                        var lRegex = new System.Text.RegularExpressions.Regex(lDatabaseExtractor.Regex);
                        lLine.ValueExtractors.Add(lRegex);
                    }

                    // The line is added only after its extractors are attached, in the sorted
                    // order.
                    lTelnetCommand.CommandLines.Add(lLine);
                }

                // Variables are loaded per command, one query each when not yet loaded.
                if (!lDatabaseCommand.CommandVariables.IsLoaded)
                {
                    lDatabaseCommand.CommandVariables.Load();
                }

                foreach (CommandVariable lDatabaseCommandVariable in lDatabaseCommand.CommandVariables)
                {
                    // Each stored CommandVariable becomes a fresh Variable that gets its name,
                    // type, converters and sensitivity flag from the stored row.
                    IVariable lVariable = new Variable();
                    lVariable.Name = lDatabaseCommandVariable.Name;

                    if (!lDatabaseCommandVariable.VariableTypeReference.IsLoaded)
                    {
                        // The type reference must be loaded before VariableType is read, or it
                        // would be null even when a type is set.
                        lDatabaseCommandVariable.VariableTypeReference.Load();
                    }

                    if (lDatabaseCommandVariable.VariableType != null)
                    {
                        // Matches by Name among the types LoadVariableTypes built, taking the
                        // first on duplicate names; only EnumerationTypes are built there, so
                        // another stored type finds no match and FirstOrDefault leaves null.
                        lVariable.VariableType = aCommandFactory.VariableTypes
                            .Where(lVariableType => lVariableType.Name == lDatabaseCommandVariable.VariableType.Name)
                            .FirstOrDefault();
                    }
                    else
                    {
                        // A variable without a stored type becomes a string-typed variable.
                        lVariable.VariableType = new StringType();
                    }

                    if (!lDatabaseCommandVariable.InputConverterReference.IsLoaded)
                    {
                        // Loaded before reading InputConverter, which is null until then.
                        lDatabaseCommandVariable.InputConverterReference.Load();
                    }

                    if (lDatabaseCommandVariable.InputConverter != null)
                    {
                        // Resolved by Name among the ValueConverters built by LoadConverters,
                        // first match winning; when nothing matches the result is null.
                        lVariable.InputConverter = aCommandFactory.Converters
                            .Where(lConverter => lConverter.Name == lDatabaseCommandVariable.InputConverter.Name)
                            .FirstOrDefault();
                    }

                    if (!lDatabaseCommandVariable.OutputConverterReference.IsLoaded)
                    {
                        lDatabaseCommandVariable.OutputConverterReference.Load();
                    }

                    // Without a stored output converter the property is not assigned and keeps the
                    // Variable's default.
                    if (lDatabaseCommandVariable.OutputConverter != null)
                    {
                        lVariable.OutputConverter = aCommandFactory.Converters
                            .Where(lConverter => lConverter.Name == lDatabaseCommandVariable.OutputConverter.Name)
                            .FirstOrDefault();
                    }

                    // Copied directly from the stored row.
                    lVariable.HasSensitiveValue = lDatabaseCommandVariable.HasSensitiveValue;

                    lTelnetCommand.Variables.Add(lVariable);
                }

                // The command is added only after all its lines and variables are built.
                aCommandFactory.Commands.Add(lTelnetCommand);
            }
        }

        /// <summary>
        /// Loads converters
        /// </summary>
        private void LoadConverters(CommandFactory aDatabaseCommandFactory, ICommandFactory aCommandFactory)
        {
            if (!aDatabaseCommandFactory.Converters.IsLoaded)
            {
                // Loads the factory's converters once, with one query, when they are not already
                // loaded.
                aDatabaseCommandFactory.Converters.Load();
            }

            foreach (Converter lDatabaseConverter in aDatabaseCommandFactory.Converters)
            {
                // Only ValueConverter rows are mapped; any other Converter subtype is skipped and
                // cannot be found by the name lookups in LoadCommands.
                var lDatabaseValueConverter = lDatabaseConverter as ValueConverter;
                if (lDatabaseValueConverter != null)
                {
                    var lConverter = new Ixtanix.IxleLix.Domain.InfoBase.CommandFactories.ValueConverter()
                    {
                        Name = lDatabaseValueConverter.Name,
                        IsPartial = lDatabaseValueConverter.IsPartial,
                    };

                    // The items are loaded per converter, with one query each, only when not yet
                    // loaded.
                    if (!lDatabaseValueConverter.ValueConverterItems.IsLoaded)
                    {
                        lDatabaseValueConverter.ValueConverterItems.Load();
                    }

                    foreach (ValueConverterItem lDatabaseConverterItem in lDatabaseValueConverter.ValueConverterItems)
                    {
                        // Each stored item adds its FromValue and ToValue pair to the domain
                        // converter's Values.
                        lConverter.Values.Add(lDatabaseConverterItem.FromValue, lDatabaseConverterItem.ToValue);
                    }

                    // Adding here makes the converter findable by name when LoadCommands resolves
                    // variable converters.
                    aCommandFactory.Converters.Add(lConverter);
                }
            }
        }

        /// <summary>
        /// Loads variable types
        /// </summary>
        private void LoadVariableTypes(CommandFactory aDatabaseCommandFactory, ICommandFactory aCommandFactory)
        {
            if (!aDatabaseCommandFactory.VariableTypes.IsLoaded)
            {
                // Loads the factory's variable types once, with one query, when they are not
                // already loaded.
                aDatabaseCommandFactory.VariableTypes.Load();
            }

            foreach (VariableType lDatabaseVariableType in aDatabaseCommandFactory.VariableTypes)
            {
                // Only EnumerationType rows are mapped; other VariableType rows are not added to
                // the domain factory.
                var lDatabaseEnumerationType = lDatabaseVariableType as EnumerationType;
                if (lDatabaseEnumerationType != null)
                {
                    var lEnumerationType = new Ixtanix.IxleLix.Domain.InfoBase.CommandFactories.EnumerationType()
                    {
                        Name = lDatabaseEnumerationType.Name,
                    };

                    if (!lDatabaseEnumerationType.EnumerationConstants.IsLoaded)
                    {
                        // The constants are loaded per enumeration type, with one query each.
                        lDatabaseEnumerationType.EnumerationConstants.Load();
                    }

                    foreach (EnumerationConstant lEnumerationConstant in lDatabaseEnumerationType.EnumerationConstants)
                    {
                        // The Enumeration value of each constant is added in the order the
                        // collection yields them.
                        lEnumerationType.Values.Add(lEnumerationConstant.Enumeration);
                    }

                    // Adding here makes the type findable by name when LoadCommands resolves
                    // variable types.
                    aCommandFactory.VariableTypes.Add(lEnumerationType);
                }
            }
        }

        /// <summary>
        /// Loads constants
        /// </summary>
        private void LoadConstants(CommandFactory aDatabaseCommandFactory, ICommandFactory aCommandFactory)
        {
            if (!aDatabaseCommandFactory.Constants.IsLoaded)
            {
                // Loads the factory's constants once, with one query, when they are not already
                // loaded.
                aDatabaseCommandFactory.Constants.Load();
            }

            foreach (Constant lDatabaseConstant in aDatabaseCommandFactory.Constants)
            {
                // Each constant adds its Name and Value to the domain factory.
                aCommandFactory.Constants.Add(lDatabaseConstant.Name, lDatabaseConstant.Value);
            }
        }

        #endregion

        #region variable

        /// <summary>
        /// <c>_syncRoot</c> is used to lock a access to a ressource
        /// </summary>
        private object _syncRoot = new object();

        #endregion

        #region implementation of IRepository

        /// <summary>
        /// Set only by Load and never reset.
        /// </summary>
        private bool mIsLoaded;

        /// <summary>
        /// See <see cref="IsLoaded"/> for documentation
        /// </summary>
        public bool IsLoaded
        {
            get { return mIsLoaded; }
        }

        public event EventHandler Loaded;

        /// <summary>
        /// See <see cref="Load"/> for documentation
        /// </summary>
        public void Load()
        {
            // Load touches no data: it only sets the flag, before raising the event so handlers
            // already see IsLoaded as true.
            mIsLoaded = true;

            // Without subscribers the event field is null, and invoking it would throw.
            if (Loaded != null)
            {
                Loaded(this, EventArgs.Empty);
            }
        }

        #endregion

        /// <summary>
        /// Set once by the constructor, which has already rejected null.
        /// </summary>
        private CommandFactoriesEntities CommandFactoriesEntities
        {
            get { return mCommandFactoriesEntities; }
            set { mCommandFactoriesEntities = value; }
        }

        private CommandFactoriesEntities mCommandFactoriesEntities;
    }
}
