/*
 * Supplies the layout math and GDI+ drawing for the state machine designer. A caller first
 * computes the frame and title-text rectangles from a designer's location and size, then paints
 * the background, title bar and expand button into them. All geometry comes from the margins,
 * thicknesses and radius set in the constructor, so changing one moves every shape that depends on
 * it. Rounded outlines come from two path builders that share RoundRadius. Text is measured
 * against the screen device context, so sizes are known outside a paint pass.
 */
using System;
using System.Workflow.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Workflow.ComponentModel;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Workflow.Activities;

namespace Ixtanix.UIDrivenStateMachine.Design
{
    public sealed class UIDrivenStateMachineDesignerTheme : CompositeDesignerTheme
    {
        Size margin;
        Thickness frameMargin;
        Thickness shadowMargin;
        Thickness titleMargin;
        Color backgroundStartColor;
        Color backgroundEndColor;
        Color titleStartColor;
        Color titleEndColor;
        Color glossStartColor;
        Color glossEndColor;
        /// <summary>
        /// Corner radius in pixels; both path builders use twice this as the arc diameter, so the
        /// default 7 gives 14-pixel corner squares.
        /// </summary>
        int roundRadius;

        /// <summary>
        /// The base-class BackColorStart, BackColorEnd and BackgroundStyle drive the background
        /// gradient, while the properties set here feed the title, gloss, shadow and layout math;
        /// gloss alpha falls from 120 to 16, so the highlight fades toward transparent.
        /// </summary>
        public UIDrivenStateMachineDesignerTheme(System.Workflow.ComponentModel.Design.WorkflowTheme aTheme)
            : base(aTheme)
        {
            this.BackColorStart = Color.FromArgb(255, 255, 255, 255);
            this.BackColorEnd = Color.FromArgb(255, 176, 186, 198);
            this.ForeColor = Color.Black;
            this.BackgroundStyle = LinearGradientMode.Vertical;
            this.Margin = new Size(4, 4);
            this.ShadowMargin = new Thickness(10, 9, 10, 10);
            this.TitleStartColor = Color.FromArgb(255, 0, 0, 0);
            this.TitleEndColor = Color.FromArgb(255, 50, 50, 50);
            this.GlossEndColor = Color.FromArgb(16, 255, 255, 255);
            this.GlossStartColor = Color.FromArgb(120, 255, 255, 255);
            this.TitleMargin = new Thickness(20, 5, 20, 5);
            this.FrameMargin = new Thickness(6, 4, 6, 10);

            this.RoundRadius = 7;
        }

        public Size Margin
        {
            get { return margin; }
            set { margin = value; }
        }

        public Thickness FrameMargin
        {
            get { return frameMargin; }
            set { frameMargin = value; }
        }

        public Thickness ShadowMargin
        {
            get { return shadowMargin; }
            set { shadowMargin = value; }
        }

        public Thickness TitleMargin
        {
            get { return titleMargin; }
            set { titleMargin = value; }
        }

        public Color BackgroundStartColor
        {
            get { return backgroundStartColor; }
            set { backgroundStartColor = value; }
        }

        public Color BackgroundEndColor
        {
            get { return backgroundEndColor; }
            set { backgroundEndColor = value; }
        }

        public Color TitleStartColor
        {
            get { return titleStartColor; }
            set { titleStartColor = value; }
        }
        public Color TitleEndColor
        {
            get { return titleEndColor; }
            set { titleEndColor = value; }
        }

        public Color GlossStartColor
        {
            get { return glossStartColor; }
            set { glossStartColor = value; }
        }

        public Color GlossEndColor
        {
            get { return glossEndColor; }
            set { glossEndColor = value; }
        }

        public int RoundRadius
        {
            get { return roundRadius; }
            set { roundRadius = value; }
        }


        /// <summary>
        /// GetDC with a zero window handle returns the screen's device context; each call must be
        /// paired with ReleaseDC, which MeasureTextSize does in a finally block.
        /// </summary>
        [DllImport("user32.dll")]
        static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        static extern int ReleaseDC(IntPtr hWnd, IntPtr hDc);

