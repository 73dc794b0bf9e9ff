/*
 * Shows a date picker dialog inside a fragment and reports the chosen date through the
 * DateSelected event. Factory methods store the start date, plus an optional maximum or minimum
 * date, as tick counts in the fragment arguments. OnCreateDialog reads them back, preferring saved
 * state, and builds the dialog with the matching limit. OnSaveInstanceState writes them again
 * under the same keys so a recreated fragment restores the same setup. Android months are
 * zero-based and DateTime months are one-based, hence the offsets when dates go in and out.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using AndroidX.Fragment.App;
using WilmaToolkit.Droid.V2;

namespace WilmaToolkit.Droid.V2
{
    public delegate void DateSelectedHandler(object sender, WilmaDateSelectedArgs e);


    public class WilmaDatePickerDialog : DialogFragment, DatePickerDialog.IOnDateSetListener
    {

        public event DateSelectedHandler DateSelected;

        private const String PARAM_DATE = "PARAM_DATE";
        private const String PARAM_MAX_DATE = "PARAM_MAX_DATE";
        private const String PARAM_MIN_DATE = "PARAM_MIN_DATE";
        public const string TAG = "DATE_PICKER";
        /// <summary>
        /// Start date and limits as read in OnCreateDialog; a limit left at DateTime.MinValue means
        /// none was given.
        /// </summary>
        private DateTime mOldDate;
        private DateTime mMaxDate;
        private DateTime mMinDate;

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // Saved state takes precedence over the original arguments; both use the same keys
            // because OnSaveInstanceState writes them with the same helpers.
            Bundle arguments = savedInstanceState ?? Arguments;
            long date = arguments.GetLong(PARAM_DATE);
            this.mOldDate = new DateTime(date);
            // A missing limit reads as 0, which the checks below treat as no limit; if both were
            // present, the maximum would be used and the minimum ignored.
            long maxDate = arguments.GetLong(PARAM_MAX_DATE, 0);
            long minDate = arguments.GetLong(PARAM_MIN_DATE, 0);
            // Create a new instance of DatePickerDialog and return it
            if (maxDate > 0)
            {
                this.mMaxDate = new DateTime(maxDate);
                // Month - 1 converts DateTime's 1–12 months to the 0–11 months the Android dialog
                // expects, so March (3) becomes 2.
                return new WilmaDatePickerDialogDialog(Activity, this, this.mOldDate.Year, this.mOldDate.Month - 1, this.mOldDate.Day, this.mMaxDate);
            }
            else if (minDate > 0)
            {
                this.mMinDate = new DateTime(minDate);
                WilmaDatePickerDialogDialog dialog = new WilmaDatePickerDialogDialog(Activity, this, this.mOldDate.Year, this.mOldDate.Month - 1, this.mOldDate.Day);
                dialog.SetDatePickerMinValue(this.mMinDate);

                return dialog;
            }

            return new WilmaDatePickerDialogDialog(Activity, this, this.mOldDate.Year, this.mOldDate.Month - 1, this.mOldDate.Day);

        }

        public void OnDateSet(DatePicker view, int year, int monthOfYear, int dayOfMonth)
        {
            WilmaDateSelectedArgs args = new WilmaDateSelectedArgs();
            // monthOfYear arrives zero-based, so 0 (January) becomes month 1.
            args.SelectedDate = new DateTime(year, monthOfYear + 1, dayOfMonth);
            DateSelected?.Invoke(this, args);

        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            outState.PutAll(Args(this.mOldDate, this.mMaxDate));
            // Args writes only the maximum, so a set minimum is added here; unset limits are left
            // out so they read back as 0.
            if (this.mMinDate > DateTime.MinValue)
            {
                outState.PutLong(PARAM_MIN_DATE, this.mMinDate.Ticks);
            }
            base.OnSaveInstanceState(outState);
        }

        /// <summary>
        /// Packs the start date and, when set, the maximum as ticks; passing new DateTime(), which
        /// equals MinValue, leaves out the maximum key.
        /// </summary>
        static Bundle Args(DateTime date, DateTime maxDate)
        {
            Bundle result = new Bundle();
            result.PutLong(PARAM_DATE, date.Ticks);
            if (maxDate > DateTime.MinValue)
            {
                result.PutLong(PARAM_MAX_DATE, maxDate.Ticks);
            }
            return result;
        }

        /// <summary>
        /// Same layout as Args, but stores an optional minimum instead of a maximum.
        /// </summary>
        static Bundle MassReservationArgs(DateTime date, DateTime minDate)
        {
            Bundle result = new Bundle();
            result.PutLong(PARAM_DATE, date.Ticks);
            if (minDate > DateTime.MinValue)
            {
                result.PutLong(PARAM_MIN_DATE, minDate.Ticks);
            }
            return result;
        }

        static public WilmaDatePickerDialog NewInstance(DateTime date, DateSelectedHandler DateSelectedHandler)
        {
            WilmaDatePickerDialog fragment = new WilmaDatePickerDialog
            {
                Arguments = Args(date, new DateTime())
            };
            fragment.DateSelected += DateSelectedHandler;
            return fragment;
        }

        static public WilmaDatePickerDialog NewInstance(DateTime date, DateTime maxDate, DateSelectedHandler DateSelectedHandler)
        {
            WilmaDatePickerDialog fragment = new WilmaDatePickerDialog
            {
                Arguments = Args(date, maxDate)
            };
            fragment.DateSelected += DateSelectedHandler;
            return fragment;
        }

        static public WilmaDatePickerDialog NewMassReservationCalenderInstance(DateTime date, DateTime minDate, DateSelectedHandler DateSelectedHandler)
        {
            WilmaDatePickerDialog fragment = new WilmaDatePickerDialog
            {
                Arguments = MassReservationArgs(date, minDate)
            };
            fragment.DateSelected += DateSelectedHandler;
            return fragment;
        }
    }

    public class WilmaDateSelectedArgs
    {
        public DateTime SelectedDate { get; set; }
    }


    public class WilmaDatePickerDialogDialog : DatePickerDialog
    {
        public WilmaDatePickerDialogDialog(Android.Content.Context context, IOnDateSetListener listener, int year, int month, int day) : base(context, listener, year, month, day)
        {
        }

        public WilmaDatePickerDialogDialog(Android.Content.Context context, IOnDateSetListener listener, int year, int month, int day, DateTime maxDateTime) : base(context, listener, year, month, day)
        {
            // The Android picker limit is in milliseconds since the epoch built here, so the tick
            // difference is divided by TicksPerMillisecond (10,000).
            DateTime epoc = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            this.DatePicker.MaxDate = (maxDateTime - epoc).Ticks / TimeSpan.TicksPerMillisecond;

        }

        public void SetDatePickerMinValue(DateTime minDateTime)
        {
            DateTime epoc = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // Only the calendar day is kept, at midnight and marked UTC, so a time of day in the
            // input does not shift the limit; for example, 15:30 on a day becomes 00:00 of that
            // day.
            DateTime minDate = new DateTime(minDateTime.Year, minDateTime.Month, minDateTime.Day, 0, 0, 0, DateTimeKind.Utc);
            this.DatePicker.MinDate = (long)(minDate - epoc).TotalMilliseconds;
        }
    }
}
