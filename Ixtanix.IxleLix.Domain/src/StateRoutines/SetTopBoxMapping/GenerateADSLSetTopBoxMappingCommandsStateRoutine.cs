namespace Ixtanix.IxleLix.Domain.StateRoutines.SetTopBoxMapping
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
    using Ixtanix.IxleLix.Domain.InfoBase.Providers;
    using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
    using Ixtanix.IxleLix.Domain.Model;
    using Ixtanix.IxleLix.Domain.Model.DeviceRelative;
    using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
    using Ixtanix.IxleLix.Domain.StateRoutines.Common;
    using Ixtanix.IxleLix.Resources;
    using Ixtanix.UIDrivenStateMachine.Services;

    /// <summary>
    /// Процедура генерации команд для настройки переадресации для ADSL-устройства 
    /// </summary>
    [StateRoutineResults(typeof(StateRoutineCommonResultEnum))]
    public class GenerateADSLSetTopBoxMappingCommandsStateRoutine : DeviceOperationStateRoutine
    {
        #region Private static constants declaration

        /// <summary>
        /// Строковая константа для поиска в словаре конфигурационных констант устройства
        /// идентификатора стратегии генерации команд.
        /// </summary>
        private const string StrategyIdConstantName = "IPTVCommandGenerationStrategy";

        /// <summary>
        /// Версия команд, используемых по умолчанию при генерации команд конфигурирования переадресации портов.
        /// </summary>
        private const string DefaultCommandGeneratingVersion = "1";

        #endregion

        #region Private fields declaration

        /// <summary>
        /// Список команд, построенных для выполнения.
        /// </summary>
        private List<ITelnetCommand> mTelnetCommandsToExecute;

        /// <summary>
        /// Состояние АДСЛ-компонента, для которого необходимо построить
        /// команды конфигурирования переадресации портов.
        /// </summary>
        private IAdslPart mAdslPart;

        /// <summary>
        /// Список групп переадресации устройства.
        /// </summary>
        private List<DevicePortmappingGroup> mPortMappingGroups;

        #endregion

        #region Public properties

        /// <summary>
        /// Возвращает/задает список команд, построенных для выполнения.
        /// </summary>
        public List<ITelnetCommand> TelnetCommandsToExecute
        {
            get { return mTelnetCommandsToExecute; }
            set { mTelnetCommandsToExecute = value; }
        }

        /// <summary>
        /// Возвращает/задает состояние ADSL-компонента, для которого необходимо построить
        /// команды конфигурирования переадресации портов.
        /// </summary>
        public IAdslPart AdslPart
        {
            get { return mAdslPart; }
            set { mAdslPart = value; }
        }

        /// <summary>
        /// Возвращает/задает список групп переадресации устройства, параметры которых
        /// необходимо передать на устройство.
        /// </summary>
        public List<DevicePortmappingGroup> PortMappingGroups
        {
            get { return mPortMappingGroups; }
            set { mPortMappingGroups = value; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Запускает выполнение процедуры по построению Telnet-команд для передачи конфигураций и их
        /// информационных IP-TV и Vod Pvc на устройство.
        /// </summary>
        public override void BeginExecution()
        {
            // Создаём элемент отображения процесса для первого шага - составления списка Telnet-команд и
            // отображаем его на экране.
            ProgressItem lGenerateCommandsProgressItem = new ProgressItem
            {
                Id = Guid.NewGuid(),
                Status = ProgressItemStatusEnum.Executing,
                Text = Localizable.UIProgressGeneratingDeviceConfigurationCommandsItemText
            };
            // Progress is optional. Without it, commands are still generated and completion is
            // still reported.
            if (Progress != null)
            {
                Progress.ProgressItems.Add(lGenerateCommandsProgressItem);
                Progress.StartProgress();
            }

            // Удаляем старые команды, чтобы не было накладок при повторном выполнении.
            TelnetCommandsToExecute.Clear();

            // Построение команд для выполнения
            // Настройка ADSL-компонента
            PrepareAdslPartCommands();

            // Отображаем, что построение набора команд для выполнения завершено.
            lGenerateCommandsProgressItem.Status = ProgressItemStatusEnum.Succeeded;

            // Уведомление, что процедура успешно завершена.
            NotifyCompleted(StateRoutineCommonResultEnum.Successful);
        }

        #endregion

        #region Telnet commands generation methods

        /// <summary>
        /// Генерирует команды для настройки переадресации на устройстве и их заполняет.
        /// </summary>
        private void PrepareAdslPartCommands()
        {
            // Without a command factory neither the strategy constant nor any command can be
            // obtained.
            if (CommandFactory == null)
            {
                throw new NullReferenceException("Не задано обязательное свойство CommandFactory.");
            }

            // Определить, какой генератор команд использовать.
            string lCommandGenerationStrategyId = CommandFactory.Constants.ContainsKey(StrategyIdConstantName)
                    ? CommandFactory.Constants[StrategyIdConstantName] : DefaultCommandGeneratingVersion;
            CommandGenerator lGenerator;
            switch (lCommandGenerationStrategyId)
            {
                case "1":
                    lGenerator = new CommandGeneratorVersion1(this);
                    break;

                case "2":
                    lGenerator = new CommandGeneratorVersion2(this);
                    break;

                case "3":
                    lGenerator = new CommandGeneratorVersion3(this);
                    break;

                default:
                    // Any other value, including an empty string or "4", stops generation with an
                    // error, and no commands are queued by this method.
                    throw new IxleLixException(string.Format(
                        "Встречен неизвестная версия алгоритма генерации команд настройки отображения портов для ADSL-комопнента '{0}'.", 
                        lCommandGenerationStrategyId));
            }

            // Собственно, генерация команд.
            lGenerator.GenerateCommands();
        }

        /// <summary>
        /// Определяет обобщенные операции для генератора команд телнет-сессии
        /// разных версий.
        /// </summary>
        private abstract class CommandGenerator
        {
            /// <summary>
            /// Создает объект класса {CommandGenerator}.
            /// </summary>
            /// <param name="aRoutine">
            /// Процедура, для которой будут сгенерированы команды.
            /// </param>
            protected CommandGenerator(GenerateADSLSetTopBoxMappingCommandsStateRoutine aRoutine)
            {
                if (aRoutine == null)
                {
                    throw new ArgumentNullException(
                        "aRoutine",
                        "Процедура, для которой будут сгенерированы команды, не задана.");
                }

                Routine = aRoutine;
            }

            /// <summary>
            /// Возвращает процедуру изменения состояния устройства, для которой
            /// необходимо построить команды телнет-сессии.
            /// </summary>
            protected GenerateADSLSetTopBoxMappingCommandsStateRoutine Routine { get; private set; }

            /// <summary>
            /// Добавляет команду телнет-сессии в список команд, которые будут выполнены
            /// для реализации изменений в настройках их установки.
            /// </summary>
            /// <param name="aId">
            /// Идентификатор телнет-команды.
            /// </param>
            /// <returns>
            /// Экземпляр телнет-команды, полученный из фабрики команд.
            /// </returns>
            protected TelnetCommand AddTelnetCommandToExecute(string aId)
            {
                // The factory must return a TelnetCommand for every id used here, otherwise the
                // cast throws. Each command is bound to the routine's Telnet client and appended
                // in call order, and execution follows that order.
                TelnetCommand lTelnetCommand = (TelnetCommand)Routine.CommandFactory.CreateCommand(aId);
                lTelnetCommand.TelnetClient = Routine.TelnetClient;
                Routine.TelnetCommandsToExecute.Add(lTelnetCommand);
                return lTelnetCommand;
            }

            /// <summary>
            /// Генерирует набор команд для телнет-сессии, которые будут выполнены
            /// для реализации изменения параметров установки.
            /// </summary>
            public abstract void GenerateCommands();
        }

        /// <summary>
        /// Определяет генератор команд для телнет-сессии, которые необходимо передать на
        /// устройство для настройки установки параметров вещания IPTV-потоков.
        /// Версия 3.0.
        /// </summary>
        private class CommandGeneratorVersion3 : CommandGenerator
        {
            /// <summary>
            /// Разделитель списка портов VLAN-группы.
            /// </summary>
            private string mPortListDelimiter;

            /// <summary>
            /// Создает объект класса {CommandGeneratorVersion3}.
            /// </summary>
            /// <param name="aRoutine">
            /// Процедура, для которой необходимо построить команды телнет-сессии.
            /// </param>
            public CommandGeneratorVersion3(GenerateADSLSetTopBoxMappingCommandsStateRoutine aRoutine)
                : base(aRoutine)
            {
            }

            /// <summary>
            /// Содержит строку разделителя вывода портов VLAN-группы.
            /// </summary>
            public string PortListDelimiter
            {
                get
                {
                    // The delimiter is read from the factory constants on first use and then
                    // cached for the rest of this generator's life.
                    if (mPortListDelimiter == null)
                    {
                        mPortListDelimiter = Routine.CommandFactory.Constants[
                            "VLAN_OUTPUT_PORTS_DELIMITER"];
                    }

                    return mPortListDelimiter;
                }
            }

            #region Public methods

            /// <summary>
            /// Генерирует набор команд для телнет-сессии, которые будут выполнены
            /// для реализации изменения параметров установки.
            /// </summary>
            public override void GenerateCommands()
            {
                // Each generator clears the list itself, so the list holds only its own commands
                // even if it is run outside BeginExecution.
                Routine.TelnetCommandsToExecute.Clear();

                AddTelnetCommandToExecute("VlanInitalizeConfiguration");

                // Создание групп
                GenerateVlanGroupsCommands();

                // The VLAN configuration is saved after all groups are built and before the PVCs
                // are enabled.
                AddTelnetCommandToExecute("VlanSaveConfiguration");

                // Включить необходимые pvc-потоки.
                EnableIpTvPvcs();
            }

            #endregion

            /// <summary>
            /// Строит команды активации интерфейса устройства для
            /// выбранных пользователем pvc-потоков.
            /// </summary>
            private void EnableIpTvPvcs()
            {
                TelnetCommand lCommand;
                foreach (var lGroup in Routine.PortMappingGroups)
                {
                    // Only PVCs that are not already active get enabling commands. Each one adds
                    // three commands in a fixed order: select the WAN node, enable it, save it.
                    foreach (var lPvc in lGroup.DeviceMappingPVCs.Where(aPvc => !aPvc.IsActive))
                    {
                        // The WAN node is selected by DeviceIndex as it stands, with no offset,
                        // and formatted with the invariant culture.
                        lCommand = AddTelnetCommandToExecute("WAN_NODE_SELECT");
                        lCommand["INDEX"] = lPvc.DeviceIndex.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        AddTelnetCommandToExecute("SET_WAN_NODE_ENABLE_STATE");
                        AddTelnetCommandToExecute("WAN_NODE_SAVE");
                    }
                }
            }

            /// <summary>
            /// Создает команды на формирование VLAN-групп.
            /// </summary>
            private void GenerateVlanGroupsCommands()
            {
                for (int i = 0; i < Routine.PortMappingGroups.Count; i++)
                {
                    var lGroup = Routine.PortMappingGroups[i];

                    // Группы переадресации нумеруются с единицы.
                    string lGroupIndex = (i + 1).ToString();
                    // The add-port and add-PVC commands for a group are queued before its
                    // VlanSetGroup command, so their order in the list follows the call order
                    // here.
                    string lGroupLanPorts = GenerateLanPortsAddCommands(lGroupIndex, lGroup);
                    string lGroupWifiPorts = GenerateWifiPortsAddCommands(lGroupIndex, lGroup);
                    string lGroupPvcs = GeneratePvcsAddCommands(lGroupIndex, lGroup);

                    // PortList starts with a space and names only the kinds that have members. For
                    // example, LAN ports 1 and 2 with PVC 3 give " LAN 1<d>2 PVC 3", where <d> is
                    // PortListDelimiter. A group with no ports and no PVCs gets an empty PortList.
                    string lPorts = string.Empty;
                    if (!string.IsNullOrEmpty(lGroupLanPorts))
                    {
                        lPorts = string.Format(
                            " LAN {0}",
                            lGroupLanPorts);
                    }

                    if (!string.IsNullOrEmpty(lGroupWifiPorts))
                    {
                        lPorts += string.Format(
                            " WLAN {0}",
                            lGroupWifiPorts);
                    }

                    if (!string.IsNullOrEmpty(lGroupPvcs))
                    {
                        lPorts += string.Format(
                            " PVC {0}",
                            lGroupPvcs);
                    }

                    var lVlanGroupSetCommand = AddTelnetCommandToExecute("VlanSetGroup");
                    lVlanGroupSetCommand["VlanIndex"] = lGroupIndex;
                    lVlanGroupSetCommand["PortList"] = lPorts;
                }
            }

            /// <summary>
            /// Генерирует и заполняет параметрами телнет-команду добавления Lan-порта в
            /// VLAN-группу переадресации устройства.
            /// </summary>
            /// <param name="aDeviceGroupIndex">
            /// Индекс группы устройства, в которую содержится lan-интерфейс.
            /// </param>
            /// <param name="aPortMappingGroup">
            /// Группа переадресации IP-TV потоков.
            /// </param>
            /// <returns>
            /// Входные номера портов lan-порта, который был добавлен в
            /// команды настройки переадресации.
            /// </returns>
            private string GenerateLanPortsAddCommands(
                string aDeviceGroupIndex, 
                DevicePortmappingGroup aPortMappingGroup)
            {
                // Only Ethernet LAN ports are taken here. The Wi-Fi pass collects the others, so
                // each port is added under exactly one kind.
                var lAppropriatePortMappings = 
                    aPortMappingGroup.PortMappingPorts.Where(
                    lPortMapping => lPortMapping.DevicePort.DevicePortType == DevicePortType.EthernetLan).ToList();
                string lGeneratedLanPorts = null;

                foreach (var lPortMapping in lAppropriatePortMappings)
                {
                    var lAddPortCommand = AddTelnetCommandToExecute("VlanAddPortIntoVlan");
                    lAddPortCommand["VlanIndex"] = aDeviceGroupIndex;
                    lAddPortCommand["PortType"] = lPortMapping.PortGroup;
                    // A port without a sub-index is sent with an empty PortIndex, and an empty
                    // entry is added to the summary list.
                    string lPortIndex = lPortMapping.PortGroupSubIndex == null
                                            ? string.Empty : lPortMapping.PortGroupSubIndex.ToString();
                    lAddPortCommand["PortIndex"] = lPortIndex;

                    // The delimiter is placed only between entries, so one port gives "1" and two
                    // ports give "1<d>2". Null is returned when the group has no ports of this
                    // type.
                    if (string.IsNullOrEmpty(lGeneratedLanPorts))
                    {
                        lGeneratedLanPorts = lPortIndex;
                    }
                    else
                    {
                        lGeneratedLanPorts += PortListDelimiter + lPortIndex;
                    }
                }
    
                return lGeneratedLanPorts;
            }

            /// <summary>
            /// Генерирует и заполняет параметрами телнет-команду добавления Wifi-порта в
            /// VLAN-группу переадресации устройства.
            /// </summary>
            /// <param name="aDeviceGroupIndex">
            /// Индекс группы устройства, в которую содержится lan-интерфейс.
            /// </param>
            /// <param name="aPortMappingGroup">
            /// Группа переадресации IP-TV потоков.
            /// </param>
            /// <returns>
            /// Входные номера портов Wifi-порта, который был добавлен в
            /// команды настройки переадресации.
            /// </returns>
            private string GenerateWifiPortsAddCommands(
                string aDeviceGroupIndex,
                DevicePortmappingGroup aPortMappingGroup)
            {
                // Only Wi-Fi ports are taken here. LAN ports are handled in
                // GenerateLanPortsAddCommands, and other port types are not added by this
                // generator.
                var lAppropriatePortMappings = aPortMappingGroup.PortMappingPorts.Where(
                    lPortMapping => lPortMapping.DevicePort.DevicePortType == DevicePortType.WiFi).ToList();
                string lGeneratedWifiPorts = null;

                foreach (var lPortMapping in lAppropriatePortMappings)
                {
                    var lAddPortCommand = AddTelnetCommandToExecute("VlanAddPortIntoVlan");
                    lAddPortCommand["VlanIndex"] = aDeviceGroupIndex;
                    lAddPortCommand["PortType"] = lPortMapping.PortGroup;
                    string lPortIndex = lPortMapping.PortGroupSubIndex == null
                                            ? string.Empty : lPortMapping.PortGroupSubIndex.ToString();
                    lAddPortCommand["PortIndex"] = lPortIndex;

                    if (string.IsNullOrEmpty(lGeneratedWifiPorts))
                    {
                        lGeneratedWifiPorts = lPortIndex;
                    }
                    else
                    {
                        lGeneratedWifiPorts += PortListDelimiter + lPortIndex;
                    }
                }

                return lGeneratedWifiPorts;
            }

            /// <summary>
            /// Генерирует и заполняет параметрами телнет-команду добавления pvc-потоков в
            /// VLAN-группу переадресации устройства.
            /// </summary>
            /// <param name="aDeviceGroupIndex">
            /// Индекс группы устройства, в которую содержится lan-интерфейс.
            /// </param>
            /// <param name="aPortMappingGroup">
            /// Группа переадресации IP-TV потоков.
            /// </param>
            /// <returns>
            /// Индексы pvc-потоков в VLAN-группе портов или null,
            /// если на портах настройки не были применены.
            /// </returns>
            private string GeneratePvcsAddCommands(
                string aDeviceGroupIndex,
                DevicePortmappingGroup aPortMappingGroup)
            {
                string lGeneratedPvcs = null;
                TelnetCommand lAddPvcCommand;
                string lPvcDeviceIndex;
                // Every PVC of the group is added, whether or not it is active. Enabling inactive
                // ones happens later in EnableIpTvPvcs.
                foreach (var lPvc in aPortMappingGroup.DeviceMappingPVCs)
                {
                    lAddPvcCommand = AddTelnetCommandToExecute("VlanAddPvcIntoVlan");
                    lAddPvcCommand["VlanIndex"] = aDeviceGroupIndex;

                    // VLAN-группа использует внутренние индексы загруженных pvc-потоков
                    // в привязке к индексам, загруженных в ADSL-компонент.
                    lPvcDeviceIndex = lPvc.DeviceIndex.ToString();
                    lAddPvcCommand["PvcIndex"] = lPvcDeviceIndex;

                    if (string.IsNullOrEmpty(lGeneratedPvcs))
                    {
                        lGeneratedPvcs = lPvcDeviceIndex;
                    }
                    else
                    {
                        lGeneratedPvcs += PortListDelimiter + lPvcDeviceIndex;
                    }
                }

                // Null means the group has no PVCs, and the caller then leaves out the " PVC"
                // part.
                return lGeneratedPvcs;
            }
        }

        /// <summary>
        /// Определяет генератор команд для телнет-сессии, которые необходимо передать на
        /// устройство для настройки установки параметров вещания IPTV-потоков.
        /// Версия 2.0.
        /// </summary>
        private class CommandGeneratorVersion2 : CommandGenerator
        {
            /// <summary>
            /// Максимальное число VLAN-групп, которые можно создать на устройстве.
            /// </summary>
            private const int MaxVlanGroupNumber = 3;

            /// <summary>
            /// Создает объект класса {CommandGeneratorVersion2}.
            /// </summary>
            /// <param name="aRoutine">
            /// Процедура, для которой необходимо построить команды телнет-сессии.
            /// </param>
            public CommandGeneratorVersion2(GenerateADSLSetTopBoxMappingCommandsStateRoutine aRoutine)
                : base(aRoutine)
            {
            }

            /// <summary>
            /// Генерирует набор команд для телнет-сессии, которые будут выполнены
            /// для реализации изменения параметров установки.
            /// </summary>
            public override void GenerateCommands()
            {
                Routine.TelnetCommandsToExecute.Clear();

                TelnetCommand lCommand;

                // Построить команды для создания групп переадресации
                // Прочитать присланные VLAN-групп, из которых задать порты переадресации
                // в виде VLAN-группы.
                for (var i = 0; i < Routine.PortMappingGroups.Count; i++)
                {
                    var lPortMappingGroup = Routine.PortMappingGroups[i];
                    // Group indices start at 1 and match the list order. The group-disabling loop
                    // below relies on this to continue from Count + 1.
                    string lCurrentGroupNumberIndex = (i + 1).ToString();
                    List<string> lPortListCollection = new List<string>();

                    // Построить команды переадресации LAN-портов
                    foreach (var lMappingPort in lPortMappingGroup.PortMappingPorts)
                    {
                        // Every mapped port, whatever its type, gets an input-port command in this
                        // generator.
                        lCommand = AddTelnetCommandToExecute("VLAN_INPUT_PORT_SET");
                        lCommand["GROUP_INDEX"] = lCurrentGroupNumberIndex;
                        lCommand["PORT_TYPE"] = lMappingPort.PortGroup;
                        lCommand["PORT_INDEX_IN_TYPE"] = lMappingPort.PortGroupSubIndex.HasValue
                                             ? lMappingPort.PortGroupSubIndex.ToString() : string.Empty;

                        // Записать в общий список портов VLAN-группы переадресующихся портов
                        // для конфигурирования выходных портов VLAN-групп.
                        string lOutputPort = Routine.CommandFactory.Converters[
                            "VLAN_PORT_TYPE_CONVERTER"].Covert(lMappingPort.PortGroup)
                            + lCommand["PORT_INDEX_IN_TYPE"];
                        lPortListCollection.Add(lOutputPort);
                    }

                    // Построить команды переадресации PVC-портов
                    foreach (var lMappingPvcPort in lPortMappingGroup.DeviceMappingPVCs)
                    {
                        var lDeviceMappingPVC = lMappingPvcPort;
                        lCommand = AddTelnetCommandToExecute("VLAN_INPUT_PORT_SET");
                        lCommand["GROUP_INDEX"] = lCurrentGroupNumberIndex;
                        lCommand["PORT_TYPE"] = Routine.CommandFactory.Constants["VLAN_PVC_PORT_TYPE"];
                        // This generator numbers PVC ports from zero, so DeviceIndex 3 is sent as
                        // "2". The output list below uses the same offset, but WAN_NODE_SELECT
                        // further down takes DeviceIndex unchanged.
                        lCommand["PORT_INDEX_IN_TYPE"] = (lDeviceMappingPVC.DeviceIndex - 1).ToString();

                        // Записать в общий список портов VLAN-группы переадресующихся портов
                        // для конфигурирования выходных портов VLAN-групп.
                        string lOutputPort = Routine.CommandFactory.Converters[
                            "VLAN_PORT_TYPE_CONVERTER"].Covert(Routine.CommandFactory.Constants["VLAN_PVC_PORT_TYPE"])
                            + (lDeviceMappingPVC.DeviceIndex - 1).ToString();
                        lPortListCollection.Add(lOutputPort);
                    }

                    // Построить команды выбора (создания) необходимой VLAN-группы и её параметры
                    // переадресации.
                    lCommand = AddTelnetCommandToExecute("VLAN_GROUP_SELECT");
                    lCommand["INDEX"] = lCurrentGroupNumberIndex;
                    lCommand = AddTelnetCommandToExecute("VLAN_GROUP_SET_ENABLED");
                    lCommand["ENABLED"] = "TRUE";

                    // Построить команду конфигурирования выходных портов VLAN-группы.
                    // Объединить все потоки из группы портов в единый список, 
                    // разделенный символами.
                    var lOutputPorts = string.Join(
                        Routine.CommandFactory.Constants["VLAN_OUTPUT_PORTS_DELIMITER"],
                        lPortListCollection.ToArray());

                    lCommand = AddTelnetCommandToExecute("VLAN_OUTPUT_PORTS_SET");
                    lCommand["GROUP_INDEX"] = lCurrentGroupNumberIndex;
                    lCommand["PORTS_LIST"] = lOutputPorts;
                    AddTelnetCommandToExecute("VLAN_GROUP_SAVE");
                }

                // Построить команды отключения неиспользованных групп.
                // Очистить неиспользованные VLAN-группы.
                for (var i = Routine.PortMappingGroups.Count; i < MaxVlanGroupNumber; i++)
                {
                    lCommand = AddTelnetCommandToExecute("VLAN_GROUP_SELECT");
                    lCommand["INDEX"] = (i + 1).ToString();
                    lCommand = AddTelnetCommandToExecute("VLAN_GROUP_SET_ENABLED");
                    lCommand["ENABLED"] = "FALSE";
                    AddTelnetCommandToExecute("VLAN_GROUP_SAVE");
                }

                // Включить работу части конфигурирования VLAN-групп.
                lCommand = AddTelnetCommandToExecute("VLAN_SET_ENABLED");
                lCommand["ENABLED"] = "TRUE";

                // Построить команды для PVC-разводки.
                // Т.к. на устройство предварительно осуществляется загрузка всех "белых" pvc-каналов,
                // то имеет смысл включить ADSL-интерфейсы тех pvc, которые участвуют 
                // в переадресации IP-TV потоков.
                // Игнорируем существующие активные pvc-интерфейсы, т.к. их состояние мы всё равно
                // не можем изменить, а команда включения может "испортить" соответствующую установку.
                foreach (var lPortMappingGroup in Routine.PortMappingGroups)
                {
                    // PVCs that are already active are skipped because their state cannot be
                    // changed, and an enable command could disturb their setup.
                    foreach (var lPvc in lPortMappingGroup.DeviceMappingPVCs.Where(aPvc => !aPvc.IsActive))
                    {
                        var lDeviceMappingPVC = lPvc;
                        lCommand = AddTelnetCommandToExecute("WAN_NODE_SELECT");
                        lCommand["INDEX"] = lDeviceMappingPVC.DeviceIndex.ToString();
                        AddTelnetCommandToExecute("SET_WAN_NODE_ENABLE_STATE");
                        AddTelnetCommandToExecute("WAN_NODE_SAVE");
                    }
                }

                // Конфигурирование маски доступности IP-DHCP-порта для устройств, к которым
                // подключены data-pvc-интерфейсы.
                string lMask = GetDhcpEnableMask();
                lCommand = AddTelnetCommandToExecute("SET_IP_DHCP_PORTMASK");
                lCommand["PORTMASK"] = lMask;
            }

            /// <summary>
            /// Определяет, какие порты станут доступными для DHCP-protocol-ов.
            /// </summary>
            /// <returns>
            /// Строка, содержащая маску доступности портов.
            /// </returns>
            private string GetDhcpEnableMask()
            {
                // Определить все порты устройства, к которым подключены data-pvc-интерфейсы
                List<IDevicePort> lAllDhcpEnabledPorts = new List<IDevicePort>();

                ServiceType lSelectedPvcType;

                foreach (DevicePortmappingGroup lGroup in Routine.PortMappingGroups)
                {
                    foreach (DeviceExistingPVC lPvc in lGroup.DeviceMappingPVCs)
                    {
                        // A PVC without a recognised configured name has no known service type, so
                        // it cannot turn DHCP on for the group's ports.
                        if (!lPvc.TryGetIxleLixConfiguredPVCName(out lSelectedPvcType))
                        {
                            continue;
                        }

                        // DHCP-компоненты не поддерживают работу с IPTV и VoD-пакетами.
                        if (lSelectedPvcType == ServiceType.IpTv || lSelectedPvcType == ServiceType.VoD)
                        {
                            continue;
                        }

                        // The group's ports are added once for every qualifying PVC in it. The
                        // Contains check keeps each port only once, even when it appears in
                        // several groups or the group has several data PVCs.
                        foreach (IPortMapping lPortMapping in lGroup.PortMappingPorts)
                        {
                            if (!lAllDhcpEnabledPorts.Contains(lPortMapping.DevicePort))
                            {
                                lAllDhcpEnabledPorts.Add(lPortMapping.DevicePort);
                            }
                        }
                    }
                }

                int lMask = 0;
                IConverter lConverter = Routine.CommandFactory.Converters["DHCP_MASK_BIT_NUMBER_CONVERTER"];
                string lPortBitNumberStr;
                int lPortBitNumber;
                foreach (IDevicePort lPort in lAllDhcpEnabledPorts)
                {
                    lPortBitNumberStr = lConverter.Covert(lPort.MappingPortId);
                    // A port whose converter result is null or not an integer adds no bit, so that
                    // port stays out of the mask.
                    if (lPortBitNumberStr != null && int.TryParse(lPortBitNumberStr, out lPortBitNumber))
                    {
                        // Each port sets bit number lPortBitNumber, and the set is deduplicated
                        // above, so no bit is added twice and the sum equals a bitwise OR. For
                        // example, bits 0 and 2 give 1 + 4 = 5, and bits 1 and 4 give 2 + 16 = 18.
                        lMask += (int)Math.Pow(2, lPortBitNumber);
                    }
                }

                // The mask is written as lowercase hex with no prefix. A mask of 18 becomes "12",
                // 255 becomes "ff", and no DHCP-enabled ports give "0".
                return lMask.ToString("x");
            }
        }

        /// <summary>
        /// Определяет генератор команд для телнет-сессии, которые необходимо передать на
        /// устройство для настройки установки параметров вещания IPTV-потоков.
        /// Версия 1.0.
        /// </summary>
        private class CommandGeneratorVersion1 : CommandGenerator
        {
            /// <summary>
            /// Максимальное число груп переадресации устройства.
            /// </summary>
            private const int MaxAdslGroupNum = 10;

            /// <summary>
            /// Создает объект класса {CommandGeneratorVersion1}.
            /// </summary>
            /// <param name="aRoutine">
            /// Процедура, для которой необходимо построить команды телнет-сессии.
            /// </param>
            public CommandGeneratorVersion1(GenerateADSLSetTopBoxMappingCommandsStateRoutine aRoutine)
                : base(aRoutine)
            {
            }

            /// <summary>
            /// Генерирует набор команд для телнет-сессии, которые будут выполнены
            /// для реализации изменения параметров установки.
            /// </summary>
            public override void GenerateCommands()
            {
                Routine.TelnetCommandsToExecute.Clear();

                TelnetCommand lCommand;

                // Построить команды для удаления групп переадресации установленных в
                // устройство.
                for (var i = 1; i <= MaxAdslGroupNum; i++)
                {
                    lCommand = AddTelnetCommandToExecute("TRIPLEPLAY_PORT_MAPPING_DELETE_GROUP");
                    lCommand["INDEX"] = i.ToString();
                }

                // Построить команды для создания групп переадресации.
                // Прочитать присланные группы для переадресации.
                for (var i = 0; i < Routine.PortMappingGroups.Count; i++)
                {
                    var lPortMappingGroup = Routine.PortMappingGroups[i];
                    string lCurrentGroupNumberIndex = (i + 1).ToString();

                    // Построить команды добавления LAN-портов в группу переадресации
                    foreach (var lMappingPort in lPortMappingGroup.PortMappingPorts)
                    {
                        lCommand = AddTelnetCommandToExecute("TRIPLEPLAY_PORT_MAPPING_ADD_PORT_TO_GROUP");
                        lCommand["GROUP_INDEX"] = lCurrentGroupNumberIndex;
                        lCommand["PORT_TYPE"] = lMappingPort.PortGroup;
                        lCommand["PORT_INDEX_IN_TYPE"] = lMappingPort.PortGroupSubIndex.HasValue
                                             ? lMappingPort.PortGroupSubIndex.ToString() : string.Empty;
                    }

                    // Построить команды добавления PVC-потоков в группу переадресации
                    foreach (var lMappingPvcPort in lPortMappingGroup.DeviceMappingPVCs)
                    {
                        var lDeviceMappingPVC = lMappingPvcPort;
                        lCommand = AddTelnetCommandToExecute("TRIPLEPLAY_PORT_MAPPING_ADD_PVC_TO_GROUP");
                        lCommand["GROUP_INDEX"] = lCurrentGroupNumberIndex;
                        lCommand["PVC_INDEX"] = lDeviceMappingPVC.DeviceIndex.ToString();
                    }
                }

                // Построить команду включения функции переадресации.
                lCommand = AddTelnetCommandToExecute("SET_TRIPLEPLAY_PORT_MAPPING_ENABLED");
                lCommand["ENABLED"] = "TRUE";
                AddTelnetCommandToExecute("TRIPLEPLAY_PORT_MAPPING_SAVE");

                // Т.к. на устройство предварительно осуществляется загрузка всех "белых" pvc-каналов,
                // то имеет смысл включить ADSL-интерфейсы тех pvc, которые участвуют 
                // в переадресации IP-TV потоков.
                foreach (var lPortMappingGroup in Routine.PortMappingGroups)
                {
                    // Only inactive PVCs are enabled. Each takes a select, an enable and a save
                    // command.
                    foreach (var lPvc in lPortMappingGroup.DeviceMappingPVCs.Where(aPvc=>!aPvc.IsActive))
                    {
                        var lDeviceMappingPVC = lPvc;
                        lCommand = AddTelnetCommandToExecute("WAN_NODE_SELECT");
                        lCommand["INDEX"] = lDeviceMappingPVC.DeviceIndex.ToString();
                        AddTelnetCommandToExecute("SET_WAN_NODE_ENABLE_STATE");
                        AddTelnetCommandToExecute("WAN_NODE_SAVE");
                    }
                }

                // Включить функцию igmp на устройстве
                AddTelnetCommandToExecute("TRIPLEPLAY_SET_IGMP_SETTINGS");
            }
        }
        #endregion
    }
}
