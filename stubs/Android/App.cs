// Stand-in for Android.App of Mono.Android: activities with lifecycle methods a host can call,
// dialogs that are never shown.
using Android.Content;
using Android.Runtime;
using Android.Widget;
using Java.Interop;

namespace Android.App
{
    public class Activity : Context
    {
    }

    public class Dialog : Java.Lang.Object
    {
        public Dialog(Context context) => Context = context;

        public Context Context { get; }
    }

    public class DatePickerDialog : Dialog
    {
        private readonly IOnDateSetListener listener;

        public DatePickerDialog(Context context, IOnDateSetListener listener, int year, int month, int dayOfMonth) : base(context)
        {
            this.listener = listener;
            DatePicker = new DatePicker(context);
        }

        public DatePicker DatePicker { get; }

        public interface IOnDateSetListener : IJavaObject, IJavaPeerable
        {
            void OnDateSet(DatePicker view, int year, int month, int dayOfMonth);
        }
    }

    public class TimePickerDialog : Dialog
    {
        private readonly IOnTimeSetListener listener;

        public TimePickerDialog(Context context, IOnTimeSetListener listener, int hourOfDay, int minute, bool is24HourView) : base(context)
        {
            this.listener = listener;
        }

        public interface IOnTimeSetListener : IJavaObject, IJavaPeerable
        {
            void OnTimeSet(TimePicker view, int hourOfDay, int minute);
        }
    }
}
