/*
 * A workflow designer for a state-machine container that keeps its drawn connectors and the
 * TargetStateName values of four child activity kinds (UICommandActivity, UIErrorCommandActivity,
 * SetStateActivity, RoutineCommandActivity) in step in both directions. When the model changes,
 * through a contained-activity change, an activity change or a child reporting a new target,
 * ReevaluateConnectors walks every such source at any depth, resolves its target by name and adds
 * or removes connectors to match. When the user edits connectors instead, the connector-changed
 * and connector-removed handlers write the new target name, or an empty one, back into the source
 * activity. The IsInConnectorsReevaluation flag links the two paths: it is raised while
 * reevaluation adds and removes connectors, so the connector handlers skip their work and do not
 * feed changes back into the model. Activity removal clears any target that points at a removed
 * state, and layout sizes the container to enclose its children.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using Ixtanix.UIDrivenStateMachine.Validation;

namespace Ixtanix.UIDrivenStateMachine.Design
{
    /// <summary>
    /// Designer attached to the state-machine activity itself; the command and set-state children
    /// it manages are the sources of every connector it draws.
    /// </summary>
    public class UIDrivenStateMachineActivityDesigner : FreedomActivityDesigner
    {  
        /// <summary>
        /// Accepts an insertion only when the base designer accepts it and every activity to insert
        /// passes CommonValidator.IsChildValid with this designer's activity as parent; the loop
        /// stops at the first rejected child, so one invalid activity rejects the whole batch.
        /// </summary>
        public override Boolean CanInsertActivities(HitTestInfo aInsertLocation, ReadOnlyCollection<Activity> aActivitiesToInsert)
        {
            Trace.WriteLine("###### Начато выполнение метода UIDrivenStateMachineActivityDesigner.CanInsertActivities.");

            if (aInsertLocation == null)
            {
                throw new ArgumentNullException("aInsertLocation");
            }

            if (aActivitiesToInsert == null)
            {
                throw new ArgumentNullException("aActivitiesToInsert");
            }

            // The base decision comes first, and the per-child validation runs only when the base
            // has already allowed the drop.
            Boolean lIsValid = base.CanInsertActivities(aInsertLocation, aActivitiesToInsert);

            if (lIsValid)
            {
                CompositeActivity lParentActivity = this.Activity as CompositeActivity;

                foreach (Activity lChildActivity in aActivitiesToInsert)
                {
                    if (!CommonValidator.IsChildValid(lParentActivity, lChildActivity))
                    {
                        lIsValid = false;
                        break;
                    }
                }
            }

            Trace.WriteLine("###### Завершено выполнение метода UIDrivenStateMachineActivityDesigner.CanInsertActivities.");

            return lIsValid;
        }

        /// <summary>
        /// Before the activities are removed, clears the target of every connector source in the
        /// whole designer tree whose target names one of the removed activities. Sources are
        /// gathered from this container at any depth, not only from the removed set. Only the
        /// activities passed in are matched, so a state nested inside a removed composite is
        /// matched only if it is itself in the collection. Clearing happens before
        /// base.RemoveActivities, while the removed activities are still present.
        /// </summary>
        public override void RemoveActivities(ReadOnlyCollection<Activity> aActivitiesToRemove)
        {
            Trace.WriteLine("###### Начато выполнение метода UIDrivenStateMachineActivityDesigner.RemoveActivities.");

            Collection<ActivityDesigner> lConnectorSources = new Collection<ActivityDesigner>();
            FindAllConnectorSources(this, lConnectorSources);

            foreach (ActivityDesigner lConnectorSource in lConnectorSources)
            {
                Activity lActivity = lConnectorSource.Activity;
                if (lActivity is UICommandActivity)
                {
                    UICommandActivity lCommandActivity = (UICommandActivity)lActivity;
                    String lTargetActivityName = lCommandActivity.TargetStateName;
                    if (!String.IsNullOrEmpty(lTargetActivityName))
                    {
                        // Matches on QualifiedName. For example, if a command targets "StateB" and
                        // the removed set holds activities named "StateB" and "StateC", the single
                        // match is found and the target becomes empty; SingleOrDefault throws if
                        // two removed activities share the name.
                        Activity lTargetActivity = aActivitiesToRemove.Where(lActivity2 => lActivity2.QualifiedName == lTargetActivityName).SingleOrDefault();
                        if (lTargetActivity != null)
                        {
                            lCommandActivity.TargetStateName = String.Empty;
                        }
                    }
                }
                else if (lActivity is UIErrorCommandActivity)
                {
                    UIErrorCommandActivity lErrorCommandActivity = (UIErrorCommandActivity)lActivity;
                    String lTargetActivityName = lErrorCommandActivity.TargetStateName;
                    if (!String.IsNullOrEmpty(lTargetActivityName))
                    {
                        Activity lTargetActivity = aActivitiesToRemove.Where(lActivity2 => lActivity2.QualifiedName == lTargetActivityName).SingleOrDefault();
                        if (lTargetActivity != null)
                        {
                            lErrorCommandActivity.TargetStateName = String.Empty;
                        }
                    }
                }
                else if (lActivity is RoutineCommandActivity)
                {
                    RoutineCommandActivity lRoutineCommandActivity = (RoutineCommandActivity)lActivity;
                    String lTargetActivityName = lRoutineCommandActivity.TargetStateName;
                    if (!String.IsNullOrEmpty(lTargetActivityName))
                    {
                        Activity lTargetActivity = aActivitiesToRemove.Where(lActivity2 => lActivity2.QualifiedName == lTargetActivityName).SingleOrDefault();
                        if (lTargetActivity != null)
                        {
                            lRoutineCommandActivity.TargetStateName = String.Empty;
                        }
                    }
                }
                else if (lActivity is SetStateActivity)
                {
                    SetStateActivity lSetStateActivity = (SetStateActivity)lActivity;
                    String lTargetActivityName = lSetStateActivity.TargetStateName;
                    if (!String.IsNullOrEmpty(lTargetActivityName))
                    {
                        Activity lTargetActivity = aActivitiesToRemove.Where(lActivity2 => lActivity2.QualifiedName == lTargetActivityName).SingleOrDefault();
                        if (lTargetActivity != null)
                        {
                            lSetStateActivity.TargetStateName = String.Empty;
                        }
                    }
                }
            }

            // Base removal runs only after all affected targets have been cleared.
            base.RemoveActivities(aActivitiesToRemove);

            Trace.WriteLine("###### Завершено выполнение метода UIDrivenStateMachineActivityDesigner.RemoveActivities.");
        }

        /// <summary>
        /// Returns an empty read-only collection for every edge, so the container itself offers no
        /// connection points; connectors run only between the designers of its children.
        /// </summary>
        public override ReadOnlyCollection<ConnectionPoint> GetConnectionPoints(DesignerEdges aEdges)
        {
            Collection<ConnectionPoint> lResultingConnectionPoints = new Collection<ConnectionPoint>();
            ReadOnlyCollection<ConnectionPoint> lResult = new ReadOnlyCollection<ConnectionPoint>(lResultingConnectionPoints);
            return lResult;
        }        

        #region Свойства

        /// <summary>
        /// Draws connectors behind the child designers rather than over them.
        /// </summary>
        protected override Boolean ShowConnectorsInForeground
        {
            get { return false; }
        }

        #endregion

        #region Переопределённые события

        /// <summary>
        /// Only delegates to the base; no extra setup is done on initialization.
        /// </summary>
        protected override void Initialize(Activity aActivity)
        {
            base.Initialize(aActivity);
        }

        /// <summary>
        /// Ignores the size computed by the base layout and returns the larger of MinimumSize and
        /// the furthest right and bottom edges of the contained designers. For example, with a
        /// minimum of 200x100 and one child whose bounds end at right 350 and bottom 80, the result
        /// is 350x100.
        /// </summary>
        protected override Size OnLayoutSize(ActivityDesignerLayoutEventArgs aEventArgs)
        {
            Trace.WriteLine("###### Начато выполнение метода UIDrivenStateMachineActivityDesigner.OnLayoutSize.");

            // The base layout is still run for its side effects, but its returned size is
            // discarded.
            base.OnLayoutSize(aEventArgs);

            Int32 lWidth = this.MinimumSize.Width;
            Int32 lHeight = this.MinimumSize.Height;
            foreach (ActivityDesigner lActivityDesigner in this.ContainedDesigners)
            {
                lWidth = lActivityDesigner.Bounds.Right > lWidth ? lActivityDesigner.Bounds.Right : lWidth;
                lHeight = lActivityDesigner.Bounds.Bottom > lHeight ? lActivityDesigner.Bounds.Bottom : lHeight;
            }

            Size lResult = new Size(lWidth, lHeight);

            Trace.WriteLine("###### Завершено выполнение метода UIDrivenStateMachineActivityDesigner.OnLayoutSize.");

            return lResult;
        }

        /// <summary>
        /// Any change to this activity triggers a full connector rebuild once the base handler has
        /// run.
        /// </summary>
        protected override void OnActivityChanged(ActivityChangedEventArgs aEventArgs)
        {
            Trace.WriteLine("###### Начато выполнение метода UIDrivenStateMachineActivityDesigner.OnActivityChanged.");

            base.OnActivityChanged(aEventArgs);

            ReevaluateConnectors();

            Trace.WriteLine("###### Завершено выполнение метода UIDrivenStateMachineActivityDesigner.OnActivityChanged.");
        }

        /// <summary>
        /// Adding, removing or replacing contained activities rebuilds connectors so that new
        /// sources gain theirs and connectors to vanished designers are dropped.
        /// </summary>
        protected override void OnContainedActivitiesChanged(ActivityCollectionChangeEventArgs aEventArgs)
        {
            Trace.WriteLine("###### Начато выполнение метода UIDrivenStateMachineActivityDesigner.OnContainedActivitiesChanged.");

            base.OnContainedActivitiesChanged(aEventArgs);

            ReevaluateConnectors();

            Trace.WriteLine("###### Завершено выполнение метода UIDrivenStateMachineActivityDesigner.OnContainedActivitiesChanged.");
        }

        /// <summary>
        /// Every connector this designer creates, whether drawn by the user or added during
        /// reevaluation, is a PointerConnector.
        /// </summary>
        protected override Connector CreateConnector(ConnectionPoint aSource, ConnectionPoint aTarget)
        {
            Trace.TraceInformation("###### Начато выполнение метода UIDrivenStateMachineActivityDesigner.CreateConnector");

            Connector lConnector = new PointerConnector(aSource, aTarget);

            Trace.WriteLine("Создан коннектор:");
            Trace.WriteLine(lConnector.ToString());

            Trace.WriteLine("###### Завершено выполнение метода UIDrivenStateMachineActivityDesigner.CreateConnector.");

            return lConnector;
        }

        /// <summary>
        /// While reevaluation is adding connectors, the handler returns before calling the base, so
        /// neither the base handler nor the action refresh runs for those connectors.
        /// </summary>
        protected override void OnConnectorAdded(ConnectorEventArgs aEventArgs)
        {
            if (IsInConnectorsReevaluation)
            {
                return;
            }

            Trace.WriteLine("###### Начато выполнение метода UIDrivenStateMachineActivityDesigner.OnConnectorAdded.");

            base.OnConnectorAdded(aEventArgs);

            Connector lConnector = aEventArgs.Connector;
            Trace.WriteLine("Добавлен коннектор:");
            Trace.WriteLine(lConnector.ToString());

            // Refreshes the designer actions of the source designer, since the connector it gained
            // changes what its actions show.
            StateMachineTools.RefreshDesignerActions(aEventArgs.Connector.Source.AssociatedDesigner);

            Trace.WriteLine("###### Завершено выполнение метода UIDrivenStateMachineActivityDesigner.OnConnectorAdded.");
        }

        /// <summary>
        /// When the user removes a connector, the source activity's target is cleared so the model
        /// no longer names a state. During reevaluation the handler returns at once, because the
        /// model is already the source of truth there.
        /// </summary>
        protected override void OnConnectorRemoved(ConnectorEventArgs aEventArgs)
        {
            if (IsInConnectorsReevaluation)
            {
                return;
            }

            Trace.WriteLine("###### Начато выполнение метода UIDrivenStateMachineActivityDesigner.OnConnectorRemoved.");

            // The source activity must be one of the four connector-source kinds; any other kind
            // throws before the base handler runs.
            Activity lSourceActivity = aEventArgs.Connector.Source.AssociatedDesigner.Activity;
            if (lSourceActivity is UICommandActivity)
            {
                UICommandActivity lUICommandActivity = (UICommandActivity)lSourceActivity;
                lUICommandActivity.TargetStateName = String.Empty;
            }
            else if (lSourceActivity is UIErrorCommandActivity)
            {
                UIErrorCommandActivity lUIErrorCommandActivity = (UIErrorCommandActivity)lSourceActivity;
                lUIErrorCommandActivity.TargetStateName = String.Empty;
            }
            else if (lSourceActivity is SetStateActivity)
            {
                SetStateActivity lSetStateActivity = (SetStateActivity)lSourceActivity;
                lSetStateActivity.TargetStateName = String.Empty;
            }
            else if (lSourceActivity is RoutineCommandActivity)
            {
                RoutineCommandActivity lRoutineCommandActivity = (RoutineCommandActivity)lSourceActivity;
                lRoutineCommandActivity.TargetStateName = String.Empty;
            }
            else
            {
                throw new InvalidOperationException("Unknown Activity type has been found.");
            }

            Connector lConnector = aEventArgs.Connector;
            Trace.WriteLine("Удалён коннектор:");
            Trace.WriteLine(lConnector.ToString());
            // The base handler is called only after the target has been cleared in the model.
            base.OnConnectorRemoved(aEventArgs);

            StateMachineTools.RefreshDesignerActions(aEventArgs.Connector.Source.AssociatedDesigner);

            Trace.WriteLine("###### Завершено выполнение метода UIDrivenStateMachineActivityDesigner.OnConnectorRemoved.");
        }

        /// <summary>
        /// When the user reattaches a connector, the source activity's TargetStateName is set to
        /// the QualifiedName of the activity behind the connector's new target designer. The
        /// handler is skipped during reevaluation, like the add and remove handlers.
        /// </summary>
        protected override void OnConnectorChanged(ConnectorEventArgs aEventArgs)
        {
            if (IsInConnectorsReevaluation)
            {
                return;
            }

            Trace.WriteLine("###### Начато выполнение метода UIDrivenStateMachineActivityDesigner.OnConnectorChanged.");

            Connector lConnector = aEventArgs.Connector;
            Trace.WriteLine("Изменён коннектор:");
            Trace.WriteLine(lConnector.ToString());

            base.OnConnectorChanged(aEventArgs);

            Activity lSourceActivity = aEventArgs.Connector.Source.AssociatedDesigner.Activity;
            // The name is read from the target designer's activity after the base handler has run,
            // so it reflects where the connector now points.
            String lTargetActivityName = aEventArgs.Connector.Target.AssociatedDesigner.Activity.QualifiedName;

            if (lSourceActivity is UICommandActivity)
            {
                UICommandActivity lUICommandActivity = (UICommandActivity)lSourceActivity;
                lUICommandActivity.TargetStateName = lTargetActivityName;
            }
            else if (lSourceActivity is UIErrorCommandActivity)
            {
                UIErrorCommandActivity lUIErrorCommandActivity = (UIErrorCommandActivity)lSourceActivity;
                lUIErrorCommandActivity.TargetStateName = lTargetActivityName;
            }
            else if (lSourceActivity is SetStateActivity)
            {
                SetStateActivity lSetStateActivity = (SetStateActivity)lSourceActivity;
                lSetStateActivity.TargetStateName = lTargetActivityName;
            }
            else if (lSourceActivity is RoutineCommandActivity)
            {
                RoutineCommandActivity lRoutineCommandActivity = (RoutineCommandActivity)lSourceActivity;
                lRoutineCommandActivity.TargetStateName = lTargetActivityName;
            }
            else
            {
                // Throws for any source that is not one of the four connector-source kinds, after
                // the base handler has already run.
                throw new InvalidOperationException("Unknown Activity type has been found.");
            }

            StateMachineTools.RefreshDesignerActions(aEventArgs.Connector.Source.AssociatedDesigner);

            Trace.WriteLine("###### Завершено выполнение метода UIDrivenStateMachineActivityDesigner.OnConnectorChanged.");
        }

        #endregion

        #region Приватные события

        /// <summary>
        /// Entry point for a child activity whose target state has changed. The argument is not
        /// used; all connectors in the container are rebuilt, not only those of the given activity.
        /// </summary>
        internal void ChildActivityTargetStateChanged(Activity aActivity)
        {
            Trace.WriteLine("###### Начато выполнение метода UIDrivenStateMachineActivityDesigner.ChildActivityTargetStateChanged.");

            ReevaluateConnectors();

            Trace.WriteLine("###### Завершено выполнение метода UIDrivenStateMachineActivityDesigner.ChildActivityTargetStateChanged.");
        }

        #endregion      
  
        #region Методы

        /// <summary>
        /// True only for the span of ReevaluateConnectors; the three connector event handlers check
        /// it so that connectors added or removed by reevaluation are not written back into the
        /// activities' target names.
        /// </summary>
        private Boolean IsInConnectorsReevaluation { get; set; }

        /// <summary>
        /// Makes the drawn connectors match the model. For each source it reads the target name,
        /// resolves it and ensures a single connector to that target. When the name is empty, all
        /// of the source's connectors are removed. When the name does not resolve, the source's
        /// connectors are left as they are. Each source's designer actions are refreshed
        /// afterwards.
        /// </summary>
        private void ReevaluateConnectors()
        {
            Trace.WriteLine("###### Начато выполнение метода UIDrivenStateMachineActivityDesigner.ReevaluateConnectors.");

            // Raised before any connector is added or removed so that the resulting OnConnector*
            // callbacks return early.
            IsInConnectorsReevaluation = true;
            Collection<ActivityDesigner> lConnectorSources = new Collection<ActivityDesigner>();

            FindAllConnectorSources(this, lConnectorSources);

            foreach (ActivityDesigner lActivityDesigner in lConnectorSources)
            {
                Trace.WriteLine(String.Format("Обрабатывается исходная активность '{0}'.", lActivityDesigner.Activity.Name));

                String lTargetStateName = GetTargetStateName(lActivityDesigner);
                if (!String.IsNullOrEmpty(lTargetStateName))
                {
                    // The name is resolved through this state machine's activity, so only
                    // activities reachable from it by that name can become targets.
                    Activity lTargetStateActivity = this.Activity.GetActivityByName(lTargetStateName);
                    if (lTargetStateActivity != null)
                    {
                        Trace.WriteLine(String.Format("Найдена целевая активность '{0}'.", lTargetStateName));

                        // The target's designer is needed because connectors join designers, not
                        // activities.
                        ActivityDesigner lTargetDesigner = StateMachineTools.GetDesignerForActivity(lTargetStateActivity);

                        Connector lConnector = FindConnector(lActivityDesigner, lTargetDesigner);
                        // No connector to the right target exists yet, so any stale connectors of
                        // this source are removed first and a fresh one is added. That leaves
                        // exactly one.
                        if (lConnector == null)
                        {
                            Trace.WriteLine("Коннектора между исходной и целевой активностью нет.");

                            RemoveConnectorsForSourceDesigner(lActivityDesigner);
                            // New connectors always leave from the right edge of the source and
                            // enter the left edge of the target, both at connection-point index 0.
                            ConnectionPoint lSourceConnectionPoint = new ConnectionPoint(lActivityDesigner, DesignerEdges.Right, 0);
                            ConnectionPoint lTargetConnectionPoint = new ConnectionPoint(lTargetDesigner, DesignerEdges.Left, 0);
                            AddConnector(lSourceConnectionPoint, lTargetConnectionPoint);

                            Trace.WriteLine(String.Format("Добавлен коннектор между активностью '{0}' и '{1}'.", lSourceConnectionPoint.AssociatedDesigner.Activity.Name, lTargetConnectionPoint.AssociatedDesigner.Activity.Name));
                        }
                        else
                        {
                            Trace.WriteLine("Коннектора между исходной и целевой активностью найден.");

                            // A matching connector already exists; every other connector from this
                            // source, including duplicates to the same target, is removed, and the
                            // one FindConnector returned is kept.
                            Collection<Connector> lDeletedConnectors = FindConnectorsForSourceDesigner(lActivityDesigner);

                            foreach (Connector lDeletedConnector in lDeletedConnectors)
                            {
                                if (lDeletedConnector != lConnector)
                                {
                                    RemoveConnector(lDeletedConnector);
                                    Trace.WriteLine("Удаляем коннектор:");
                                    Trace.WriteLine(lDeletedConnector.ToString());
                                }
                            }
                        }
                    }
                    else
                    {
                        Trace.WriteLine(String.Format("Не найдена целевая активность '{0}'.", lTargetStateName));
                    }
                }
                else
                {
                    // An empty or null target name means the source should have no connector, so
                    // all of its connectors are removed.
                    RemoveConnectorsForSourceDesigner(lActivityDesigner);
                }

                // Runs for every source, whichever branch was taken, so its actions reflect the
                // connector state just set.
                StateMachineTools.RefreshDesignerActions(lActivityDesigner);
            }

            // Lowered only after all sources are processed; connector events arriving from then on
            // are treated as user edits again.
            IsInConnectorsReevaluation = false;

            Trace.WriteLine("###### Завершено выполнение метода UIDrivenStateMachineActivityDesigner.ReevaluateConnectors.");
        }

        /// <summary>
        /// Depth-first, pre-order walk that appends the designer of every descendant whose activity
        /// is one of the four connector-source kinds. It recurses into every child, including
        /// sources themselves, so sources nested inside other composites are found. The starting
        /// designer is never added, and a non-composite designer ends the walk at once.
        /// </summary>
        private static void FindAllConnectorSources(ActivityDesigner aActivityDesigner, ICollection<ActivityDesigner> aConnectorSources)
        {
            Trace.WriteLine("###### Начато выполнение метода UIDrivenStateMachineActivityDesigner.FindAllConnectorSources.");

            CompositeActivityDesigner lparentDesigner = aActivityDesigner as CompositeActivityDesigner;
            if (lparentDesigner == null)
            {
                return;
            }

            foreach (ActivityDesigner lChildActivityDesigner in lparentDesigner.ContainedDesigners)
            {
                if (lChildActivityDesigner.Activity is UICommandActivity || lChildActivityDesigner.Activity is UIErrorCommandActivity || lChildActivityDesigner.Activity is SetStateActivity || lChildActivityDesigner.Activity is RoutineCommandActivity)
                {
                    aConnectorSources.Add(lChildActivityDesigner);
                }

                FindAllConnectorSources(lChildActivityDesigner, aConnectorSources);
            }

            Trace.WriteLine("###### Завершено выполнение метода UIDrivenStateMachineActivityDesigner.FindAllConnectorSources.");
        }

        /// <summary>
        /// Collects the connectors of this designer whose source end belongs to the given designer.
        /// Callers get a separate collection, so they can remove connectors from this designer
        /// while looping over it.
        /// </summary>
        private Collection<Connector> FindConnectorsForSourceDesigner(ActivityDesigner aSource)
        {
            Trace.WriteLine("###### Начато выполнение метода UIDrivenStateMachineActivityDesigner.FindConnectorsForSourceDesigner.");

            Collection<Connector> lResult = new Collection<Connector>();
            foreach (Connector lConnector in Connectors)
            {
                if (lConnector.Source.AssociatedDesigner == aSource)
                {
                    lResult.Add(lConnector);
                }
            }

            Trace.WriteLine("###### Завершено выполнение метода UIDrivenStateMachineActivityDesigner.FindConnectorsForSourceDesigner.");
            
            return lResult;
        }

        /// <summary>
        /// Returns the first connector of this designer running from the given source designer to
        /// the given target designer, or null when there is none; matching compares designer
        /// references, not names.
        /// </summary>
        private Connector FindConnector(ActivityDesigner aSource, ActivityDesigner aTarget)
        {
            Trace.WriteLine("###### Начато выполнение метода UIDrivenStateMachineActivityDesigner.FindConnector.");

            Connector lConnector = null;

            foreach (Connector lConnector2 in Connectors)
            {
                if (lConnector2.Source.AssociatedDesigner == aSource && lConnector2.Target.AssociatedDesigner == aTarget)
                {
                    lConnector = lConnector2;
                    break;
                }
            }

            Trace.WriteLine("###### Завершено выполнение метода UIDrivenStateMachineActivityDesigner.FindConnector.");

            return lConnector;
        }

        /// <summary>
        /// Reads TargetStateName from whichever of the four source kinds the designer's activity is
        /// and may return null or empty. Any other activity type throws. Its only caller passes
        /// designers collected by FindAllConnectorSources, which filters to the same four kinds.
        /// </summary>
        private static String GetTargetStateName(ActivityDesigner aActivityDesigner)
        {
            Trace.WriteLine("###### Начато выполнение метода UIDrivenStateMachineActivityDesigner.GetTargetStateName.");

            String lTargetStateName;

            if (aActivityDesigner.Activity is UICommandActivity)
            {
                lTargetStateName = ((UICommandActivity)aActivityDesigner.Activity).TargetStateName;
            }
            else if (aActivityDesigner.Activity is UIErrorCommandActivity)
            {
                lTargetStateName = ((UIErrorCommandActivity)aActivityDesigner.Activity).TargetStateName;
            }
            else if (aActivityDesigner.Activity is SetStateActivity)
            {
                lTargetStateName = ((SetStateActivity)aActivityDesigner.Activity).TargetStateName;
            }
            else if (aActivityDesigner.Activity is RoutineCommandActivity)
            {
                lTargetStateName = ((RoutineCommandActivity)aActivityDesigner.Activity).TargetStateName;
            }
            else
            {
                throw new InvalidOperationException("Unknown Activity type has been found.");
            }

            Trace.WriteLine("###### Завершено выполнение метода UIDrivenStateMachineActivityDesigner.GetTargetStateName.");

            return lTargetStateName;
        }

        /// <summary>
        /// Removes every connector leaving the given designer. The list is taken first and then
        /// removed, so the live Connectors collection is never changed while it is being
        /// enumerated.
        /// </summary>
        private void RemoveConnectorsForSourceDesigner(ActivityDesigner aSource)
        {
            Trace.WriteLine("###### Начато выполнение метода UIDrivenStateMachineActivityDesigner.RemoveConnectorsForSourceDesigner.");

            Collection<Connector> lConnectors = FindConnectorsForSourceDesigner(aSource);
            foreach (Connector lConnector in lConnectors)
            {
                RemoveConnector(lConnector);
                Trace.WriteLine("Удаляем коннектор:");
                Trace.WriteLine(lConnector.ToString());
            }

            Trace.WriteLine("###### Завершено выполнение метода UIDrivenStateMachineActivityDesigner.RemoveConnectorsForSourceDesigner.");
        }

        /// <summary>
        /// Because of the Conditional attribute, calls to this method are compiled only when the
        /// TRACEINTERNALS symbol is defined. It adds the file trace listener once per process; the
        /// check by listener name keeps repeated calls from adding duplicates.
        /// </summary>
        [Conditional("TRACEINTERNALS")]
        private void AttachFileListener()
        {
            Boolean lAlreadyExists = Trace.Listeners.Cast<TraceListener>().Where(lListener => lListener.Name == "UIStateMachineDesignerListener").Any();
            if (!lAlreadyExists)
            {
                // Appends to the file and allows shared read/write access, so an existing log is
                // kept and can be read while it is being written.
                Stream lStream = new FileStream(@"C:\UIStateMachineDesignerListener.txt", FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                StreamWriter lWriter = new StreamWriter(lStream);
                // AutoFlush writes each trace line to the file immediately rather than holding it
                // in the writer's buffer.
                lWriter.AutoFlush = true;
                TraceListener lTraceListener = new TextWriterTraceListener(lWriter, "UIStateMachineDesignerListener");
                lTraceListener.TraceOutputOptions |= TraceOptions.DateTime | TraceOptions.Timestamp | TraceOptions.Callstack;
                Trace.Listeners.Add(lTraceListener);

                Trace.WriteLine("File trace listener initialized.");
            }
        }

        #endregion

        /// <summary>
        /// The designer draws no image of its own.
        /// </summary>
        protected override Boolean DoDrawImage
        {
            get { return false; }
        }
    }
}
