/*
 * Implements one page of a UI-driven state machine as a composite workflow activity. On Execute it
 * sends a UIRequest to the IUIService, records itself on the enclosing state machine's history
 * stack, and stays Executing. The request carries the model object, the view keys, the headers and
 * the commands this state's children accept. The UI answers by putting a UIResponse on a workflow
 * queue named after the activity's qualified name; the queue is created in Initialize and deleted
 * in Uninitialize. The queue handler routes each response to a matching error-command child, to
 * the built-in Back handling, or to a command child matched by name. A matched child runs in its
 * own execution context; when it closes, this activity completes that context and closes itself.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using Ixtanix.UIDrivenStateMachine.Services;
using Ixtanix.UIDrivenStateMachine.Validation;
using System.Workflow.ComponentModel.Compiler;
using System.Linq;
using System.Workflow.Runtime;

namespace Ixtanix.UIDrivenStateMachine
{
    [DesignerAttribute(typeof(global::Ixtanix.UIDrivenStateMachine.Design.UIStateActivityDesigner), typeof(System.ComponentModel.Design.IRootDesigner))]
    [DesignerAttribute(typeof(global::Ixtanix.UIDrivenStateMachine.Design.UIStateActivityDesigner), typeof(System.ComponentModel.Design.IDesigner))]
    [ActivityValidator(typeof(UIStateActivityValidator))]
    public class UIStateActivity : CompositeActivity
    {
        /// <summary>
        /// Groups every UI property under one property-grid category.
        /// </summary>
        private const string cUICommunicationCategoryName = "UI communication";

        #region Model object
        /// <summary>
        /// ModelObject is registered with Default options, making it an instance property whose
        /// value can change while the workflow runs; the other UI properties are registered as
        /// Metadata and are fixed at design time.
        /// </summary>
        public static readonly DependencyProperty ModelObjectProperty =
            DependencyProperty.Register(
                "ModelObject",
                typeof(object),
                typeof(UIStateActivity),
                new PropertyMetadata(null, DependencyPropertyOptions.Default));
        [DescriptionAttribute("Object to be edited. Usually it is a property of the workflow.")]
        [CategoryAttribute(cUICommunicationCategoryName)]
        public object ModelObject
        {
            get { return GetValue(ModelObjectProperty); }
            set { SetValue(ModelObjectProperty, value); }
        }
        #endregion

        #region ViewModelKey
        public static readonly DependencyProperty ViewModelKeyProperty =
            DependencyProperty.Register(
                "ViewModelKey",
                typeof(string),
                typeof(UIStateActivity),
                new PropertyMetadata(null, DependencyPropertyOptions.Metadata));
        [CategoryAttribute(cUICommunicationCategoryName)]
        [DescriptionAttribute("A Key used to translate Model object into appropriate view model object. If value of this property is not specified, the ModelObject's type full name will be used to find a related view model.")]
        public string ViewModelKey
        {
            get { return (string)GetValue(ViewModelKeyProperty); }
            set { SetValue(ViewModelKeyProperty, value); }
        }
        #endregion

        #region DataTemplateKey
        /// <summary>
        /// Passed unchanged into the UIRequest; a null value is sent as null.
        /// </summary>
        public static readonly DependencyProperty DataTemplateKeyProperty =
            DependencyProperty.Register(
                "DataTemplateKey",
                typeof(string),
                typeof(UIStateActivity),
                new PropertyMetadata(null, DependencyPropertyOptions.Metadata));
        [DescriptionAttribute("The data template key used to get appropriate view for selected view model. If value of this property is not specified, a default view for selected view will be used."), CategoryAttribute(cUICommunicationCategoryName)]
        public string DataTemplateKey
        {
            get { return (string)GetValue(DataTemplateKeyProperty); }
            set { SetValue(DataTemplateKeyProperty, value); }
        }
        #endregion

        #region AllowBack
        /// <summary>
        /// Defaults to true, so every state offers Back unless it is turned off.
        /// </summary>
        public static readonly DependencyProperty IsBackAllowedProperty =
            DependencyProperty.Register(
                "IsBackAllowed",
                typeof(bool),
                typeof(UIStateActivity),
                new PropertyMetadata(true, DependencyPropertyOptions.Metadata));
        [DescriptionAttribute("If this property is true, the Back command will be enabled and user could return to previous UIState."), CategoryAttribute(cUICommunicationCategoryName)]
        public bool IsBackAllowed
        {
            get { return (bool)GetValue(IsBackAllowedProperty); }
            set { SetValue(IsBackAllowedProperty, value); }
        }
        #endregion

        #region AddToHistory
        /// <summary>
        /// Defaults to true; when it is false, Execute leaves the history stack untouched and
        /// ExecuteBackCommand changes how it counts and pops entries.
        /// </summary>
        public static readonly DependencyProperty DoAddToHistoryProperty =
            DependencyProperty.Register(
                "DoAddToHistory",
                typeof(bool),
                typeof(UIStateActivity),
                new PropertyMetadata(true, DependencyPropertyOptions.Metadata));
        [DescriptionAttribute("If this property is true, the Back command will be enabled and user could return to previous UIState."), CategoryAttribute(cUICommunicationCategoryName)]
        public bool DoAddToHistory
        {
            get { return (bool)GetValue(DoAddToHistoryProperty); }
            set { SetValue(DoAddToHistoryProperty, value); }
        }
        #endregion

        #region HeaderResourceId
        /// <summary>
        /// HeaderResourceId and SubHeaderResourceId are only forwarded in the request; this class
        /// never resolves them.
        /// </summary>
        public static readonly DependencyProperty HeaderResourceIdProperty =
            DependencyProperty.Register(
                "HeaderResourceId",
                typeof(string),
                typeof(UIStateActivity),
                new PropertyMetadata(null, DependencyPropertyOptions.Metadata));
        [CategoryAttribute(cUICommunicationCategoryName)]
        [DescriptionAttribute("The header resource ID that should be displayed on UI page corresponding to this UIState.")]
        public string HeaderResourceId
        {
            get { return (string)GetValue(HeaderResourceIdProperty); }
            set { SetValue(HeaderResourceIdProperty, value); }
        }
        #endregion

        #region SubHeaderResourceId
        public static readonly DependencyProperty SubHeaderResourceIdProperty =
            DependencyProperty.Register(
                "SubHeaderResourceId",
                typeof(string),
                typeof(UIStateActivity),
                new PropertyMetadata(null, DependencyPropertyOptions.Metadata));
        [DescriptionAttribute("The sub-header resource ID that should be displayed on UI page corresponding to this UIState."), CategoryAttribute(cUICommunicationCategoryName)]
        public string SubHeaderResourceId
        {
            get { return (string)GetValue(SubHeaderResourceIdProperty); }
            set { SetValue(SubHeaderResourceIdProperty, value); }
        }
        #endregion

        #region Initialize/Uninitialize

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        /// <param name="aServiceProvider">The service provider.</param>
        protected override void Initialize(IServiceProvider aServiceProvider)
        {
            Trace.WriteLine(string.Format("Entered into UIStateActivity.Initialize named '{0}'", QualifiedName));
            base.Initialize(aServiceProvider);

            // The queue must exist before Execute sends the request, so the UI's reply has a place
            // to land.
            var lWorkflowQueuingService = aServiceProvider.GetService(typeof(WorkflowQueuingService)) as WorkflowQueuingService;

            // Only an instance for which IsDynamicActivity is true subscribes to the queue, so the
            // handler is attached to the running instance rather than to the template.
            if (IsDynamicActivity)
            {
                // An existing queue of the same name is reused instead of being recreated; the
                // false argument makes a newly created queue non-transactional.
                WorkflowQueue lWorkflowQueue = lWorkflowQueuingService.Exists(UIResponseQueueName)
                    ? lWorkflowQueuingService.GetWorkflowQueue(UIResponseQueueName)
                    : lWorkflowQueuingService.CreateWorkflowQueue(UIResponseQueueName, false);
                // This handler, not Execute, drives all further progress: nothing closes the
                // activity until a response arrives.
                lWorkflowQueue.QueueItemAvailable += UIResponseQueueItemAvailable;
            }

            Trace.WriteLine(string.Format("Exited from UIStateActivity.Initialize named '{0}'", QualifiedName));
        }

        /// <summary>
        /// Executes the specified execution context.
        /// </summary>
        /// <param name="aExecutionContext">The execution context.</param>
        /// <returns></returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext aExecutionContext)
        {
            Trace.WriteLine(string.Format("Entered into UIStateActivity.Execute named '{0}'", QualifiedName));
            base.Execute(aExecutionContext);
            // The page request goes out before this state is pushed onto history, and Executing is
            // returned so that the activity waits for a queue item instead of closing.
            ShowPage(aExecutionContext);
            PushUIStateToHistoryStack();
            Trace.WriteLine(string.Format("Exited from UIStateActivity.Execute named '{0}'", QualifiedName));
            return ActivityExecutionStatus.Executing;
        }

        /// <summary>
        /// Uninitializes this instance.
        /// </summary>
        /// <param name="aServiceProvider">The service provider.</param>
        protected override void Uninitialize(IServiceProvider aServiceProvider)
        {
            Trace.WriteLine(string.Format("Entered into UIStateActivity.Uninitialize named '{0}'", QualifiedName));

            var lWorkflowQueuingService = aServiceProvider.GetService(typeof(WorkflowQueuingService)) as WorkflowQueuingService;
            // The Exists check lets Uninitialize run whether or not Initialize created the queue.
            if (lWorkflowQueuingService.Exists(UIResponseQueueName))
            {
                lWorkflowQueuingService.DeleteWorkflowQueue(UIResponseQueueName);
            }

            base.Uninitialize(aServiceProvider);
            Trace.WriteLine(string.Format("Exited from UIStateActivity.Uninitialize named '{0}'", QualifiedName));
        }

        private string UIResponseQueueName
        {
            // Because the name equals QualifiedName, each state has its own queue, and the same
            // string is sent to the UI as ResponseQueueName.
            get { return QualifiedName; }
        }

        #endregion

        private void ShowPage(IServiceProvider aServiceProvider)
        {
            Trace.WriteLine(string.Format("Entered into UIStateActivity.ShowPage named '{0}'", QualifiedName));

            var uiService = aServiceProvider.GetService(typeof(IUIService)) as IUIService;
            var childComands = GetChildCommands();
            // ResponseQueueName and WorkflowInstanceId tell the UI where to enqueue its
            // UIResponse; EnabledCommands lists the command names this state will accept.
            var request = new UIRequest { ModelObject = ModelObject, ViewModelKey = ViewModelKey, DataTemplateKey = DataTemplateKey, EnabledCommands = childComands, ResponseQueueName = UIResponseQueueName, WorkflowInstanceId = WorkflowInstanceId, HeaderResourceId = HeaderResourceId, SubHeaderResourceId = SubHeaderResourceId };
            uiService.ShowPage(request);

            Trace.WriteLine(string.Format("Exited from UIStateActivity.ShowPage named '{0}'", QualifiedName));
        }

        /// <summary>
        /// Builds the command names offered to the UI: the Back command first when IsBackAllowed is
        /// set, then each enabled UICommandActivity child's Command in child order. Error-command
        /// children and other activities are skipped, so the list is empty when Back is off and no
        /// command children exist.
        /// </summary>
        private ICollection<string> GetChildCommands()
        {
            Trace.WriteLine(string.Format("Entered into UIStateActivity.GetChildCommands named '{0}'", QualifiedName));

            //Init dynamic commands
            ICollection<string> result = new Collection<string>();
            if (IsBackAllowed)
            {
                result.Add(global::Ixtanix.UIDrivenStateMachine.AllowedCommands.BackCommand);
            }
            // EnabledActivities excludes disabled children, so a disabled command is neither
            // offered here nor matched in ExecuteCommand.
            foreach (Activity activity in EnabledActivities)
            {
                var child = activity as UICommandActivity;
                if (child == null)
                    continue;
                var command = child.Command;

                result.Add(command);
            }

            Trace.WriteLine(string.Format("Exited from UIStateActivity.GetChildCommands named '{0}'", QualifiedName));

            return result;
        }

        /// <summary>
        /// Handles the QueueItemAvailable event of the lWorkflowQueue control.
        /// </summary>
        /// <param name="aSender">The source of the event.</param>
        /// <param name="aEventArgs">The instance containing the event data.</param>
        private void UIResponseQueueItemAvailable(object aSender, QueueEventArgs aEventArgs)
        {
            Trace.WriteLine(string.Format("Entered into UIStateActivity.UIResponseQueueItemAvailable named '{0}'", QualifiedName));

            // The sender is the execution context that raised the queue event; it is passed to
            // every handler below.
            var executionContext = aSender as ActivityExecutionContext;
            UIResponse response = DequeueUIResponse(executionContext);
            // A dequeued item that is not a UIResponse, or a response with an empty command, is
            // dropped and the state keeps waiting.
            if (response == null)
            {
                Trace.WriteLine(string.Format("Exited from UIStateActivity.UIResponseQueueItemAvailable named '{0}'", QualifiedName));
                return;
            }
            var lCommand = response.Command;
            if (string.IsNullOrEmpty(lCommand))
            {
                Trace.WriteLine(string.Format("Exited from UIStateActivity.UIResponseQueueItemAvailable named '{0}'", QualifiedName));
                return;
            }

            // Error responses are routed by ErrorId, so IsError takes precedence over whatever
            // Command holds.
            if (response.IsError)
            {
                ExecuteErrorCommand(executionContext, response);
            }
            else
            {
                // Both sides are upper-cased, so a command that differs from BackCommand only in
                // letter case still takes the Back path; ExecuteCommand receives the upper-cased
                // name.
                var commandName = lCommand.ToUpperInvariant();
                if (commandName != global::Ixtanix.UIDrivenStateMachine.AllowedCommands.BackCommand.ToUpperInvariant())
                    ExecuteCommand(executionContext, commandName);
                else
                    ExecuteBackCommand(executionContext);
            }
            Trace.WriteLine(string.Format("Exited from UIStateActivity.UIResponseQueueItemAvailable named '{0}'", QualifiedName)); 
        }

        private void ExecuteCommand(ActivityExecutionContext aExecutionContext, string aCommand)
        {
            Trace.WriteLine(string.Format("Entered into UIStateActivity.ExecuteCommand named '{0}'", QualifiedName));
            UICommandActivity command;

            // Clears any error left on the model by an earlier error response before a normal
            // command runs.
            SetErrorInfo(null);

            // aCommand arrives upper-cased, so each child's Command is upper-cased before
            // comparing; SingleOrDefault throws InvalidOperationException if two enabled children
            // match.
            command = EnabledActivities.Where(lActivity => lActivity is UICommandActivity && ((UICommandActivity)lActivity).Command.ToUpperInvariant() == aCommand).SingleOrDefault() as UICommandActivity;
            // With no matching child the state stays Executing and waits for another response.
            if (command == null)
            {
                Trace.WriteLine(string.Format("Не найдена активность, ответственная за обработку команды {0}.", aCommand));
                Trace.WriteLine(string.Format("Состояние взаимодействия с пользовательским интерфейсом {0} осталось в состоянии ожидания ответа от пользовательского интерфейса.", QualifiedName));
                Trace.WriteLine(string.Format("Exited from UIStateActivity.ExecuteCommand named '{0}'", QualifiedName));
                return;
            }

            // The child is looked up again by name and run in a new context; ChildActivityClosed
            // closes this state when the child finishes.
            ExecuteChildActivityInNewContext(command.Name, aExecutionContext);
            Trace.WriteLine(string.Format("Exited from UIStateActivity.ExecuteCommand named '{0}'", QualifiedName));
        }

        private void ExecuteBackCommand(ActivityExecutionContext aExecutionContext)
        {
            Trace.WriteLine(string.Format("Entered into UIStateActivity.ExecuteBackCommand named '{0}'", QualifiedName));

            SetErrorInfo(null);

            Trace.WriteLine("Получена предопределённая команда \"Вернуться к предыдущему состоянию\".");
            // The history stack lives on the enclosing state machine and is shared by all of its
            // UI states.
            var lStateMachineActivity = StateMachineTools.FindStateMachine(this);
            // The stack holds no earlier page when its count equals the current page's own
            // entries. For example, History=[Start] means Back from the start page completes the
            // state machine rather than popping.
            if (lStateMachineActivity.History.Count == (DoAddToHistory ? 1 : 0))
            {
                Trace.WriteLine(
                    "Получена предопределённая команда Back, но в стеке истории нет ни одного элемента. Похоже, что последняя отображённая страница является стартовой страницей потока задач, но содержит команду Back.");
                // Moving to the completed state ends the flow instead of popping an empty stack,
                // and this state then closes.
                StateMachineTools.SetState(lStateMachineActivity.CompletedStateName, aExecutionContext);
                aExecutionContext.CloseActivity();
                Trace.WriteLine(string.Format("Exited from UIStateActivity.ExecuteBackCommand named '{0}'", QualifiedName));
                return;
            }

            // The first pop drops the current state and the second yields the state to return to.
            // For example, [A,B,C] becomes [A] with C current, and the machine goes to B; B's
            // Execute then pushes B again, giving [A,B].
            // A state entered with DoAddToHistory false was never pushed, so nothing is dropped.
            if (DoAddToHistory)
                lStateMachineActivity.History.Pop(); //Причина такой тактики: текущее состояние может оказаться нужно позже, для дальнейших переходов.
            // With DoAddToHistory false, only one pop happens; for example, History=[A,B] yields B
            // and leaves [A].
            string lPreviousStateName = lStateMachineActivity.History.Pop();
            // A null or empty name leaves this state open and waiting, even though the entries
            // have already been popped.
            if (!string.IsNullOrEmpty(lPreviousStateName))
            {
                Trace.WriteLine(string.Format("Выполняю переход на состояние {0}, полученное из истории состояний.", lPreviousStateName));
                // The target state is recorded first, and then this state closes so that the
                // machine can move to it.
                StateMachineTools.SetState(lPreviousStateName, aExecutionContext);
                aExecutionContext.CloseActivity();
            }
            else
            {
                Trace.WriteLine("Достигнут конец истории состояний.");
            }
            Trace.WriteLine(string.Format("Exited from UIStateActivity.ExecuteBackCommand named '{0}'", QualifiedName));
        }

        private void ExecuteErrorCommand(ActivityExecutionContext aExecutionContext, UIResponse aUIResponse)
        {
            Trace.WriteLine(string.Format("Entered into UIStateActivity.ExecuteErrorCommand named '{0}'", QualifiedName));

            UIErrorCommandActivity command;
            string lErrorId;

            // An error response must carry ErrorInfo; its ErrorId selects the handler child.
            lErrorId = aUIResponse.ErrorInfo.ErrorId;

            try
            {
                // SingleOrDefault throws InvalidOperationException when two enabled children share
                // the ErrorId; the catch below traces this and leaves the state waiting.
                command = EnabledActivities.Where(lActivity => lActivity is UIErrorCommandActivity && ((UIErrorCommandActivity)lActivity).ErrorId == lErrorId).SingleOrDefault() as UIErrorCommandActivity;
                if (command == null)
                {
                    Trace.WriteLine(string.Format("Не найдена активность, ответственная за обработку ошибки с кодом {0}.", lErrorId));
                    Trace.WriteLine(string.Format("Состояние взаимодействия с пользовательским интерфейсом {0} осталось в состоянии ожидания ответа от пользовательского интерфейса.", QualifiedName));
                    Trace.WriteLine(string.Format("Exited from UIStateActivity.ExecuteErrorCommand named '{0}'", QualifiedName));
                    return;
                }

                // ErrorInfo is written to the model only once a handler is found, so the handler
                // can read it while it runs; an unmatched error leaves the earlier value in place.
                SetErrorInfo(aUIResponse.ErrorInfo);

                ExecuteChildActivityInNewContext(command.Name, aExecutionContext);

                Trace.WriteLine(string.Format("Exited from UIStateActivity.ExecuteErrorCommand named '{0}'", QualifiedName));
            }
            catch (InvalidOperationException)
            {
                //В последовательности команд найдены активности обработки команд с одинаковыми кодами ошибок
                Trace.WriteLine(string.Format("Найдено несколько команд для обработки ошибки с идентификатором: {0}.", lErrorId));
                Trace.WriteLine(string.Format("Exited from UIStateActivity.ExecuteErrorCommand named '{0}'", QualifiedName));
            }
        }

        /// <summary>
        /// Only a model object implementing IWorkflowData holds error info; for any other model
        /// this does nothing, and passing null clears the value.
        /// </summary>
        private void SetErrorInfo(ErrorInfo aErrorInfo)
        {
            Trace.WriteLine(string.Format("Entered into UIStateActivity.SetErrorInfo named '{0}'", QualifiedName));

            var lWorkflowData = ModelObject as IWorkflowData;
            if (lWorkflowData != null)
            {
                lWorkflowData.ErrorInfo = aErrorInfo;
            }

            Trace.WriteLine(string.Format("Exited from UIStateActivity.SetErrorInfo named '{0}'", QualifiedName));
        }

        private UIResponse DequeueUIResponse(IServiceProvider aServiceProvider)
        {
            Trace.WriteLine(string.Format("Entered into UIStateActivity.DequeueUIResponse named '{0}'", QualifiedName));

            var lWorkflowQueuingService = aServiceProvider.GetService(typeof(WorkflowQueuingService)) as WorkflowQueuingService;
            // One item is taken per QueueItemAvailable event; the as-cast yields null for anything
            // that is not a UIResponse.
            WorkflowQueue lWorkflowQueue = lWorkflowQueuingService.GetWorkflowQueue(UIResponseQueueName);
            var lUIResponse = lWorkflowQueue.Dequeue() as UIResponse;

            Trace.WriteLine(string.Format("Exited from UIStateActivity.DequeueUIResponse named '{0}'", QualifiedName));
            return lUIResponse; 
        }

        /// <summary>
        /// Creates a fresh execution context from the named child, so the template child stays
        /// untouched and the same command can run again on a later response.
        /// </summary>
        private void ExecuteChildActivityInNewContext(string aChildActivityName, ActivityExecutionContext aParentExecutionContext)
        {            
            Trace.WriteLine(string.Format("Entered into UIStateActivity.ExecuteChildActivityInNewContext named '{0}'", QualifiedName));

            Activity childActivity = StateMachineTools.FindChildByName(this, aChildActivityName);
            ActivityExecutionContextManager mgr = aParentExecutionContext.ExecutionContextManager;
            ActivityExecutionContext newContext = mgr.CreateExecutionContext(childActivity);
            // Closed is hooked on the activity inside the new context, which is the instance that
            // actually runs, not on the template.
            newContext.Activity.Closed += ChildActivityClosed;
            newContext.ExecuteActivity(newContext.Activity);

            Trace.WriteLine(string.Format("Exited from UIStateActivity.ExecuteChildActivityInNewContext named '{0}'", QualifiedName));
        }

        /// <summary>
        /// Runs when a child finishes. It unhooks both handlers so no further responses reach this
        /// state, completes the child's context, and closes this state when the child was a command
        /// or error command.
        /// </summary>
        private void ChildActivityClosed(object aSender, ActivityExecutionStatusChangedEventArgs aEventArgs)
        {
            Trace.WriteLine(string.Format("Entered into UIStateActivity.ChildActivityClosed named '{0}'", QualifiedName));

            Activity closedActivity = aEventArgs.Activity;
            closedActivity.Closed -= ChildActivityClosed;
            var context = aSender as ActivityExecutionContext;
            var service = context.GetService<WorkflowQueuingService>();
            var queue = service.GetWorkflowQueue(UIResponseQueueName);
            // Removing the queue handler before closing stops a late response from starting
            // another command.
            queue.QueueItemAvailable -= UIResponseQueueItemAvailable;
            ActivityExecutionContextManager mgr = context.ExecutionContextManager;
            ActivityExecutionContext childContext = mgr.GetExecutionContext(closedActivity);
            // Completing the child context removes it from the manager; the child is already
            // closed at this point.
            mgr.CompleteExecutionContext(childContext);
            if (closedActivity is UICommandActivity || closedActivity is UIErrorCommandActivity)
                context.CloseActivity();

            Trace.WriteLine(string.Format("Exited from UIStateActivity.ChildActivityClosed named '{0}'", QualifiedName));
        }

        private void PushUIStateToHistoryStack()
        {
            // With DoAddToHistory false the state is never pushed; ExecuteBackCommand accounts for
            // this when it counts and pops entries.
            if (!this.DoAddToHistory)
                return; //add nothing to history.

            Trace.WriteLine(string.Format("Entered into UIStateActivity.PushUIStateToHistoryStack named '{0}'", QualifiedName));
            var lStateMachineActivity = StateMachineTools.FindStateMachine(this);
            // The qualified name pushed here is the same name that SetState later receives when
            // Back returns to this state.
            lStateMachineActivity.History.Push(QualifiedName);
            Trace.WriteLine(string.Format("Exited from UIStateActivity.PushUIStateToHistoryStack named '{0}'", QualifiedName));
        }

    }
}
