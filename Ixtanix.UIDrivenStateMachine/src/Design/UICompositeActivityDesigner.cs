/*
 * Designer for composite activities that stacks child designers vertically beneath a title line.
 * Insertions and connections are checked against CommonValidator. Layout runs in two passes:
 * OnLayoutSize measures the children, widens each to a common width and returns the total.
 * OnLayoutPosition then places the children top to bottom below the title. Children cannot be
 * resized by the user, and the box cannot be collapsed.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Serialization;

using Ixtanix.UIDrivenStateMachine.Validation;

namespace Ixtanix.UIDrivenStateMachine.Design
{
    public class UICompositeActivityDesigner : FreedomActivityDesigner
    {
        /// <summary>
        /// Hides the base Activity property with a cast, so a non-composite activity would fail
        /// here at first use.
        /// </summary>
        private CompositeActivity Activity
        {
            get
            {
                return (CompositeActivity) base.Activity;
            }
        }

        protected override bool ShowConnectorsInForeground
        {
            get { return true; }
        }
        
        protected override bool DoDrawImage
        {
            get { return true;  }
        }

        #region  Common ActivityDesigner methods override

        /// <summary>
        /// Insertion is allowed only if the base designer allows it and CommonValidator accepts
        /// every dragged activity as a child of this composite; one rejected activity blocks the
        /// whole drop.
        /// </summary>
        public override bool CanInsertActivities(HitTestInfo aInsertLocation, ReadOnlyCollection<Activity> aActivitiesToInsert)
        {
            if (aInsertLocation == null)
            {
                throw new ArgumentNullException("aInsertLocation");
            }
            if (aActivitiesToInsert == null)
            {
                throw new ArgumentNullException("aActivitiesToInsert");   
            }
            bool canInsert=base.CanInsertActivities(aInsertLocation, aActivitiesToInsert);
            if (canInsert)
            {
                var activity = Activity;
                foreach (Activity act in aActivitiesToInsert)
                {
                    if (!CommonValidator.IsChildValid(activity, act))
                    {
                        canInsert = false;
                        break;
                    }
                }
            }

            return canInsert;
        }
        
        protected override Size OnLayoutSize(ActivityDesignerLayoutEventArgs e)
        {
            Trace.WriteLine("###### Начато выполнение метода UIStateActivityDesigner.OnLayoutSize.");
            /*
             Layout:
             ------------------------------------------------
             |                                              |
             |  Icon Title                                  | <- Title
             |                                              |
             |                                              |
             |  Child1                                      | <- Children list 
             |                                              |
             |  Child2                                      |
             |                                              |
             |  Child3                                      |
             |                                              |
             ------------------------------------------------
             */
            Size baseSize = base.OnLayoutSize(e);
            // With a foreign theme, the base size is returned and children keep their own widths.
            UIDrivenStateMachineDesignerTheme theme = e.DesignerTheme as UIDrivenStateMachineDesignerTheme;
            // Если тема не нашей, то вычисления (кроме базовых) делать не будем. 
            if (theme == null)
            {
                return baseSize;
            }
            Size margin = theme.Margin;
            // Example: margin 5x5 and children of 80x20 and 60x30 give a width of 80 and a height
            // of 5+25+35=65. The title height and 5 are added next, and the width becomes the
            // larger of 80 and the title parts plus 5, plus 10. Each child is then set to that
            // width minus 10.
            var layoutSize = new Size(0, margin.Height);
            
            foreach (var containedDesigner in ContainedDesigners)
            {
                var chSize = containedDesigner.Size;
                layoutSize.Width = Math.Max(chSize.Width, layoutSize.Width);
                layoutSize.Height += chSize.Height + margin.Height;
            }
            
            layoutSize.Height += TitleHeight;
            layoutSize.Height += margin.Height;
            layoutSize.Width = DoDrawImage ? Math.Max(layoutSize.Width,ImageRectangle.Width+TextRectangle.Width+ margin.Width) : Math.Max(layoutSize.Width,TextRectangle.Width);
            layoutSize.Width += margin.Width*2;
            
            // All children get the same width so that they line up as equal rows; their heights
            // are kept.
            foreach (var containedDesigner in ContainedDesigners)
            {
               containedDesigner.Size=new Size(layoutSize.Width - margin.Width*2, containedDesigner.Size.Height);
            }
            Trace.WriteLine(string.Format("LayoutSize = {0}", layoutSize));
            Trace.WriteLine("###### Завершено выполнение метода UIStateActivityDesigner.OnLayoutSize.");
            return layoutSize;
        }

        protected override void OnLayoutPosition(ActivityDesignerLayoutEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }
           
            /*
            Layout:
            ------------------------------------------------
            |                                              |
            |  Icon Title                                  | <- Title
            |                                              |
            |                                              |
            |  Child1                                      | <- Children list 
            |                                              |
            |  Child2                                      |
            |                                              |
            |  Child3                                      |
            |                                              |
            ------------------------------------------------
            */
            UIDrivenStateMachineDesignerTheme theme = e.DesignerTheme as UIDrivenStateMachineDesignerTheme;
            // Если тема не нашей, то вычисления делать не будем. 
            if (theme == null)
            {
                return;
            }
            Size margin = theme.Margin;
            // Children are placed one after another from the title bottom plus one margin. Each
            // child's y grows by the previous child's height only.
            int currentY = margin.Height;
			
            foreach (var containedDesigner in ContainedDesigners)
            {
                Point location = new Point(Location.X + margin.Width,
                                           Location.Y + TitleHeight + currentY);
                containedDesigner.Location = location;
                currentY += containedDesigner.Size.Height;
            }
        }

        #endregion
        #region Local methods override
        
        protected override bool CanConnect(ConnectionPoint aSource, ConnectionPoint aTarget)
        {
            if (aSource == null)
            {
                throw new ArgumentNullException("aSource");
            }
            if (aTarget == null)
            {
                throw new ArgumentNullException("aTarget");
            }
            //Элемент можно связать только с подчиенными элементами
            if (aTarget.AssociatedDesigner != this)
            {
                return false;
            }
            // Only connectors that end on this designer's left, top or bottom edge are accepted,
            // and only when CommonValidator allows the source activity to connect to this one.
            return (((aTarget.ConnectionEdge == DesignerEdges.Left) ||
                     (aTarget.ConnectionEdge == DesignerEdges.Top) ||
                     (aTarget.ConnectionEdge == DesignerEdges.Bottom)) &&
                    CommonValidator.IsConnectionValid(aSource.AssociatedDesigner.Activity,
                                                      aTarget.AssociatedDesigner.Activity));
        }

        protected override bool CanResizeContainedDesigner(ActivityDesigner aContainedDesigner)
        {
            // Returning false keeps the widths forced during layout from being changed by the
            // user.
            return false;
        }
        
        protected override Connector CreateConnector(ConnectionPoint aSource, ConnectionPoint aTarget)
        {
            // Every connector drawn to this designer is a PointerConnector.
            var res= new PointerConnector(aSource, aTarget);
            
            return res;
        }
        #endregion
        #region Common activity designer methods

        public override Size MinimumSize
        {
            get
            {
                // A new 100x40 size is returned on each call.
                var res = new Size(100, 40);
                return res;
            }
        }

        public override bool CanExpandCollapse
        {
        	get { return false; }
        }

        #endregion
    }
}