        /// <summary>
        /// Calculates title rectangle based on owner and designer
        /// </summary>
        /// <param name="aActivityDesigner">Owner Designer</param>
        /// <returns>Calculated title text rectangle</returns>
        public Rectangle CalculateTitleTextRectangle(ActivityDesigner aActivityDesigner)
        {
            SizeF size = MeasureTextSize(aActivityDesigner.Text);
            // The title text rectangle is placed to the right of the image.
            Rectangle rect = new Rectangle();

            // X skips two horizontal margins plus the image width, or zero with no image: at
            // location (100,50), margin 4 and a 16-pixel image, X is 124 and Y is 54.
            rect.X = aActivityDesigner.Location.X + Margin.Width * 2 + (aActivityDesigner.Image != null ? aActivityDesigner.Image.Width : 0);
            rect.Y = aActivityDesigner.Location.Y + Margin.Height;
            // Adding 1 before truncating rounds a fractional measure up, so 57.3 becomes 58; if
            // measuring failed, the size is empty and the rectangle is 1x1.
            rect.Width = (int)(size.Width + 1);
            rect.Height = (int)(size.Height + 1);

            return rect;
        }
        /// <summary>
        /// Calculates frame rectangle based on owner Designer
        /// </summary>
        /// <param name="aActivityDesigner">Owner Designer</param>
        /// <returns>Calculated frame rectangle</returns>
        public Rectangle CalculateFrameRectangle(ActivityDesigner aActivityDesigner)
        {
            // The designer bounds are shrunk by FrameMargin on each side: a 200x150 designer at
            // (0,0) with the default (6,4,6,10) gives a frame at (6,4) sized 188x136.
            Rectangle frame = new Rectangle(aActivityDesigner.Location.X + FrameMargin.Left,
                aActivityDesigner.Location.Y + FrameMargin.Top, aActivityDesigner.Size.Width - FrameMargin.Left - FrameMargin.Right,
                    aActivityDesigner.Size.Height - FrameMargin.Top - FrameMargin.Bottom);
            return frame;
        }

        public void DrawBackground(ActivityDesigner aActivityDesigner, Graphics aGraphics, Rectangle aFrameRect)
        {
            // The shadow outline is inset by ShadowMargin, not FrameMargin, and is painted first
            // so the frame fill drawn next covers the inner part of the wide shadow strokes.
            Rectangle frame = new Rectangle(aActivityDesigner.Location.X + ShadowMargin.Left, 
                aActivityDesigner.Location.Y + ShadowMargin.Top, aActivityDesigner.Size.Width - ShadowMargin.Left - ShadowMargin.Right,
                    aActivityDesigner.Size.Height - ShadowMargin.Top - ShadowMargin.Bottom);
            DropRoundedRectangleShadow(frame, aGraphics);

            Brush brush = new LinearGradientBrush(aFrameRect, this.BackColorStart, this.BackColorEnd, this.BackgroundStyle);
            aGraphics.FillPath(brush, this.RoundedRect(aFrameRect));
            aGraphics.DrawPath(Pens.Gray, this.RoundedRect(aFrameRect));
        }

        /// <summary>
        /// Draws the Title (including Image) for the ActivityDesigner
        /// </summary>
        public void DrawTitle(ActivityDesigner aActivityDesigner, Graphics aGraphics, Rectangle aFrameRect, Rectangle aTextRectangle, Rectangle aImageRectangle,
                int aTitleHeight, bool aDoDrawImage)
        {
            // Draw a rect
            Rectangle rectBar = new Rectangle(aFrameRect.X, aFrameRect.Y, aFrameRect.Width, aTitleHeight);

            Brush brush = new LinearGradientBrush(rectBar, this.TitleStartColor, this.TitleEndColor, LinearGradientMode.Vertical);

            // Only the top corners are rounded, so the bar's flat bottom meets the frame body
            // below.
            aGraphics.FillPath(brush, this.RoundedRectTopHalf(rectBar, aTitleHeight));

            aGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            // White text goes into the rectangle from CalculateTitleTextRectangle, which was
            // measured with this same Font.
            aGraphics.DrawString(aActivityDesigner.Text, this.Font, Brushes.White, (RectangleF)aTextRectangle);

            // The gloss band is 60% of the title height, truncated to int: a 30-pixel title gives
            // 18, and 27 gives 16.
            Rectangle rectBar2 = new Rectangle(aFrameRect.X, aFrameRect.Y, aFrameRect.Width, (int)(aTitleHeight * 0.6));
            Brush brush2 = new LinearGradientBrush(rectBar2, this.GlossStartColor, this.GlossEndColor, LinearGradientMode.Vertical);

            // The gloss is painted after the text, so the translucent band lightens the upper part
            // of the letters as well as the bar.
            aGraphics.FillPath(brush2, this.RoundedRectTopHalf(rectBar, (int)(aTitleHeight * 0.6)));

            // The image is drawn last, on top of bar and gloss, and only when the caller asks for
            // it and the designer has one.
            if (aDoDrawImage && aActivityDesigner.Image != null)
            {
                aGraphics.DrawImage(aActivityDesigner.Image, aImageRectangle);
            }
        }


