/*
 * Connector between two connection points, drawn as a 2-pixel line with an arrow cap at the target
 * end in a configurable colour. Both paint passes join consecutive segment points into a path and
 * stroke it with Pen; the edit pass first lets the base draw. The connector owns its Pen and
 * releases it through Dispose. DebugName is a random GUID that tells instances apart in trace
 * output.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Workflow.ComponentModel.Design;
using System.Diagnostics;

namespace Ixtanix.UIDrivenStateMachine.Design
{
    public class PointerConnector: Connector, IDisposable 
    {
        /// <summary>
        /// Uses the dark blue DefaultColor for the pen.
        /// </summary>
        public PointerConnector(ConnectionPoint aSource, ConnectionPoint aTarget):this(aSource, aTarget, DefaultColor)
        {
        }
        
        public PointerConnector(ConnectionPoint aSource, ConnectionPoint aTarget, Color aPenColor):base(aSource, aTarget)
        {
            // These checks run after the base constructor has already received both points.
            if (aSource == null) throw new ArgumentNullException("aSource");
            if (aTarget == null) throw new ArgumentNullException("aTarget");
            this.Pen = new Pen(aPenColor);
            this.Pen.Width = 2;
            this.Pen.EndCap = LineCap.Custom;
            // The custom end cap puts a 4.5 by 4.5 arrow head at the last segment point, so the
            // arrow points at the target.
            this.Pen.CustomEndCap = new AdjustableArrowCap(4.5f, 4.5f);
            this.Pen.LineJoin = LineJoin.Round;
            DebugName = Guid.NewGuid().ToString();
        }
        
        /// <summary>
        /// The finalizer passes false, so the Pen is left alone during finalization.
        /// </summary>
        ~PointerConnector()
        {
            Trace.WriteLine("###### Начато выполнение метода PointerConnector.~PointerConnector.");
            DisposeObject(false);
            Trace.WriteLine("###### Завершено выполнение метода PointerConnector.~PointerConnector.");
        }

        public Pen Pen
        {
            get;set;
        }

        internal String DebugName { get; set; }

        public static Color DefaultColor
        {
            // Opaque colour with red 20, green 20 and blue 120.
            get { return Color.FromArgb(255, 20, 20, 120); }
        }

        /// <summary>
        /// The first line names the connector, the source and target activity names and the bounds;
        /// the second lists the segment points. The method also writes two trace lines as it runs,
        /// and it needs both connection points to have designers with activities.
        /// </summary>
        public override string ToString()
        {
            StringBuilder lAnswer = new StringBuilder();
            lAnswer.AppendLine(String.Format("Коннектор '{0}' от '{1}' к '{2}' с границами '{3}'", DebugName, Source.AssociatedDesigner.Activity.Name, Target.AssociatedDesigner.Activity.Name, this.Bounds.ToString()));
            Trace.WriteLine(String.Format("ConnectorModified = {0}", this.ConnectorModified));
            Trace.WriteLine(String.Format("ParentDesigner = {0}", this.ParentDesigner));
            lAnswer.Append("Сегменты: ");
            foreach (Point lPoint in ConnectorSegments)
                lAnswer.Append(lPoint.ToString());
            String lResult = lAnswer.ToString();
            return lResult;
        }

        #region IDisposable Members

        /// <summary>
        /// Disposes the Pen and suppresses finalization; repeated calls do nothing after the first
        /// because of mDisposed.
        /// </summary>
        public void Dispose()
        {
            Trace.WriteLine("###### Начато выполнение метода PointerConnector.Dispose.");
            DisposeObject(true);
            GC.SuppressFinalize(this);
            Trace.WriteLine("###### Завершено выполнение метода PointerConnector.Dispose.");
        }

        #endregion

        protected override void OnPaint(ActivityDesignerPaintEventArgs aEventArgs)
        {
            Trace.TraceInformation("###### Начато выполнение метода PointerConnector.OnPaint.");
            
            GraphicsPath lPath = new GraphicsPath();
            // N points give N-1 lines; with fewer than two points the path is empty and nothing is
            // drawn.
            for (int i = 1; i < this.ConnectorSegments.Count; i++)
            {
                lPath.AddLine(ConnectorSegments[i - 1], ConnectorSegments[i]);
            }
            aEventArgs.Graphics.DrawPath(Pen, lPath);
            Trace.WriteLine("Отрисован коннектор:");
            Trace.WriteLine(this.ToString());
            Trace.WriteLine("###### Завершено выполнение метода PointerConnector.OnPaint.");
        }

        protected override void OnPaintEdited(ActivityDesignerPaintEventArgs e, Point[] aSegments, Point[] aSegmentEditPoints)
        {
            Trace.WriteLine("###### Начато выполнение метода PointerConnector.OnPaintEdited.");
            // The base drawing runs first, so this path is stroked over it.
            base.OnPaintEdited(e, aSegments, aSegmentEditPoints);
            GraphicsPath lPath = new GraphicsPath();
            for (int i = 1; i < aSegments.Length; i++)
            {
                lPath.AddLine(aSegments[i - 1], aSegments[i]);
            }
            e.Graphics.DrawPath(Pen, lPath);
            Trace.WriteLine("Отрисован коннектор:");
            Trace.WriteLine(this.ToString());
            Trace.WriteLine("###### Завершено выполнение метода PointerConnector.OnPaintEdited.");
        }

        private bool mDisposed = false;

        /// <summary>
        /// mDisposed makes every call after the first a no-op; only the explicit Dispose path
        /// releases the Pen.
        /// </summary>
        private void DisposeObject(bool aDisposing)
        {
            if (mDisposed)
                return;
            Trace.WriteLine("###### Начато выполнение метода PointerConnector.DisposeObject.");
            if (aDisposing)
                this.Pen.Dispose();
            mDisposed = true;
            Trace.WriteLine("###### Завершено выполнение метода PointerConnector.DisposeObject.");
        }


    }


}
