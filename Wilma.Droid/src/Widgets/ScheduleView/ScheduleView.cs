/*
 * Draws a schedule grid as a RelativeLayout in which every child is added with a
 * ScheduleLayoutParams. Build needs the view's measured width. Once the width is known, it
 * configures a ScheduleBuilder with that width, a left offset of one twelfth of it and the current
 * orientation, and passes this view as the IScheduleContainer. The Create methods add captions,
 * time and day headers, event views and the current-day line. Before the first layout, Build
 * registers a LayoutListener that removes itself and calls Build again.
 */
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Globalization;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using static Android.Graphics.Color;

namespace Wilma.Droid.Widgets.ScheduleView
{
    public class ScheduleView : RelativeLayout, IScheduleContainer
    {
        Context mContext;
        private Android.Content.Res.Orientation mOrientation;
        public Android.Content.Res.Orientation Orientation
        {
            get => mOrientation;
            set => mOrientation = value;
        }
        public ScheduleView(Context context) : base(context)
        {
            mContext = context;
        }
       /// <summary>
       /// A ScrollView accepts only one direct child, so the schedule becomes its sole content.
       /// </summary>
       public void Attach(ScrollView container)
       {
            container.AddView(this);
       }

        public void CreateTextView(string caption, ScheduleLayoutParams lp)
        {
            var content = new TextView(Context)
            {
                Text = caption
            };
          
            // Text size is in scaled pixels, and from API 26 uniform auto-size fits the text to
            // the view's bounds; padding values are raw pixels.
            content.SetTextSize(ComplexUnitType.Sp, 14f);

            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                content.SetAutoSizeTextTypeWithDefaults(AutoSizeTextType.Uniform);
            }
            content.SetPadding(8, 8, 8, 8);

            InternalCreateTextView(lp, content);
        }

        private void InternalCreateTextView(ScheduleLayoutParams lp, TextView view)
        {
            AddView(view, lp);

            // The separator uses the text's top margin, so a 4-pixel, full-width line at alpha 30
            // of 255 marks the top edge of each caption and time header; it is added later, so it
            // draws over the text.
            var lineTop = lp.TopMargin;

            // linea
            var line = new TextView(Context);
            line.SetBackgroundColor(Argb(30, 23, 23, 23));

            ScheduleLayoutParams lp2 = new ScheduleLayoutParams(ViewGroup.LayoutParams.MatchParent, 4);
            lp2.TopMargin = lineTop;

            AddView(line, lp2);
        }

        public void Build(IEnumerable<ScheduleModel> schedule, DateTime date)
            {
            // Example: a width of 1200 gives ContainerLeft 100.
            if (Width > 0 ) // layout on a knossa
            {
                new ScheduleBuilder
                {
                    ContainerWidth = Width,
                    ContainerLeft = Width / 12,
                    Orientation = mOrientation
                }.build(this, schedule, date);
            }
            else
            {
                // The listener calls Build again after the next layout pass; if Width is still 0
                // then, another listener is registered.
                ViewTreeObserver.AddOnGlobalLayoutListener(
                   new LayoutListener(this, schedule, date));
            }
        }
       public IScheduleEventView CreateView(ScheduleModel scheduleEvent, ScheduleLayoutParams lp)
        {
            ScheduleEventView view = new ScheduleEventView(mContext, this, scheduleEvent);
            AddView(view, lp);
            return null;
        }
        public void CreateTodayLine(int lineTop, int lineLeft, int lineWidth)
        {
            var line = new Android.Views.View(Context);
            // An opaque red line, 4 pixels high, placed by its left and top margins.
            line.SetBackgroundColor(Argb(255, 213, 13, 13));

            ScheduleLayoutParams lp = new ScheduleLayoutParams(lineWidth, 4);
            lp.TopMargin = lineTop;
            lp.LeftMargin = lineLeft;

            AddView(line, lp);
        }
       public Android.Views.View CreateDayHeader(DateTime mScheduleDate, ScheduleLayoutParams lp)
        {
            // The visible text is short, for example 05.03 for 5 March, while screen readers get
            // the localized description with the weekday.
            var view = new TextView(Context)
            {
                Text = mScheduleDate.ToString("dd.MM"),
            };
            view.ContentDescription = LocalizationHelper.GetLocalizedDate(mScheduleDate, "ddd dd.MM");
            view.Gravity = GravityFlags.CenterHorizontal;

            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.P)
            {
                view.AccessibilityHeading = true;
            }

            view.SetTextSize(ComplexUnitType.Sp, 14f);

            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                view.SetAutoSizeTextTypeWithDefaults(AutoSizeTextType.Uniform); 
            }

            view.SetPadding(8, 8, 8, 8);

            AddView(view, lp);

            return view;
        }

        public void CreateTimeHeader(TimeOnly time, ScheduleLayoutParams lp)
        {
            var view = new TextView(Context)
            {
                Text = time.ToString("t", CultureInfo.InvariantCulture) // default system uses 22:00 or 10 pm, depending on user's region and language settings
            };
            view.SetTextSize(ComplexUnitType.Sp, 4f);

            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                view.SetAutoSizeTextTypeWithDefaults(AutoSizeTextType.Uniform); 
            }

#pragma warning disable CA1416
            view.ImportantForAccessibility = ImportantForAccessibility.No;
#pragma warning restore CA1416
            view.SetPadding(8, 8, 8, 8);

            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.P)
            {
                view.AccessibilityHeading = true;
            }

            InternalCreateTextView(lp, view);
        }
    }

    /// <summary>
    /// Derives from Java.Lang.Object so it can implement the Java listener interface and be
    /// registered with the ViewTreeObserver.
    /// </summary>
    internal class LayoutListener : Java.Lang.Object, ViewTreeObserver.IOnGlobalLayoutListener
    {
        private readonly ScheduleView _scheduleView;
        private readonly IEnumerable<ScheduleModel> _schedule;
        private readonly DateTime _date;

        public LayoutListener(ScheduleView scheduleView, IEnumerable<ScheduleModel> schedule, DateTime date)
        {
            _scheduleView = scheduleView;
            _schedule = schedule;
            _date = date;
        }

        public void OnGlobalLayout()
        {
            // Global layout fires on every layout pass, so removing the listener first makes this
            // callback run only once.
            _scheduleView.ViewTreeObserver.RemoveOnGlobalLayoutListener(this);
            _scheduleView.Build(_schedule, _date);
        }
    }
}