        public void DrawExpandButton(CompositeActivityDesigner aActivityDesigner, Graphics aGraphics, Rectangle aExpandButtonRectangle)
        {
            // Nothing is drawn for designers that cannot expand or collapse, or when the button
            // rectangle has zero size; otherwise the inverted Expanded flag goes to the platform
            // painter.
            if (aActivityDesigner.CanExpandCollapse)
            {
                Rectangle expandRectangle = aExpandButtonRectangle;
                if (!expandRectangle.Size.IsEmpty)
                {
                    ActivityDesignerPaint.DrawExpandButton(aGraphics, expandRectangle,
                        !aActivityDesigner.Expanded, this);
                }
            }
        }

        /// <summary>
        /// Calculates text size in pixels
        /// </summary>
        /// <param name="aText">The string to determine with and height for</param>
        /// <returns>Text size in pixels</returns>
        public SizeF MeasureTextSize(string aText)
        {
            try
            {
                // A screen device context lets text be measured when no paint Graphics is at hand,
                // such as during layout.
                IntPtr hdc = GetDC(IntPtr.Zero);

                try
                {
                    using (Graphics g = Graphics.FromHdc(hdc))
                    {
                        return g.MeasureString(aText, Font);
                    }
                }
                finally
                {
                    // This runs after the using block has disposed the Graphics, and also when
                    // MeasureString throws.
                    ReleaseDC(IntPtr.Zero, hdc);
                }
            }
            catch
            { 
                // Any failure, including one in GetDC, yields an empty size instead of an
                // exception.
                return SizeF.Empty;
            }
        }

        #region Private members

        /// <summary>
        /// Drops the shadow by repeatedly drawing the regions to the passed in graphics object.
        /// </summary>
        void DropRoundedRectangleShadow(Rectangle aShadowRect, Graphics aGraphics)
        {
            // Twelve strokes follow the same outline, each 2 pixels narrower (24, 22 … 2), with
            // alpha raised after each stroke up to 36 on the last. Centred translucent strokes
            // overlap most near the outline, so the shadow is darkest there and fades outward.
            int alpha = 1;
            Pen pen = new Pen(Color.FromArgb(alpha, 0, 0, 0));
            pen.Width = 24;

            for (int i = 0; i < 12; i++)
            {
                aGraphics.DrawPath(pen, this.RoundedRect(aShadowRect));
                pen.Color = Color.FromArgb(alpha - 1, 0, 0, 0);
                alpha += 4;
                pen.Width -= 2;
            }
        }

        /// <summary>
        /// Produces a graphics path with rounded top with specified height
        /// </summary>
        GraphicsPath RoundedRectTopHalf(Rectangle aFrame, int aHeight)
        {
            // The top corners are arcs as in RoundedRect, and the bottom edge is a curve through
            // three points at Top + aHeight from right to left; being collinear, they give a
            // straight edge.
            GraphicsPath path = new GraphicsPath();
            int diameter = RoundRadius * 2;
            Rectangle arc = new Rectangle(aFrame.Left, aFrame.Top, diameter, diameter);
            path.AddArc(arc, 180, 90);

            arc.X = aFrame.Right - diameter;
            path.AddArc(arc, 270, 90);

            // GraphicsPath joins the end of the top-right arc to the first point with a straight
            // segment, forming the right side.
            Point[] points = new Point[3];
            points[0] = new Point(aFrame.Right, aFrame.Top + aHeight);
            points[1] = new Point((aFrame.Left + aFrame.Right)/2, aFrame.Top + aHeight);
            points[2] = new Point(aFrame.Left, aFrame.Top + aHeight);
            
            path.AddCurve(points);

            // Closing joins the left end of the bottom edge back to the start of the first arc,
            // forming the left side.
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Produces a graphics path with all rounded corners
        /// </summary>
        GraphicsPath RoundedRect(Rectangle aFrame)
        {
            // Each corner arc lies in a diameter-sized square moved to its corner, traced
            // clockwise from top-left, and GraphicsPath puts straight lines between consecutive
            // arcs to form the sides; for the 188-wide frame at X 6, the right-hand squares start
            // at X 180.
            GraphicsPath path = new GraphicsPath();
            int diameter = RoundRadius * 2;
            Rectangle arc = new Rectangle(aFrame.Left, aFrame.Top, diameter, diameter);
            path.AddArc(arc, 180, 90);

            arc.X = aFrame.Right - diameter;
            path.AddArc(arc, 270, 90);

            arc.Y = aFrame.Bottom - diameter;
            path.AddArc(arc, 0, 90);

            arc.X = aFrame.Left;
            path.AddArc(arc, 90, 90);

            path.CloseFigure();
            return path;
        }

        #endregion
    }
}
