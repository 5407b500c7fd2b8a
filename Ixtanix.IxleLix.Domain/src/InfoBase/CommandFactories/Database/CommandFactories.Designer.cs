namespace Ixtanix.IxleLix.Domain.InfoBase.CommandFactories.Database
{
    #region Contexts
    
    /// <summary>
    /// Объект верхнего уровня для работы с данной моделью.
    /// </summary>
    public partial class CommandFactoriesEntities : global::System.Data.Objects.ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Создает новый объект CommandFactoriesEntities, используя строку подключения из раздела "CommandFactoriesEntities" в конфигурационном файле приложения.
        /// </summary>
        public CommandFactoriesEntities() : base("name=CommandFactoriesEntities", "CommandFactoriesEntities")
        {
            this.OnContextCreated();
        }
    
        /// <summary>
        /// Создает новый объект CommandFactoriesEntities, используя указанную строку подключения.
        /// </summary>
        public CommandFactoriesEntities(string connectionString) : base(connectionString, "CommandFactoriesEntities")
        {
            this.OnContextCreated();
        }
    
        /// <summary>
        /// Создает новый объект CommandFactoriesEntities, используя указанное подключение.
        /// </summary>
        public CommandFactoriesEntities(global::System.Data.EntityClient.EntityConnection connection) : base(connection, "CommandFactoriesEntities")
        {
            this.OnContextCreated();
        }
        #endregion
        #region Partial Methods
    
        partial void OnContextCreated();
    
        #endregion
    
        #region ObjectSet Properties
        /// <summary>
        /// Определяет наборы объектов верхнего уровня, которые могут выполнять запросы и сохранять экземпляры Command.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<Command> Commands
        {
            get
            {
                if ((this._Commands == null))
                {
                    this._Commands = base.CreateQuery<Command>("[Commands]");
                }
                return this._Commands;
            }
        }
        private global::System.Data.Objects.ObjectQuery<Command> _Commands;
    
        /// <summary>
        /// Определяет наборы объектов верхнего уровня, которые могут выполнять запросы и сохранять экземпляры CommandFactory.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<CommandFactory> CommandFactories
        {
            get
            {
                if ((this._CommandFactories == null))
                {
                    this._CommandFactories = base.CreateQuery<CommandFactory>("[CommandFactories]");
                }
                return this._CommandFactories;
            }
        }
        private global::System.Data.Objects.ObjectQuery<CommandFactory> _CommandFactories;
    
        /// <summary>
        /// Определяет наборы объектов верхнего уровня, которые могут выполнять запросы и сохранять экземпляры CommandLine.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<CommandLine> CommandLines
        {
            get
            {
                if ((this._CommandLines == null))
                {
                    this._CommandLines = base.CreateQuery<CommandLine>("[CommandLines]");
                }
                return this._CommandLines;
            }
        }
        private global::System.Data.Objects.ObjectQuery<CommandLine> _CommandLines;
    
        /// <summary>
        /// Определяет наборы объектов верхнего уровня, которые могут выполнять запросы и сохранять экземпляры CommandVariable.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<CommandVariable> CommandVariables
        {
            get
            {
                if ((this._CommandVariables == null))
                {
                    this._CommandVariables = base.CreateQuery<CommandVariable>("[CommandVariables]");
                }
                return this._CommandVariables;
            }
        }
        private global::System.Data.Objects.ObjectQuery<CommandVariable> _CommandVariables;
    
        /// <summary>
        /// Определяет наборы объектов верхнего уровня, которые могут выполнять запросы и сохранять экземпляры Constant.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<Constant> Constants
        {
            get
            {
                if ((this._Constants == null))
                {
                    this._Constants = base.CreateQuery<Constant>("[Constants]");
                }
                return this._Constants;
            }
        }
        private global::System.Data.Objects.ObjectQuery<Constant> _Constants;
    
        /// <summary>
        /// Определяет наборы объектов верхнего уровня, которые могут выполнять запросы и сохранять экземпляры Converter.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<Converter> Converters
        {
            get
            {
                if ((this._Converters == null))
                {
                    this._Converters = base.CreateQuery<Converter>("[Converters]");
                }
                return this._Converters;
            }
        }
        private global::System.Data.Objects.ObjectQuery<Converter> _Converters;
    
        /// <summary>
        /// Определяет наборы объектов верхнего уровня, которые могут выполнять запросы и сохранять экземпляры EnumerationConstant.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<EnumerationConstant> EnumerationConstants
        {
            get
            {
                if ((this._EnumerationConstants == null))
                {
                    this._EnumerationConstants = base.CreateQuery<EnumerationConstant>("[EnumerationConstants]");
                }
                return this._EnumerationConstants;
            }
        }
        private global::System.Data.Objects.ObjectQuery<EnumerationConstant> _EnumerationConstants;
    
        /// <summary>
        /// Определяет наборы объектов верхнего уровня, которые могут выполнять запросы и сохранять экземпляры ValueConverterItem.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<ValueConverterItem> ValueConverterItems
        {
            get
            {
                if ((this._ValueConverterItems == null))
                {
                    this._ValueConverterItems = base.CreateQuery<ValueConverterItem>("[ValueConverterItems]");
                }
                return this._ValueConverterItems;
            }
        }
        private global::System.Data.Objects.ObjectQuery<ValueConverterItem> _ValueConverterItems;
    
        /// <summary>
        /// Определяет наборы объектов верхнего уровня, которые могут выполнять запросы и сохранять экземпляры ValueExtractor.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<ValueExtractor> ValueExtractors
        {
            get
            {
                if ((this._ValueExtractors == null))
                {
                    this._ValueExtractors = base.CreateQuery<ValueExtractor>("[ValueExtractors]");
                }
                return this._ValueExtractors;
            }
        }
        private global::System.Data.Objects.ObjectQuery<ValueExtractor> _ValueExtractors;
    
        /// <summary>
        /// Определяет наборы объектов верхнего уровня, которые могут выполнять запросы и сохранять экземпляры VariableType.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<VariableType> VariableTypes
        {
            get
            {
                if ((this._VariableTypes == null))
                {
                    this._VariableTypes = base.CreateQuery<VariableType>("[VariableTypes]");
                }
                return this._VariableTypes;
            }
        }
        private global::System.Data.Objects.ObjectQuery<VariableType> _VariableTypes;

        #endregion

        #region AddTo Methods
    
        /// <summary>
        /// Устаревший метод для добавления новых объектов в EntitySet Commands. Рекомендуется использовать метод Commands.Add.
        /// </summary>
        public void AddToCommands(Command command)
        {
            base.AddObject("Commands", command);
        }
    
        /// <summary>
        /// Устаревший метод для добавления новых объектов в EntitySet CommandFactories. Рекомендуется использовать метод CommandFactories.Add.
        /// </summary>
        public void AddToCommandFactories(CommandFactory commandFactory)
        {
            base.AddObject("CommandFactories", commandFactory);
        }
    
        /// <summary>
        /// Устаревший метод для добавления новых объектов в EntitySet CommandLines. Рекомендуется использовать метод CommandLines.Add.
        /// </summary>
        public void AddToCommandLines(CommandLine commandLine)
        {
            base.AddObject("CommandLines", commandLine);
        }
    
        /// <summary>
        /// Устаревший метод для добавления новых объектов в EntitySet CommandVariables. Рекомендуется использовать метод CommandVariables.Add.
        /// </summary>
        public void AddToCommandVariables(CommandVariable commandVariable)
        {
            base.AddObject("CommandVariables", commandVariable);
        }
    
        /// <summary>
        /// Устаревший метод для добавления новых объектов в EntitySet Constants. Рекомендуется использовать метод Constants.Add.
        /// </summary>
        public void AddToConstants(Constant constant)
        {
            base.AddObject("Constants", constant);
        }
    
        /// <summary>
        /// Устаревший метод для добавления новых объектов в EntitySet Converters. Рекомендуется использовать метод Converters.Add.
        /// </summary>
        public void AddToConverters(Converter converter)
        {
            base.AddObject("Converters", converter);
        }
    
        /// <summary>
        /// Устаревший метод для добавления новых объектов в EntitySet EnumerationConstants. Рекомендуется использовать метод EnumerationConstants.Add.
        /// </summary>
        public void AddToEnumerationConstants(EnumerationConstant enumerationConstant)
        {
            base.AddObject("EnumerationConstants", enumerationConstant);
        }
    
        /// <summary>
        /// Устаревший метод для добавления новых объектов в EntitySet ValueConverterItems. Рекомендуется использовать метод ValueConverterItems.Add.
        /// </summary>
        public void AddToValueConverterItems(ValueConverterItem valueConverterItem)
        {
            base.AddObject("ValueConverterItems", valueConverterItem);
        }
    
        /// <summary>
        /// Устаревший метод для добавления новых объектов в EntitySet ValueExtractors. Рекомендуется использовать метод ValueExtractors.Add.
        /// </summary>
        public void AddToValueExtractors(ValueExtractor valueExtractor)
        {
            base.AddObject("ValueExtractors", valueExtractor);
        }
    
        /// <summary>
        /// Устаревший метод для добавления новых объектов в EntitySet VariableTypes. Рекомендуется использовать метод VariableTypes.Add.
        /// </summary>
        public void AddToVariableTypes(VariableType variableType)
        {
            base.AddObject("VariableTypes", variableType);
        }

        #endregion
    }

    #endregion

    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CommandFactoriesRepository", Name="Command")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class Command : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Создать новый объект Command.
        /// </summary>
        /// <param name="id">Исходное значение свойства Id.</param>
        /// <param name="name">Исходное значение свойства Name.</param>
        public static Command CreateCommand(global::System.Guid id, global::System.String name)
        {
            Command command = new Command();
            command.Id = id;
            command.Name = name;
            return command;
        }
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                this.OnIdChanging(value);
                this.ReportPropertyChanging("Id");
                this._Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
                this.OnIdChanged();
            }
        }
        private global::System.Guid _Id;
        partial void OnIdChanging(global::System.Guid value);
        partial void OnIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this.OnNameChanging(value);
                this.ReportPropertyChanging("Name");
                this._Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
                this.OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CommandFactoriesRepository", "FK_Command_CommandFactory", "CommandFactory")]
        public CommandFactory CommandFactory
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommandFactory>("CommandFactoriesRepository.FK_Command_CommandFactory", "CommandFactory").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommandFactory>("CommandFactoriesRepository.FK_Command_CommandFactory", "CommandFactory").Value = value;
            }
        }
        /// <summary>
        /// Ссылка на объекты, вложенные в возвращаемый тип, проявляется здесь как частный объект, так что
        /// это свойство используется для получения и установления EntityKey для вложенных объектов.
        /// Использование этого свойства прозрачно в сериализации, поэтому подключите «DataContract Serializer».
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<CommandFactory> CommandFactoryReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommandFactory>("CommandFactoriesRepository.FK_Command_CommandFactory", "CommandFactory");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CommandFactory>("CommandFactoriesRepository.FK_Command_CommandFactory", "CommandFactory", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CommandFactoriesRepository", "FK_CommandLine_Command", "CommandLine")]
        public global::System.Data.Objects.DataClasses.EntityCollection<CommandLine> CommandLines
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CommandLine>("CommandFactoriesRepository.FK_CommandLine_Command", "CommandLine");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CommandLine>("CommandFactoriesRepository.FK_CommandLine_Command", "CommandLine", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CommandFactoriesRepository", "FK_CommandVariable_Command", "CommandVariable")]
        public global::System.Data.Objects.DataClasses.EntityCollection<CommandVariable> CommandVariables
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CommandVariable>("CommandFactoriesRepository.FK_CommandVariable_Command", "CommandVariable");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CommandVariable>("CommandFactoriesRepository.FK_CommandVariable_Command", "CommandVariable", value);
                }
            }
        }

        #endregion

    }

    #endregion

}
