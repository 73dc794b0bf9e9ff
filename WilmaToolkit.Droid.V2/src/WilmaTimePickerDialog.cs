/*
 * Shows a 24-hour time picker inside a fragment and reports the chosen hour and minute through the
 * TimeSelected event. NewInstance stores the initial hour and minute in the fragment arguments.
 * OnCreateDialog reads them back, preferring saved state, and OnSaveInstanceState writes the same
 * values under the same keys so a recreated dialog opens at the same time.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using AndroidX.Fragment.App;

namespace WilmaToolkit.Droid.V2
{
    public delegate void TimeSelectedHandler(object sender, WilmaTimeSelectedArgs e);

    public class WilmaTimePickerDialog : DialogFragment, TimePickerDialog.IOnTimeSetListener
    {
        public const string TAG = "TAG_TIME_PICKER";
        public event TimeSelectedHandler TimeSelected;

        const String PARAM_HOUR = "PARAM_HOUR";
        const String PARAM_MINUTE = "PARAM_MINUTE";

        /// <summary>
        /// Hour and minute the dialog was opened with, kept so they can be saved with the instance
        /// state.
        /// </summary>
        int _hour;
        int _minute;

        public WilmaTimePickerDialog()
        {
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            Bundle arguments = savedInstanceState ?? Arguments;
            // The current clock time is used only when a key is missing from the bundle.
            _hour = arguments.GetInt(PARAM_HOUR, DateTime.Now.Hour);
            _minute = arguments.GetInt(PARAM_MINUTE, DateTime.Now.Minute);

            // Create a new instance of TimePickerDialog and return it
            return new TimePickerDialog(Activity, this, _hour, _minute, true);
        }

        public void OnTimeSet(TimePicker view, int hourOfDay, int minute)
        {
            WilmaTimeSelectedArgs args = new WilmaTimeSelectedArgs();
            // hourOfDay is in the 0–23 range, since the dialog is created in 24-hour mode.
            args.Hour = hourOfDay;
            args.Minute = minute;
            TimeSelected?.Invoke(this, args);
        }

        public static WilmaTimePickerDialog NewInstance(int hour, int minute, TimeSelectedHandler timeSelectedHandler)
        {
            var frag = new WilmaTimePickerDialog()
            {
                Arguments = Args(hour, minute),
                TimeSelected = timeSelectedHandler
            };
            return frag;
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            // _hour and _minute hold the opening values; OnTimeSet does not change them.
            outState.PutAll(Args(_hour, _minute));
            base.OnSaveInstanceState(outState);
        }


        /// <summary>
        /// Packs both values under fixed keys that OnCreateDialog reads back.
        /// </summary>
        static Bundle Args(int hour, int minute)
        {
            Bundle result = new Bundle();
            result.PutInt(PARAM_HOUR, hour);
            result.PutInt(PARAM_MINUTE, minute);
            return result;
        }

    }

    public class WilmaTimeSelectedArgs
    {
        public int Hour { get; set; }
        public int Minute { get; set; }
    }

}
