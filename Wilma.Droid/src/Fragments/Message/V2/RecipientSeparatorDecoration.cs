/*
 * Draws a horizontal separator under each recipient row in a tree list, plus a triangle that marks
 * a row with children as expanded or collapsed. A nested Builder gathers colours, width, margins
 * in dp and triangle size, then builds an immutable decoration. GetItemOffsets leaves room under
 * each item, and OnDraw looks up each visible row's node through the adapter to choose the
 * triangle's shape. When animation is on, a row's expanded state is stored in its Tag so that a
 * change between draws plays a short fading flash.
 */
using System;
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Java.Lang;

namespace Wilma.Droid.Fragments.Message.V2;

using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Util;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Math = System.Math;


public class RecipientSeparatorDecoration : RecyclerView.ItemDecoration
    {
        /// <summary>
        /// _paint draws the separator line with the configured stroke width. _trianglePaint fills
        /// the triangle and supplies the flash colour.
        /// </summary>
        readonly Paint _paint, _trianglePaint;
        readonly float _marginLeft, _marginRight;
        readonly RecipientTreeViewAdapter _adapter;
        readonly float _halfBase, _height;
        readonly bool _animateTriangle;
        readonly int _triangleColor;
        
        private RecipientSeparatorDecoration(int lineColor, int triangleColor, float width, float marginLeft, float marginRight, float triangleHalfBase, float triangleHeight, bool animateTriangle, RecipientTreeViewAdapter adapter)
        {
            _paint = new Paint()
            {
                Color = new Color(lineColor),
                StrokeWidth = width,
                AntiAlias = true
            };

            _trianglePaint = new Paint()
            {
                Color = new Color(triangleColor),
                StrokeWidth = 2.0f,
                AntiAlias = true
            };
            _trianglePaint.SetStyle(Paint.Style.Fill);
        
            _marginLeft = marginLeft;
            _marginRight = marginRight;
            _adapter = adapter;
            _halfBase = triangleHalfBase;
            _height = triangleHeight;
            _animateTriangle = animateTriangle;
            _triangleColor = triangleColor;
        }
        
        /// <summary>
        /// The constructor is private, so an instance comes from here or from With(...).Build().
        /// </summary>
        public static RecipientSeparatorDecoration CreateInstance(int lineColor, int triangleColor, float width, float marginLeft, float marginRight, float halfBase, float height, bool animateTriangle, RecipientTreeViewAdapter adapter)
        {
            return new RecipientSeparatorDecoration(lineColor, triangleColor, width, marginLeft, marginRight, halfBase, height, animateTriangle, adapter);
        }

        public static Builder With(Context context, RecipientTreeViewAdapter adapter)
        {
            return new Builder(context, adapter);
        }

        public class Builder
        {
            readonly Context _context;
            readonly RecipientTreeViewAdapter _adapter;
            int _lineColor, _triangleColor;
            float _width = 1.0f;
            float _marginLeft, _marginRight;
            /// <summary>
            /// The defaults are raw pixels. Only SetTriangleSize converts its arguments from dp.
            /// </summary>
            float _triangleHalfBase = 15.0f;
            float _triangleHeight = 15.0f;
            bool _animateTriangle;

            public Builder(Context context, RecipientTreeViewAdapter adapter)
            {
                _context = context;
                _adapter = adapter;
                // Both colours start from the theme's colorOnSecondary until a setter replaces
                // them.
                _lineColor = GetDefaultColor();
                _triangleColor = GetDefaultColor();
            }
            
            
            public Builder ColorFromResources(int colorResId)
            {
                // Resolves the colour resource against the current theme and uses it for both the
                // line and the triangle. Call TriangleColor afterwards to give the triangle its
                // own colour.
                _lineColor = new Color(_context.Resources.GetColor(colorResId, _context.Theme)).ToArgb();
                _triangleColor = _lineColor;
                return this;
            }
            
            public Builder LineColor(int color)
            {
                _lineColor = color;
                return this;
            }

            public Builder TriangleColor(int color)
            {
                _triangleColor = color;
                return this;
            }

            public Builder Width(float width)
            {
                _width = width;
                return this;
            }
            
            public Builder SetMargin(float margin)
            {
                return SetMargin(margin, margin);
            }
            
            public Builder SetMargin(float left, float right)
            {
                var dm = _context.Resources.DisplayMetrics;
                // Converts dp to pixels for this screen, for example 16 dp at a density of 2.0
                // gives 32 px.
                _marginLeft = TypedValue.ApplyDimension(ComplexUnitType.Dip, left, dm);
                _marginRight = TypedValue.ApplyDimension(ComplexUnitType.Dip, right, dm);
                return this;
            }
            
            public Builder SetTriangleSize(float halfBase, float height)
            {
                var dm = _context.Resources.DisplayMetrics;
                _triangleHalfBase = TypedValue.ApplyDimension(ComplexUnitType.Dip, halfBase, dm);
                _triangleHeight = TypedValue.ApplyDimension(ComplexUnitType.Dip, height, dm);
                return this;
            }
            
            public Builder AnimateTriangle(bool animate)
            {
                _animateTriangle = animate;
                return this;
            }

            private int GetDefaultColor()
            {
                var typedValue = new TypedValue();
                // Resolving references lets Data hold the final colour value when the attribute
                // points to a colour resource.
                _context.Theme.ResolveAttribute(Resource.Attribute.colorOnSecondary, typedValue, true);
                return typedValue.Data;
            }

            public RecipientSeparatorDecoration Build()
            {
                return CreateInstance(_lineColor, _triangleColor, _width, _marginLeft, _marginRight, 
                    _triangleHalfBase, _triangleHeight, _animateTriangle, _adapter);
            }
        }
        
        public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
        {
            var position = parent.GetChildAdapterPosition(view);
            
            // Only views bound to a current adapter position get the gap. Views being removed or
            // animated out get no offset.
            if (position != RecyclerView.NoPosition && position < state.ItemCount)
            {
                // Reserves space below each item equal to the stroke width, cut to a whole pixel.
                // For example, a width of 1.5 gives 1 px.
                outRect.Set(0, 0, 0, (int)_paint.StrokeWidth);
            }
            else
            {
                outRect.SetEmpty();
            }
        }

        public override void OnDraw(Canvas c, RecyclerView parent, RecyclerView.State state)
        {
            if (c == null || parent == null) return;
            try
            {
                _ = _paint.StrokeWidth / 2;
                for (int i = 0; i < parent.ChildCount; i++)
                {
                    var child = parent.GetChildAt(i);
                    if (child != null)
                    {
                        var viewHolder = parent.GetChildViewHolder(child);

                        // Header and error rows use other holder types, so only TreeViewHolder
                        // rows get a separator and a triangle.
                        if (viewHolder != null && viewHolder is TreeViewHolder)
                        {
                            c.DrawLine(child.Left + _marginLeft, child.Bottom, 
                                child.Right - _marginRight, child.Bottom, _paint);
                            var position = parent.GetChildAdapterPosition(child);
                            if (position != RecyclerView.NoPosition)
                            {
                                var node = _adapter.GetItem(position);
                                // A triangle is drawn only for nodes that have at least one child.
                                if (node != null && node.Children?.Count > 0)
                                {
                                    DrawExpandableIndicator(c, child, node.IsExpanded);
                                    if (_animateTriangle)
                                    {
                                        // The Tag holds the expanded state from the previous draw.
                                        // The flash plays only when that state is known and
                                        // differs, so the first draw of a row only records the
                                        // state.
                                        if ((object)child.Tag is bool expanded && expanded != node.IsExpanded)
                                        {
                                            AnimateTriangleIndicator(child, node.IsExpanded);
                                        }
                                        child.Tag = node.IsExpanded;
                                    }
                                }
                            }
                        }
                    }

                }
            }
            catch (System.Exception e)
            {
            }
        }

        private void DrawExpandableIndicator(Canvas c, View view, bool isExpanded)
        {
            // The triangle is anchored where the line ends at the right margin, half a stroke
            // above the row's bottom edge.
            var triangleRight = view.Right - _marginRight;
            var triangleBottom = view.Bottom - _paint.StrokeWidth / 2f;
            Path trianglePath = new Path();
            // Expanded points down: with triangleRight 960, half base 15 and height 15, the points
            // are (945, b), (960, b+15) and (975, b). Collapsed points right: (960, b-15), (975,
            // b) and (960, b+15).
            if (isExpanded)
            {
                trianglePath.MoveTo(triangleRight - _halfBase, triangleBottom);
                trianglePath.LineTo(triangleRight, triangleBottom + _height);
                trianglePath.LineTo(triangleRight + _halfBase, triangleBottom);
            }
            else
            {
                trianglePath.MoveTo(triangleRight, triangleBottom - _halfBase);
                trianglePath.LineTo(triangleRight + _height, triangleBottom);
                trianglePath.LineTo(triangleRight, triangleBottom + _halfBase);
            }
            trianglePath.Close();
            

            c.DrawPath(trianglePath, _trianglePaint);
        }
        
        private void AnimateTriangleIndicator(View view, bool isExpanded)
        {
            if (!_animateTriangle) return;
            try
            {
                var triangleRight = view.Right - _marginRight;
                var triangleBottom = view.Bottom - _paint.StrokeWidth / 2f;

                // The flash covers a box of 2 × half base by height that ends at the anchor. For
                // example, 30 × 15 px spans x 930 to 960 and y from 15 above the anchor down to
                // it.
                float flashLeft = triangleRight - 2f*_halfBase;
                float flashTop = triangleBottom - _height;
                float flashRight = triangleRight;
                float flashBottom = triangleBottom;

                var flashView = new View(view.Context);
                flashView.SetBackgroundColor(new Color(_triangleColor));

                if (view.Parent is ViewGroup parent)
                {
                    // The flash view is added to the row's parent and placed with translations,
                    // because the plain LayoutParams set only its size.
                    var layoutParams = new ViewGroup.LayoutParams((int)(flashRight - flashLeft), 
                        (int)(flashBottom - flashTop));
                    parent.AddView(flashView, layoutParams);
                    flashView.TranslationX = flashLeft; 
                    flashView.TranslationY = flashTop; 

                    // Fades from 60% to fully transparent over 300 ms. The view is then removed
                    // and disposed so that flashes do not pile up in the list.
                    var animation = ObjectAnimator.OfFloat(flashView, "alpha", 0.6f, 0f);
                    animation.SetDuration(300);
                    animation.AnimationEnd += (sender, e) =>
                    {
                        parent.RemoveView(flashView);
                        flashView.Dispose();
                    };
                    animation.Start();
                }
            }
            catch (System.Exception e)
            {
            }
        }
    }
