/*
 * Lays out children in lines that wrap when the next child would pass the available length, as
 * rows when Orientation is Horizontal and as columns otherwise. UVSize maps width and height onto
 * U (along a line) and V (across lines), so one algorithm serves both orientations.
 * MeasureOverride walks the children once to add up line sizes into a desired size.
 * ArrangeOverride repeats the same line-breaking walk against the final size, handing each closed
 * line's index range to ArrangeLine and then, when DoCenterLines is true, to CenterLine, which
 * places the same children again centered along U. A child longer than the whole line gets a line
 * of its own.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using Ixtanix.IxleLix.Core.Services;

namespace Ixtanix.IxleLix.Core.Controls
{
    public class AlignedWrapPanel : Panel
    {
        /// <summary>
        /// For Horizontal, U is width and V is height; for Vertical they swap, so Width=30,
        /// Height=50 gives U=50, V=30.
        /// </summary>
        private struct UVSize
        {
            double mU, mV;
            readonly Orientation mOrientation;

            public UVSize(Orientation aOrientation, double aWidth, double aHeight)
            {
                // A struct constructor must assign every field before it can call the Width and
                // Height setters.
                mU = mV = 0;
                mOrientation = aOrientation;
                Width = aWidth;
                Height = aHeight;
            }

            /// <summary>
            /// This zero-sized form starts an empty line accumulator.
            /// </summary>
            public UVSize(Orientation aOrientation)
            {
                mU = mV = 0;
                mOrientation = aOrientation;
            }

            public double Width
            {
                get { return (mOrientation == Orientation.Horizontal) ? mU : mV; }
                private set
                {
                    if (mOrientation == Orientation.Horizontal)
                        mU = value;
                    else
                        mV = value;
                }
            }

            public double Height
            {
                get { return (mOrientation == Orientation.Horizontal) ? mV : mU; }
                private set
                {
                    if (mOrientation == Orientation.Horizontal)
                        mV = value;
                    else
                        mU = value;
                }
            }

            /// <summary>
            /// Public U and V setters let the layout code add to line totals without knowing the
            /// orientation.
            /// </summary>
            public double V { get { return mV; } set { mV = value; } }
            public double U { get { return mU; } set { mU = value; } }
        }

        #region DependencyProperties
        /// <summary>
        /// Defaults to true, and a change triggers both a new measure and a new arrange.
        /// </summary>
        public static readonly DependencyProperty DoCenterLinesProperty =
            DependencyProperty.Register("DoCenterLines", typeof(bool), typeof(AlignedWrapPanel),
            new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange, OnDoCenterLinesChanged));

        /// <summary>
        /// The NaN default means each child's own desired height is used; CoerceItemHeightValue
        /// turns away negative and positive-infinity values.
        /// </summary>
        public static readonly DependencyProperty ItemHeightProperty =
            DependencyProperty.Register("ItemHeight", typeof(double), typeof(AlignedWrapPanel),
            new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.AffectsMeasure, OnItemHeightChanged, CoerceItemHeightValue));

        public static readonly DependencyProperty ItemWidthProperty =
            DependencyProperty.Register("ItemWidth", typeof(double), typeof(AlignedWrapPanel),
            new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.AffectsMeasure, OnItemWidthChanged, CoerceItemWidthValue));

        public static readonly DependencyProperty MoveAnimationProperty =
            DependencyProperty.Register("MoveAnimation", typeof(DoubleAnimation), typeof(AlignedWrapPanel),
            new FrameworkPropertyMetadata((object)null));

        public static readonly DependencyProperty OrientationProperty =
            DependencyProperty.Register("Orientation", typeof(Orientation), typeof(AlignedWrapPanel),
            new FrameworkPropertyMetadata(Orientation.Horizontal, FrameworkPropertyMetadataOptions.AffectsArrange, OnOrientationChanged));


        /// <summary>
        /// Registered without metadata, so an element that was never set reads the default Point
        /// (0,0).
        /// </summary>
        public static readonly DependencyProperty SavedArrangePositionProperty =
            DependencyProperty.RegisterAttached("SavedArrangePosition", typeof(Point), typeof(AlignedWrapPanel));
        #endregion DependencyProperties

        static AlignedWrapPanel()
        {
            // Makes the theme style keyed by this type apply to this panel instead of Panel's
            // default.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(AlignedWrapPanel), new FrameworkPropertyMetadata(typeof(AlignedWrapPanel)));
        }

        #region Properties

        public DoubleAnimation MoveAnimation
        {
            get { return (DoubleAnimation)GetValue(MoveAnimationProperty); }
            set { this.SetValue(MoveAnimationProperty, value); }
        }

        public Orientation Orientation
        {
            get { return (Orientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }

        [TypeConverter(typeof(LengthConverter))]
        public double ItemHeight
        {
            get { return (double)GetValue(ItemHeightProperty); }
            set { SetValue(ItemHeightProperty, value); }
        }

        [TypeConverter(typeof(LengthConverter))]
        public double ItemWidth
        {
            get { return (double)GetValue(ItemWidthProperty); }
            set { SetValue(ItemWidthProperty, value); }
        }

        public bool DoCenterLines
        {
            get { return (bool)GetValue(DoCenterLinesProperty); }
            set { this.SetValue(DoCenterLinesProperty, value); }
        }

        public static Point GetSavedArrangePosition(DependencyObject aDependencyObject)
        {
            return (Point)aDependencyObject.GetValue(SavedArrangePositionProperty);
        }

        public static void SetSavedArrangePosition(DependencyObject aDependencyObject, Point aValue)
        {
            aDependencyObject.SetValue(SavedArrangePositionProperty, aValue);
        }
        #endregion

        #region Panel Overrides
        /// <summary>
        /// Example, Horizontal with available width 100 and children 40x10, 40x20, 40x15: the first
        /// two share a line (U=80, V=20). 80+40&gt;100 closes that line, giving the panel U=80 and
        /// V=20, and the third child starts a new line. The final flush gives (80, 35).
        /// </summary>
        protected override Size MeasureOverride(Size aAvailableSize)
        {
            var lCurrentLineSize = new UVSize(Orientation);
            var lPanelMeasureSize = new UVSize(Orientation);
            var lAvailableSize = new UVSize(Orientation, aAvailableSize.Width, aAvailableSize.Height);

            var lIsWidthSet = !DoubleUtil.IsNaN(ItemWidth);
            var lIsHeightSet = !DoubleUtil.IsNaN(ItemHeight);
            // Children are measured against the fixed item size when ItemWidth or ItemHeight is
            // set, and otherwise against the panel's available size on that axis.
            var lChildConstraint = new Size(
                lIsWidthSet ? ItemWidth : aAvailableSize.Width,
                lIsHeightSet ? ItemHeight : aAvailableSize.Height);
            UVSize lItemMeasureSize;

            foreach (UIElement lChild in InternalChildren)
            {
                if (lChild == null)
                    continue;

                lChild.Measure(lChildConstraint);
                lItemMeasureSize = new UVSize(Orientation,
                    lIsWidthSet ? ItemWidth : lChild.DesiredSize.Width,
                    lIsHeightSet ? ItemHeight : lChild.DesiredSize.Height);

                // The child does not fit on the current line, so the line is folded into the panel
                // totals and the child starts the next line.
                if (DoubleUtil.GreaterThan(lCurrentLineSize.U + lItemMeasureSize.U, lAvailableSize.U))
                {
                    lPanelMeasureSize.U = Math.Max(lCurrentLineSize.U, lPanelMeasureSize.U);
                    lPanelMeasureSize.V += lCurrentLineSize.V;
                    lCurrentLineSize = lItemMeasureSize;

                    // A child longer than the whole available U is closed off at once as a
                    // single-child line, so the following child starts on an empty line.
                    if (DoubleUtil.GreaterThan(lItemMeasureSize.U, lAvailableSize.U))
                    {
                        lPanelMeasureSize.U = Math.Max(lItemMeasureSize.U, lPanelMeasureSize.U);
                        lPanelMeasureSize.V += lItemMeasureSize.V;
                        lCurrentLineSize = new UVSize(Orientation);
                    }
                }
                else
                {
                    lCurrentLineSize.U += lItemMeasureSize.U;
                    lCurrentLineSize.V = Math.Max(lItemMeasureSize.V, lCurrentLineSize.V);
                }
            }

            // Adds the last open line to the totals; with no children both stay 0 and the desired
            // size is (0,0).
            lPanelMeasureSize.U = Math.Max(lCurrentLineSize.U, lPanelMeasureSize.U);
            lPanelMeasureSize.V += lCurrentLineSize.V;

            var lAnswer = new Size(lPanelMeasureSize.Width, lPanelMeasureSize.Height);
            return lAnswer;
        }

        protected override Size ArrangeOverride(Size aFinalSize)
        {
            // With no children there is nothing to place, and the full final size is reported.
            if (this.Children == null || this.Children.Count == 0)
                return aFinalSize;

            int lChildIndexLineStart = 0;
            double lLineV = 0.0;
            // ItemWidth or ItemHeight, whichever runs along the line; it may be NaN and is read
            // only when lIsItemUSet is true.
            double lItemU = Orientation == Orientation.Horizontal ? ItemWidth : ItemHeight;

            var lCurrentLineSize = new UVSize(Orientation);
            var lPanelArrangeSize = new UVSize(Orientation, aFinalSize.Width, aFinalSize.Height);

            bool lIsWidthSet = !DoubleUtil.IsNaN(ItemWidth);
            bool lIsHeightSet = !DoubleUtil.IsNaN(ItemHeight);
            bool lIsItemUSet = Orientation == Orientation.Horizontal ? lIsWidthSet : lIsHeightSet;
            // Counts every child, nulls included, so the ranges passed to ArrangeLine and
            // CenterLine line up with InternalChildren indices.
            int i = 0;

            UVSize lItemMeasureSize;
            foreach (UIElement lChild in this.InternalChildren)
            {
                if (lChild == null)
                {
                    ++i;
                    continue;
                }

                lItemMeasureSize = new UVSize(Orientation,
                    lIsWidthSet ? ItemWidth : lChild.DesiredSize.Width,
                    lIsHeightSet ? ItemHeight : lChild.DesiredSize.Height);

                if (DoubleUtil.GreaterThan(lCurrentLineSize.U + lItemMeasureSize.U, lPanelArrangeSize.U))
                {
                    // Places the closed line [start, i), leaving out child i, which caused the
                    // break.
                    ArrangeLine(lLineV, lCurrentLineSize.V, lChildIndexLineStart, i, lIsItemUSet, lItemU);
                    // CenterLine calls Arrange again on the same children, so its positions
                    // replace those ArrangeLine just set.
                    if (DoCenterLines)
                        CenterLine(lChildIndexLineStart, i, lPanelArrangeSize.U, lLineV);
                    lLineV += lCurrentLineSize.V;
                    lCurrentLineSize = lItemMeasureSize;

                    // An oversized child is arranged alone in the range [i, i+1) and is not passed
                    // to CenterLine.
                    if (DoubleUtil.GreaterThan(lItemMeasureSize.U, lPanelArrangeSize.U))
                    {
                        ArrangeLine(lLineV, lItemMeasureSize.V, i, i + 1, lIsItemUSet, lItemU);
                        lLineV += lItemMeasureSize.V;
                        lCurrentLineSize = new UVSize(Orientation);
                        // The next line starts after the oversized child, because that child
                        // already has its own line.
                        lChildIndexLineStart = i + 1;
                    }
                    else
                        lChildIndexLineStart = i;
                }
                else
                {
                    lCurrentLineSize.U += lItemMeasureSize.U;
                    lCurrentLineSize.V = Math.Max(lItemMeasureSize.V, lCurrentLineSize.V);
                }

                ++i;
            }

            // Places the remaining open line; when the last child was oversized the start equals
            // Count and this is skipped.
            if (lChildIndexLineStart < this.InternalChildren.Count)
            {
                ArrangeLine(lLineV, lCurrentLineSize.V, lChildIndexLineStart, InternalChildren.Count, lIsItemUSet, lItemU);
                if (DoCenterLines)
                    CenterLine(lChildIndexLineStart, InternalChildren.Count, lPanelArrangeSize.U, lLineV);
            }

            return aFinalSize;
        }
        #endregion
        #region Event Handlers

        protected virtual void OnDoCenterLinesChanged(DependencyPropertyChangedEventArgs aEventArgs)
        {
        }

        protected virtual void OnOrientationChanged(DependencyPropertyChangedEventArgs aEventArgs)
        {
        }

        protected virtual void OnItemHeightChanged(DependencyPropertyChangedEventArgs aEventArgs)
        {
        }

        protected virtual void OnItemWidthChanged(DependencyPropertyChangedEventArgs aEventArgs)
        {
        }
        #endregion

        #region Private Helpers

        private void ArrangeLine(double aLineV, double aLineHeight, int aFromElementIndex, int aToElementIndex, bool aIsItemUSet, double aItemU)
        {
            double lElementU = 0.0;
            var isHorizontal = Orientation == Orientation.Horizontal;
            for (int i = aFromElementIndex; i < aToElementIndex; ++i)
            {
                var lElement = InternalChildren[i];
                if (lElement == null)
                    continue;

                var lChildSize = new UVSize(Orientation, lElement.DesiredSize.Width, lElement.DesiredSize.Height);
                // With a fixed item length, each slot has the same size whatever the child asked
                // for in measure.
                double lCorrectItemU = aIsItemUSet ? aItemU : lChildSize.U;
                lElement.Arrange(new Rect(
                    isHorizontal ? lElementU : aLineV,
                    isHorizontal ? aLineV : lElementU,
                    isHorizontal ? lCorrectItemU : aLineHeight,
                    isHorizontal ? aLineHeight : lCorrectItemU));
                lElementU += lCorrectItemU;
            }
        }

        /// <summary>
        /// Sums the desired U of the children in [from, to) and starts at half the leftover panel
        /// length. Example: panel U 100 with children 30 and 30 gives a start of 20, so they land
        /// at 20 and 50. Children get their desired size rather than the line's V, and ItemWidth
        /// and ItemHeight are not used here.
        /// </summary>
        private void CenterLine(int aFromElementIndex, int aToElementIndex, double aPanelU, double aLineV)
        {
            var isHorizontal = Orientation == Orientation.Horizontal;
            double lLineU = 0.0d;
            for (int i = aFromElementIndex; i < aToElementIndex; ++i)
            {
                var lChild = InternalChildren[i];
                lLineU += isHorizontal ? lChild.DesiredSize.Width : lChild.DesiredSize.Height;
            }
            // When the summed length exceeds aPanelU this start is negative, which shifts the line
            // before 0.
            double lElementU = (aPanelU - lLineU) / 2.0d;
            for (int i = aFromElementIndex; i < aToElementIndex; ++i)
            {
                var lChild = InternalChildren[i];
                lChild.Arrange(new Rect(
                    isHorizontal ? lElementU : aLineV,
                    isHorizontal ? aLineV : lElementU,
                    lChild.DesiredSize.Width,
                    lChild.DesiredSize.Height));
                lElementU += isHorizontal ? lChild.DesiredSize.Width : lChild.DesiredSize.Height;
            }
        }
        #endregion

        /// <summary>
        /// Each static change callback casts the target to this panel and forwards to the matching
        /// virtual instance hook, so a subclass can react by overriding it.
        /// </summary>
        private static void OnDoCenterLinesChanged(DependencyObject aDependencyObject, DependencyPropertyChangedEventArgs aEventArgs)
        {
            ((AlignedWrapPanel)aDependencyObject).OnDoCenterLinesChanged(aEventArgs);
        }

        private static void OnOrientationChanged(DependencyObject aDependencyObject, DependencyPropertyChangedEventArgs aEventArgs)
        {
            ((AlignedWrapPanel)aDependencyObject).OnOrientationChanged(aEventArgs);
        }

        private static void OnItemHeightChanged(DependencyObject aDependencyObject, DependencyPropertyChangedEventArgs aEventArgs)
        {
            ((AlignedWrapPanel)aDependencyObject).OnItemHeightChanged(aEventArgs);
        }

        /// <summary>
        /// Keeps NaN (meaning automatic) or any finite value of 0 or more. For anything else it
        /// returns UnsetValue, which makes WPF reject the new value and keep the old one, so -5 is
        /// refused and 0 is kept.
        /// </summary>
        private static object CoerceItemHeightValue(DependencyObject aDependencyObject, object aValue)
        {
            var lValue = (double)aValue;
            var lAnswer = DoubleUtil.IsNaN(lValue) || lValue >= 0.0d && !double.IsPositiveInfinity(lValue);
            return lAnswer ? aValue : DependencyProperty.UnsetValue;
        }

        private static void OnItemWidthChanged(DependencyObject aDependencyObject, DependencyPropertyChangedEventArgs aEventArgs)
        {
            ((AlignedWrapPanel)aDependencyObject).OnItemWidthChanged(aEventArgs);
        }

        /// <summary>
        /// Applies the same rule to ItemWidth: NaN or a finite non-negative value is kept, and any
        /// other value is rejected through UnsetValue.
        /// </summary>
        private static object CoerceItemWidthValue(DependencyObject aDependencyObject, object aValue)
        {
            var lValue = (double)aValue;
            var lAnswer = DoubleUtil.IsNaN(lValue) || lValue >= 0.0d && !double.IsPositiveInfinity(lValue);
            return lAnswer ? aValue : DependencyProperty.UnsetValue;
        }
    }
}
