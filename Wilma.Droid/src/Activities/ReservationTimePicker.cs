/*
 * Time picker dialog that keeps the row id and start-or-end flag from its arguments in fields and
 * writes them back on state save, so they survive recreation.
 */
using Android.App;
using Android.OS;
using WilmaToolkit.Droid.V2;

namespace Wilma.Droid.Activities
{
    public class ReservationTimePicker: WilmaTimePickerDialog
    {
        public const string PICKER_ARGS_ID = "PICKER_ARGS_ID";
        public const string PICKER_ARGS_START = "PICKER_ARGS_START";

        private int _modelId;
        private bool _isStartTime;
        
        public override Dialog OnCreateDialog(Bundle? savedInstanceState)
        {
            // Saved state is preferred over arguments; a missing id reads as 0 and a missing flag
            // as false.
            var args = savedInstanceState ?? Arguments;
            _modelId = args!.GetInt(PICKER_ARGS_ID);
            _isStartTime = args.GetBoolean(PICKER_ARGS_START);
            
            return base.OnCreateDialog(savedInstanceState);
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            outState.PutInt(PICKER_ARGS_ID, _modelId);
            outState.PutBoolean(PICKER_ARGS_START, _isStartTime);
            base.OnSaveInstanceState(outState);
        }
    }
}
