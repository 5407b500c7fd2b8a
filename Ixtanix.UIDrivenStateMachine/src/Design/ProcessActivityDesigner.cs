/*
 * Sequential container designer that takes over layout and painting when the active theme is
 * UIDrivenStateMachineDesignerTheme. It enlarges the base layout size by the theme's shadow
 * margin. It then paints the theme's frame, title and expand button, the child designers when
 * expanded, and its own connector lines. If the theme is of another type, layout falls back to the
 * base; if the theme is of another type or the designer is hidden, OnPaint draws nothing.
 */
using System;
using System.Drawing;
using System.Workflow.ComponentModel.Design;

namespace Ixtanix.UIDrivenStateMachine.Design
{
    [ActivityDesignerTheme(typeof(UIDrivenStateMachineDesignerTheme))]
    internal class ProcessActivityDesigner : SequentialActivityDesigner
    {
        protected override Size OnLayoutSize(ActivityDesignerLayoutEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e", "Event parameters not specified.");
            }


            UIDrivenStateMachineDesignerTheme lTheme = e.DesignerTheme as UIDrivenStateMachineDesignerTheme;

            // A hidden designer or a different theme gets the plain base size with no shadow
            // margin.
            if (!this.IsVisible || lTheme == null)
            {
                return base.OnLayoutSize(e);
            }

            Size lResult = base.OnLayoutSize(e);

            // Example: base size 200x100 and ShadowMargin left 2, right 4, top 1, bottom 3 give
            // 206x104.
            lResult.Width += (lTheme.ShadowMargin.Left + lTheme.ShadowMargin.Right);
            lResult.Height += (lTheme.ShadowMargin.Top + lTheme.ShadowMargin.Bottom);

            return lResult;
        }

        protected override void OnPaint(ActivityDesignerPaintEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e", "Event parameters not specified.");
            }


            UIDrivenStateMachineDesignerTheme theme = e.DesignerTheme as UIDrivenStateMachineDesignerTheme;
            Graphics g = e.Graphics;

            if (this.IsVisible && theme != null && g != null)
            {

                // The frame rectangle comes from the theme, so it can exclude the shadow space
                // added in layout.
                Rectangle shapeRect = theme.CalculateFrameRectangle(this);

                theme.DrawBackground(this, g, shapeRect);
                theme.DrawTitle(this, g, shapeRect, this.TextRectangle, this.ImageRectangle, this.TitleHeight, false);
                theme.DrawExpandButton(this, g, this.ExpandButtonRectangle);

                // Children are painted only when expanded; DrawConnectors returns early by itself
                // when collapsed.
                if (this.Expanded)
                {
                    this.PaintContainedDesigners(e);
                }

                DrawConnectors(e);
            }
        }

        /// <summary>
        /// Draws vertical connector lines in two modes. When there is no drop target and the help
        /// text has a size, the first connector is split around the help text. Otherwise each
        /// connector rectangle gets one line through its centre.
        /// </summary>
        private void DrawConnectors(ActivityDesignerPaintEventArgs e)
        {
            CompositeDesignerTheme lCompositeDesignerTheme = e.DesignerTheme as CompositeDesignerTheme;
            Graphics lGraphics = e.Graphics;
            if (!this.Expanded || lCompositeDesignerTheme == null || lGraphics == null)
            {
                return;
            }

            Rectangle lHelpTextRectangle = HelpTextRectangle;
            if (this.CurrentDropTarget == -1 && !lHelpTextRectangle.Size.IsEmpty)
            {
                Rectangle[] lConnectors1 = GetConnectors();
                if (lConnectors1.Length > 0)
                {
                    // The upper piece runs from 2px below the connector top to 2px above the help
                    // text and carries only the start cap. The lower piece runs from 2px below the
                    // help text to 2px above the connector bottom and carries only the end cap.
                    Point[] points1 = new Point[] { new Point(lConnectors1[0].X + lConnectors1[0].Width / 2, lConnectors1[0].Y + 2), new Point(lConnectors1[0].X + lConnectors1[0].Width / 2, lHelpTextRectangle.Top - 2) };
                    base.DrawConnectors(lGraphics, lCompositeDesignerTheme.ForegroundPen, points1, lCompositeDesignerTheme.ConnectorStartCap, LineAnchor.None);
                    Point[] points2 = new Point[] { new Point(lConnectors1[0].X + lConnectors1[0].Width / 2, lHelpTextRectangle.Bottom + 2), new Point(lConnectors1[0].X + lConnectors1[0].Width / 2, lConnectors1[0].Bottom - 2) };
                    base.DrawConnectors(lGraphics, lCompositeDesignerTheme.ForegroundPen, points2, LineAnchor.None, lCompositeDesignerTheme.ConnectorEndCap);
                }
                ActivityDesignerPaint.DrawText(lGraphics, lCompositeDesignerTheme.Font, this.HelpText, lHelpTextRectangle, StringAlignment.Center, e.AmbientTheme.TextQuality, lCompositeDesignerTheme.ForegroundBrush);
            }
            else
            {
                Rectangle[] lConnectors2 = GetConnectors();
                for (int i = 0; i < lConnectors2.Length; ++i)
                {
                    // The connector at the current drop index is drawn with the drop indicator pen
                    // to show where a dragged item would land.
                    Pen pen1 = (i == this.CurrentDropTarget ? e.AmbientTheme.DropIndicatorPen : lCompositeDesignerTheme.ForegroundPen);
                    // The start cap goes on the last connector, and also on the first when there
                    // are more than two. With 3 connectors, indexes 0 and 2 get it; with 2, only
                    // index 1; with 1, index 0.
                    LineAnchor lineAnchor1 = (((i != 0 || lConnectors2.Length <= 2) && i != lConnectors2.Length - 1) ? LineAnchor.None : lCompositeDesignerTheme.ConnectorStartCap);
                    // The end cap goes on the first connector, and also on the last when there are
                    // more than two. With 3 connectors, indexes 0 and 2 get it; with 2, only index
                    // 0; with 1, index 0.
                    LineAnchor lineAnchor2 = ((i != 0 && (i != lConnectors2.Length - 1 || lConnectors2.Length <= 2)) ? LineAnchor.None : lCompositeDesignerTheme.ConnectorEndCap);
                    // The centre x uses integer division: Left 100 and Width 21 give x 110, and
                    // the line is inset 2px from the top and bottom.
                    Point[] points3 = new Point[] { new Point(lConnectors2[i].Left + lConnectors2[i].Width / 2, lConnectors2[i].Top + 2), new Point(lConnectors2[i].Left + lConnectors2[i].Width / 2, lConnectors2[i].Bottom - 2) };
                    base.DrawConnectors(lGraphics, pen1, points3, lineAnchor1, lineAnchor2);
                }


            }

        }

    }
}
