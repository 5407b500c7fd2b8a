/*
 * Abstract freeform designer that draws its own frame and title through
 * UIDrivenStateMachineDesignerTheme and handles dropping activities onto itself. Title text and
 * image rectangles are recomputed from the current text, image and theme margins whenever
 * TitleHeight is read or the designer paints. During a drag, each enter or move maps the pointer
 * to an index in GetDropTargets and stores it in CurrentDropTarget. It then snaps the drag image
 * to that target's centre and picks Copy, Move or None; a drop inserts the activities at that
 * index and resets it to -1. Subclasses set DoDrawImage and may override GetDropTargets, which by
 * default offers the designer's bounds as the single target.
 */
namespace Ixtanix.UIDrivenStateMachine.Design
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Workflow.ComponentModel;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel.Design;
    using System.ComponentModel;
    using System.ComponentModel.Design;

    /// <summary>
    /// The theme type named here is the one supplied to this designer, so the casts to
    /// UIDrivenStateMachineDesignerTheme below succeed when it is in effect.
    /// </summary>
    [ActivityDesignerTheme(typeof(UIDrivenStateMachineDesignerTheme))]
    public abstract class FreedomActivityDesigner: FreeformActivityDesigner
    {
        /// <summary>
        /// Bit 8 of a Windows Forms drag KeyState is the Ctrl key; holding it turns a move into a
        /// copy.
        /// </summary>
        private const int ControlKeyState = 8;

        /// <summary>
        /// Empty until CalculatePartsRectangles runs, and reset to empty whenever no image is laid
        /// out.
        /// </summary>
        private Rectangle mImageRectangle = new Rectangle(0, 0, 0, 0);
        private Rectangle mTextRectangle = new Rectangle(0, 0, 0, 0);
        /// <summary>
        /// Index into the array from GetDropTargets, with -1 meaning no target; it holds 0 until
        /// the first drag event assigns it.
        /// </summary>
        private int mCurrentDropTarget;

        #region Custom drawing properties
        /// <summary>
        /// When false, or when Image is null, no image rectangle is laid out and the text takes the
        /// full title width.
        /// </summary>
        protected abstract bool DoDrawImage { get; }

        protected override Rectangle TextRectangle { get { return mTextRectangle; } }
        protected override Rectangle ImageRectangle { get { return mImageRectangle; } }

        #endregion Custom drawing properties

        #region Drawing internal state properties

        /// <summary>
        /// Reading this property also recomputes both part rectangles as a side effect.
        /// </summary>
        protected override int TitleHeight
        {
            get
            {
                Trace.WriteLine("###### Начато выполнение метода FreedomActivityDesigner.TitleHeight.get.");

                var lDesignerTheme = DesignerTheme as UIDrivenStateMachineDesignerTheme;

                if (lDesignerTheme == null)
                {
                    // Without the custom theme none of its margins are available, so the base
                    // height is used.
                    return base.TitleHeight;
                }

                var lFrameRectangle = lDesignerTheme.CalculateFrameRectangle(this);

                CalculatePartsRectangles(lFrameRectangle);

                // For a text-only title, or when the text is taller than the image, the height is
                // the text rectangle plus the title margins. With measured text height 14 and top
                // and bottom margins of 4, the text rectangle is Max(15, 15 + 4 + 4) = 23, so the
                // title is 23 + 4 + 4 = 31.
                if (!DoDrawImage || TextRectangle.Height > ImageRectangle.Height)
                {
                    var lResult = TextRectangle.Height + lDesignerTheme.TitleMargin.Top + lDesignerTheme.TitleMargin.Bottom;
                    return lResult;
                }

                // Here the image is at least as tall as the text, so the maximum is the image
                // height; a 32-pixel image with margins of 4 and 4 gives 40.
                var lSecondResult = Math.Max(TextRectangle.Height, ImageRectangle.Height) + lDesignerTheme.TitleMargin.Top + lDesignerTheme.TitleMargin.Bottom;
                Trace.WriteLine("###### Завершено выполнение метода FreedomActivityDesigner.TitleHeight.get.");
                return lSecondResult;
            }
        }

        protected virtual int CurrentDropTarget
        {
            get { return mCurrentDropTarget; }
            // Invalidate forces a repaint, so the drawing reflects the new target.
            set
            {
                mCurrentDropTarget = value;
                Invalidate();
            }
        }

        #endregion

        #region Designer drag events overriding

        protected override void OnDragEnter(ActivityDragEventArgs e)
        {
            Trace.WriteLine("###### Начато выполнение метода FreedomActivityDesigner.OnDragEnter.");
            base.OnDragEnter(e);

            // The target is stored first because SnapInToDropTarget reads CurrentDropTarget;
            // GetDragEffect computes the connector again on its own.
            CurrentDropTarget = GetConnector(e);
            e.DragImageSnapPoint = SnapInToDropTarget(e);
            e.Effect = GetDragEffect(e);
            Trace.WriteLine("###### Завершено выполнение метода FreedomActivityDesigner.OnDragEnter.");
        }

        protected override void OnDragOver(ActivityDragEventArgs e)
        {
            Trace.WriteLine("###### Начато выполнение метода FreedomActivityDesigner.OnDragOver.");
            base.OnDragOver(e);

            // Recomputed on every move, so target, snap point and effect follow the pointer.
            CurrentDropTarget = GetConnector(e);
            e.DragImageSnapPoint = SnapInToDropTarget(e);
            e.Effect = GetDragEffect(e);
            Trace.WriteLine("###### Завершено выполнение метода FreedomActivityDesigner.OnDragOver.");
        }

        protected override void OnDragDrop(ActivityDragEventArgs e)
        {            
            Trace.WriteLine("###### Начато выполнение метода FreedomActivityDesigner.OnDragDrop.");
            base.OnDragDrop(e);

            // A drop with no allowed effect only clears the target; nothing is inserted.
            if (e.Effect == DragDropEffects.None)
            {
                CurrentDropTarget = -1;
            }
            else
            {
                try
                {
                    // The activities go to the connector index chosen by the last drag event; the
                    // string is the description of the designer transaction for the insertion.
                    InsertActivities(this, new ConnectorHitTestInfo(this, HitTestLocations.Designer, CurrentDropTarget), e.Activities, "DragDropActivities");
                }
                finally
                {
                    // The finally block clears the target even if insertion throws, so no stale
                    // index survives a failed insertion.
                    CurrentDropTarget = -1;
                }

                Trace.WriteLine("###### Завершено выполнение метода FreedomActivityDesigner.OnDragDrop.");
            }
        }

        protected override void OnDragLeave()
        {
            Trace.WriteLine("###### Начато выполнение метода FreedomActivityDesigner.OnDragLeave.");
            base.OnDragLeave();
            // Leaving the designer discards the target, which also repaints through the
            // CurrentDropTarget setter.
            CurrentDropTarget = -1;
            Trace.WriteLine("###### Завершено выполнение метода FreedomActivityDesigner.OnDragLeave.");
        }

        #endregion Designer drag events overriding

        #region Drawing methods

        /// <summary>
        /// base.OnPaint is not called; the background, the title and, when expanded, the contained
        /// designers are all drawn here.
        /// </summary>
        protected override void OnPaint(ActivityDesignerPaintEventArgs e)
        {
            Trace.WriteLine("###### Начато выполнение метода FreedomActivityDesigner.OnPaint.");

            var lDesignerTheme = e.DesignerTheme as UIDrivenStateMachineDesignerTheme;
            var lGraph = e.Graphics;

            Trace.WriteLine("1");
            // Without the custom theme or a Graphics object, nothing is painted.
            if (lDesignerTheme == null || lGraph == null)
            {
                return;
            }
            Trace.WriteLine("2"); 

            var lFrameRectangle = lDesignerTheme.CalculateFrameRectangle(this);

            // Rectangles are computed before drawing so that DrawTitle gets the layout of the
            // current text and image; reading the TitleHeight argument recomputes the same layout.
            CalculatePartsRectangles(lFrameRectangle);
            lDesignerTheme.DrawBackground(this, lGraph, lFrameRectangle);
            lDesignerTheme.DrawTitle(this, lGraph, lFrameRectangle, mTextRectangle, mImageRectangle, TitleHeight,
                                     DoDrawImage);

            if (Expanded)
            {
                Trace.WriteLine("3"); 
                // Contained designers are painted only while expanded, on top of the background
                // and title.
                PaintContainedDesigners(e);
            }
            Trace.WriteLine("4"); 

            Trace.WriteLine("###### Завершено выполнение метода FreedomActivityDesigner.OnPaint.");
        }
        #endregion

        #region Helper methods

        /// <summary>
        /// The default returns a single target, the whole bounds, so any point inside the designer
        /// maps to index 0; the point parameter is not used here.
        /// </summary>
        protected virtual Rectangle[] GetDropTargets(Point aDropPoint)
        {
            return new Rectangle[]{ Bounds };
        }

        /// <summary>
        /// Returns null when the activity is null, has no Site, or its site gives no designer host
        /// or no ActivityDesigner for it.
        /// </summary>
        protected static ActivityDesigner GetDesignerForActivity(Activity aActivity)
        {
            Trace.WriteLine("###### Начато выполнение метода FreedomActivityDesigner.GetDesignerForActivity.");
            ActivityDesigner lActivityDesigner = null;

            if (aActivity != null && aActivity.Site != null)
            {
                var lDesignerHost = aActivity.Site.GetService(typeof(IDesignerHost)) as IDesignerHost;

                if (lDesignerHost != null)
                {
                    lActivityDesigner = lDesignerHost.GetDesigner(aActivity) as ActivityDesigner;
                }
            }
            Trace.WriteLine("###### Завершено выполнение метода FreedomActivityDesigner.GetDesignerForActivity.");
            return lActivityDesigner;
        }

        /// <summary>
        /// Lays out the title parts in one of two ways. With an image, the image sits at the frame
        /// origin plus the theme Margin and the text starts one margin to its right. The text width
        /// is the measured width plus 30, and its height is the measured height plus 1. A frame at
        /// (10, 20), Margin (5, 5), a 16×16 image and 40×12 text give image (15, 25, 16, 16) and
        /// text (36, 25, 70, 13).
        /// </summary>
        private void CalculatePartsRectangles(Rectangle aFrameRect)
        {
            Trace.WriteLine("###### Начато выполнение метода FreedomActivityDesigner.CalculatePartsRectangles.");
            var lDesignerTheme = DesignerTheme as UIDrivenStateMachineDesignerTheme;

            if (lDesignerTheme == null)
            {
                // Without the custom theme, both rectangles keep their previous values.
                return;
            }

            var lTextSize = lDesignerTheme.MeasureTextSize(Text);
            var lTextSizeRect = new Size((int)(lTextSize.Width + 30), (int)(lTextSize.Height + 1));

            if (DoDrawImage && Image != null)
            {
                var lImageSize = Image.Size;

                mImageRectangle = new Rectangle(aFrameRect.X + lDesignerTheme.Margin.Width,
                                                aFrameRect.Y + lDesignerTheme.Margin.Height, lImageSize.Width,
                                                lImageSize.Height);
                mTextRectangle = new Rectangle(
                    aFrameRect.X + lDesignerTheme.Margin.Width + lImageSize.Width + lDesignerTheme.Margin.Width,
                    aFrameRect.Y + lDesignerTheme.Margin.Height,
                    lTextSizeRect.Width, lTextSizeRect.Height);
            }
            else
            {                
                mImageRectangle = new Rectangle(0, 0, 0, 0);

                // Without an image, the text spans the frame width less the left and right title
                // margins, and its height is at least 15 pixels.
                var lTextRectX = aFrameRect.X + lDesignerTheme.TitleMargin.Left;
                var lTextRectY = aFrameRect.Y + lDesignerTheme.TitleMargin.Top;
                var lTextRectWidth = aFrameRect.Width - lDesignerTheme.TitleMargin.Left - lDesignerTheme.TitleMargin.Right;                
                var lTextRectHeight = Math.Max(15, lTextSizeRect.Height + lDesignerTheme.TitleMargin.Top + lDesignerTheme.TitleMargin.Bottom);

                mTextRectangle = new Rectangle(lTextRectX, lTextRectY, lTextRectWidth, lTextRectHeight);
            }

            Trace.WriteLine(String.Format("TextRectangle = {0}", mTextRectangle));
            Trace.WriteLine(String.Format("ImageRectangle = {0}", mImageRectangle));
            Trace.WriteLine("###### Завершено выполнение метода FreedomActivityDesigner.CalculatePartsRectangles.");

        }

        /// <summary>
        /// Move is the default effect and Copy replaces it while Ctrl is held; None results when
        /// the pointer is over no target or the activities cannot be inserted there.
        /// </summary>
        private DragDropEffects GetDragEffect(ActivityDragEventArgs e)
        {
            Trace.WriteLine("###### Начато выполнение метода FreedomActivityDesigner.GetDragEffect.");
            var lDropEffect = DragDropEffects.None;
            var lConnector = GetConnector(e);

            if (lConnector >= 0 && CanInsertActivities(new ConnectorHitTestInfo(this, HitTestLocations.Designer, lConnector), e.Activities))
            {
                lDropEffect = (e.KeyState & ControlKeyState) != 0 ? DragDropEffects.Copy : DragDropEffects.Move;
            }
            Trace.WriteLine("###### Завершено выполнение метода FreedomActivityDesigner.GetDragEffect.");
            return lDropEffect;
        }

        /// <summary>
        /// Snaps to the centre of the current target; a target (0, 0, 100, 40) gives (50, 20).
        /// Point.Empty is returned when there is no target or when the stored index lies beyond the
        /// targets returned for this point.
        /// </summary>
        private Point SnapInToDropTarget(ActivityDragEventArgs e)
        {
            Trace.WriteLine("###### Начато выполнение метода FreedomActivityDesigner.SnapInToDropTarget.");
            if (CurrentDropTarget >= 0)
            {
                var lDropTargets = GetDropTargets(new Point(e.X, e.Y));

                if (CurrentDropTarget < lDropTargets.Length)
                {
                    var lRect = lDropTargets[CurrentDropTarget];
                    var lSnapPoint = new Point(lRect.Left + lRect.Width / 2, lRect.Top + lRect.Height / 2);
                    return lSnapPoint;
                }
            }

            Trace.WriteLine("###### Завершено выполнение метода FreedomActivityDesigner.SnapInToDropTarget.");
            return Point.Empty;
        }

        /// <summary>
        /// Returns -1 when nothing is being dragged.
        /// </summary>
        private int GetConnector(ActivityDragEventArgs e)
        {
            Trace.WriteLine("###### Начато выполнение метода FreedomActivityDesigner.GetConnector.");
            if (e.Activities.Count == 0)
            {
                return -1;
            }

            var lPoint = new Point(e.X, e.Y);
            var lResult = -1;
            // The first target containing the pointer wins; later overlapping targets are not
            // considered.
            var lDropTargets = GetDropTargets(lPoint);

            for (var i = 0; i < lDropTargets.Length; i++)
            {
                if (lDropTargets[i].Contains(lPoint))
                {
                    lResult = i;
                    break;
                }
            }

            // A target that cannot accept these activities is treated as no target.
            if (lResult >= 0 && !CanInsertActivities(new ConnectorHitTestInfo(this, HitTestLocations.Designer, lResult), e.Activities))
            {
                lResult = -1;
            }

            var lIsCopying = (e.KeyState & ControlKeyState) == ControlKeyState;
                        
            // For a move (no Ctrl and Move allowed), every sited activity's current parent
            // designer must allow moving it to this connector. Activities without a Site are
            // skipped, and a single refusal or a missing designer rejects the whole drop with -1.
            if (lResult >= 0 && !lIsCopying && (e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move)
            {
                var lTypelessTarget = new ConnectorHitTestInfo(this, HitTestLocations.Designer, lResult);

                foreach (var activity in e.Activities)
                {
                    if (activity.Site == null)
                    {
                        continue;
                    }

                    var lDesigner = GetDesignerForActivity(activity);

                    if (lDesigner == null || lDesigner.ParentDesigner == null ||
                        !lDesigner.ParentDesigner.CanMoveActivities(
                            lTypelessTarget, new List<Activity>(new Activity[] { activity }).AsReadOnly()))
                    {
                        return -1;
                    }
                }
            }
            Trace.WriteLine("###### Завершено выполнение метода FreedomActivityDesigner.GetConnector.");
            return lResult;
        }
        #endregion
    }
}
