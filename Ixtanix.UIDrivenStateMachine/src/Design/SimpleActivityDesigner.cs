/*
 * Base designer for leaf activities drawn as a single framed box holding an image and a title.
 * Subclasses supply the image and text through GetImage and GetTitleText; Initialize calls both
 * once, and every activity change calls GetTitleText again. Layout and painting share three cached
 * fields that CalculatePartsRectangles fills. Only UIDrivenStateMachineDesignerTheme is handled;
 * with any other theme the base size is used and nothing is painted.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;

namespace Ixtanix.UIDrivenStateMachine.Design
{
	[ActivityDesignerTheme(typeof(UIDrivenStateMachineDesignerTheme))]
	internal abstract class SimpleActivityDesigner : ActivityDesigner
	{
		protected SimpleActivityDesigner()
		{
		}
		
		protected abstract void  GetImage();
		
		protected abstract void GetTitleText();
		
		/// <summary>
		/// These return the cached rectangles, which stay empty until a layout or paint pass has
		/// run CalculatePartsRectangles.
		/// </summary>
		protected override Rectangle TextRectangle
		{
			get
			{
				return mTextRectangle;
			}
		}
		
		protected override Rectangle ImageRectangle
		{
			get
			{
				return mImageRectangle;
			}
		}

		#region Выполнение базовых действий 
		
		/// <summary>
		/// The image is loaded once, while the title is rebuilt on every change through
		/// UpdateProperties.
		/// </summary>
		protected override void Initialize(Activity aActivity)
		{
			if (aActivity == null)
			{
				throw new ArgumentNullException("aActivity");
			}
			base.Initialize(aActivity);
			GetImage();
			UpdateProperties();
		}
		
		protected override Size OnLayoutSize(ActivityDesignerLayoutEventArgs e)
		{
			Trace.WriteLine("###### Начато выполнение метода SimpleActivityDesigner.OnLayoutSize.");
			/*
			Layout:
			------------------------------------------------
			|                    <- Margin                 |  
			|   Image   Text                               | <- TextRectangle
			|     ^                ^                       |
			|     |                |                       | <- Margin
			|  ImageRectangle      V                       |
			|                                              |
			------------------------------------------------
			*/
			if (e == null)
			{
				throw new ArgumentNullException("e");
			}
			// The base size is kept only when the theme is not ours, because
			// CalculatePartsRectangles then returns early without overwriting mLayoutSize.
			mLayoutSize= base.OnLayoutSize(e);
			Trace.WriteLine(string.Format("base.LayoutSize = {0}", mLayoutSize));
			CalculatePartsRectangles(e.DesignerTheme);
			Trace.WriteLine(string.Format("LayoutSize = {0}", mLayoutSize));
			Trace.WriteLine("###### Завершено выполнение метода SimpleActivityDesigner.OnPaint.");
			return mLayoutSize;
		}

		protected override void OnPaint(ActivityDesignerPaintEventArgs e)
		{
			Trace.WriteLine("###### Начато выполнение метода SimpleActivityDesigner.OnPaint.");
			if (e == null)
			{
				throw new ArgumentNullException("e");
			}
				
			UIDrivenStateMachineDesignerTheme theme = e.DesignerTheme as UIDrivenStateMachineDesignerTheme;
			Graphics gr = e.Graphics;
			
			// With a foreign theme or no Graphics, nothing is drawn.
			if(theme==null||gr==null) return;
			
			mTextRectangle = theme.CalculateTitleTextRectangle(this);
			CalculatePartsRectangles(theme);
			Rectangle frameRectangle = theme.CalculateFrameRectangle(this);
			theme.DrawBackground(this, gr, frameRectangle);
			gr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
			gr.DrawString(Text, theme.Font, theme.ForegroundBrush, TextRectangle);
			
			if (Image != null)
			{
				gr.DrawImage(Image, ImageRectangle);
			}
			Trace.WriteLine("###### Завершено выполнение метода SimpleActivityDesigner.OnPaint.");
		}
		
		protected override void OnActivityChanged(ActivityChangedEventArgs e)
		{
			base.OnActivityChanged(e);
			// Any property change may alter the displayed target, so the state machine is notified
			// and the designer actions and title are refreshed.
			StateMachineTools.NotifyStateMachineTargetStateChanged(Activity);
			RefreshDesignerActions();
			UpdateProperties();
		}
		#endregion

		#region Private Methods
		protected void UpdateProperties()
		{
			GetTitleText();
		}
		
		/// <summary>
		/// Width is the image plus the text plus three horizontal margins plus the left and right
		/// frame margins. Height is the taller of image and text plus two margins plus the frame
		/// margins. Example: a 16x16 image, text measured as 50.3x13.2 (rounded up to 51x14),
		/// margin 4x4 and frame margins of 2 give a size of 83x28.
		/// </summary>
		private void CalculatePartsRectangles(DesignerTheme aDesignerTheme)
		{
			Trace.WriteLine("###### Начато выполнение метода SimpleActivityDesigner.CalculatePartsRectangles.");
			UIDrivenStateMachineDesignerTheme theme = aDesignerTheme as UIDrivenStateMachineDesignerTheme;
			if (theme == null)
			{
				return;
			}
			Size imageSize = Image != null ? Image.Size : new Size(0, 0);
			SizeF textSizeF = theme.MeasureTextSize(Text);
			Size textSize = new Size((int)(textSizeF.Width + 1), (int)(textSizeF.Height + 1));
			int width = imageSize.Width + textSize.Width + 3 * theme.Margin.Width +
				theme.FrameMargin.Left + theme.FrameMargin.Right;
			int height = Math.Max(imageSize.Height, textSize.Height) + 2 * theme.Margin.Height +
				theme.FrameMargin.Top + theme.FrameMargin.Bottom;
			mLayoutSize = new Size(width, height);
			
			Rectangle frameRectangle=theme.CalculateFrameRectangle(this); 
			mImageRectangle = new Rectangle(frameRectangle.X + theme.Margin.Width,
			                                frameRectangle.Y + theme.Margin.Height,
			                                imageSize.Width,
			                                imageSize.Height);
			mTextRectangle = theme.CalculateTitleTextRectangle(this);
			Trace.WriteLine(string.Format("TextRectangle = {0}", mTextRectangle));
			Trace.WriteLine(string.Format("ImageRectangle = {0}", mImageRectangle));
			Trace.WriteLine(string.Format("LayoutSize = {0}", mLayoutSize));
			Trace.WriteLine("###### Завершено выполнение метода SimpleActivityDesigner.CalculatePartsRectangles.");
		}
		
		/// <summary>
		/// Shared by layout and painting; all three are rewritten on each CalculatePartsRectangles
		/// call.
		/// </summary>
		private Rectangle mImageRectangle;

		private Size mLayoutSize;
		private Rectangle mTextRectangle;
		#endregion
	}
}
