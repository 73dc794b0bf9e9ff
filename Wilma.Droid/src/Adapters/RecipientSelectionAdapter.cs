/*
 * Shows a flat, single-section list of contacts for choosing message recipients, each wrapped in a
 * HeaderListAdapterItem row. The constructor wraps every contact and subscribes to its ItemClicked
 * event. It also records the contact in the single inner list of DataSource, so callers read back
 * the same ContactItemModel objects whose selection flags the row toggles change. GetView picks a
 * header or a contact layout per row. The contact layout depends on whether the contact is a
 * student, a class-type group or anything else, and each toggle is wired to the wrapper's handlers
 * and starts from the model's flags. Wrapper clicks are re-raised through RecipientClicked.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using System.Linq;
using Wilma.Core.Model;
using Wilma.Lib.V2.Models.Contact;
using UserLevel = Wilma.Lib.V2.Constants.Enumerators.UserLevel;

namespace Wilma.Droid.Adapters
{
    public class RecipientSelectionAdapter : ArrayAdapter<HeaderListAdapterItem>
    {
        /// <summary>
        /// The outer list holds one inner list per section. This constructor adds exactly one, in
        /// the same order as the rows it adds.
        /// </summary>
        private List<List<ContactItemModel>> _dataSource = new List<List<ContactItemModel>>();

        public List<List<ContactItemModel>> DataSource
        {
            get { return _dataSource; }
        }


        /// <summary>
        /// Raised with the sender and arguments of whichever wrapped item raised ItemClicked.
        /// </summary>
        public event RecipientClickedHandler RecipientClicked;

        public RecipientSelectionAdapter(Context context, List<ContactItemModel> contacts, string caption) : base(context, 0)
        {
            var header = new HeaderListAdapterItem
                {
                    IsHeader = true,
                    Item = caption
                };

            var sourceList = new List<ContactItemModel>();

            foreach (var contactItem in contacts)
            {
                var item = new HeaderListAdapterItem
                    {
                        IsHeader = false,
                        Item = contactItem
                    };
                // Subscribing here lets every row's ItemClicked reach callers through the single
                // RecipientClicked event.
                item.ItemClicked += ItemClicked;

                sourceList.Add(contactItem);
                Add(item);
            }
            // Added once after the loop, so an empty contacts list still yields one empty inner
            // list.
            _dataSource.Add(sourceList);
        }

        private void ItemClicked(object sender, RecipientClickedArgs e)
        {
            // The null check means a click with no subscribers is ignored instead of throwing
            // NullReferenceException.
            if (RecipientClicked != null)
                RecipientClicked(sender, e);
        }


        /// <summary>
        /// Passes null instead of convertView on every call, so each row is freshly inflated. The
        /// handlers attached below then live only on that new view and never on a recycled view
        /// that was bound to another item.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View v;

            var item = GetItem(position);

            if (item.IsHeader)
            {
                v = GetItemHeaderView(item, null, parent);
            } else
            {
                v = GetItemView(item, null, parent);
            }
            
            return v;
        }

        /// <summary>
        /// Returns null when the row's Item is not a ContactItemModel. Otherwise the first matching
        /// case picks the layout: a ContactStudent contact, then a Class or ClassGuardian contact
        /// type, then a plain single-toggle row.
        /// </summary>
        private View GetItemView(HeaderListAdapterItem item, View convertView, ViewGroup parent)
        {
            var contactItem = item.Item as ContactItemModel;
            if (contactItem != null)
            {
                var reciptientItem = contactItem.Contact as ContactStudent;
                if (reciptientItem != null) //With guardians
                {
                    var view = ((Context as Android.App.Activity).LayoutInflater.Inflate
                                                  (Resource.Layout.RecipientStudentGuardianRow, parent, false));

                    //Recipient text and 'choose for all' button
                    var txtReciptientRow = view.FindViewById<TextView>(Resource.Id.recipientName);
                    txtReciptientRow.Text = contactItem.Caption;

                    //Guardaians with eyes
                    var btnEyes = view.FindViewById<ImageView>(Resource.Id.buttonGuardians);


                    //Only bind click when there are guardians.
                    if (reciptientItem.GuardianRecords != null && reciptientItem.GuardianRecords.Any())
                    {
                        // Label clicks reach the wrapper only when the student has at least one
                        // guardian record. Null or empty records leave the name inert and the
                        // guardians image disabled.
                        txtReciptientRow.Click += item.RecipientLabelClicked;
                        btnEyes.Enabled = true;
                    }
                    else
                    {
                        btnEyes.Enabled = false;
                    }

                    //Student
                    var btnStudents = view.FindViewById<ToggleButton>(Resource.Id.buttonStudent);
                    btnStudents.CheckedChange += item.StudentRecipientSelectedChanged;
                    // Reflects the per-student StudentSelected flag, whereas the group case below
                    // uses the plural StudentsSelected.
                    btnStudents.Checked = contactItem.StudentSelected;

                    //Guardians
                    var btnGuardians = view.FindViewById<ToggleButton>(Resource.Id.buttonGuardian);
                    btnGuardians.CheckedChange += item.GuardianRecipientSelectedChanged;
                    btnGuardians.Checked = contactItem.GuardiansSelected;

                    //Eyes
                    var btnEyesToggle = view.FindViewById<ToggleButton>(Resource.Id.buttonEyes);
                    // This third toggle serves as the teacher toggle for group rows and is removed
                    // from layout for a single student.
                    btnEyesToggle.Visibility = ViewStates.Gone;

                    return view;
                }
                // Class and ClassGuardian groups reuse the student/guardian layout, with the
                // buttonEyes toggle repurposed for the teacher.
                if (contactItem.ContactType == UserLevel.Class || contactItem.ContactType == UserLevel.ClassGuardian)
                {
                    var view = ((Context as Android.App.Activity).LayoutInflater.Inflate
                                                   (Resource.Layout.RecipientStudentGuardianRow, parent, false));

                    var txtReciptientRow = view.FindViewById<TextView>(Resource.Id.recipientName);
                    var btnEyes = view.FindViewById<ImageView>(Resource.Id.buttonGuardians);
                    // Unlike the student case, the guardians image and the label click are enabled
                    // here whatever the contact holds.
                    btnEyes.Enabled = true;
                    txtReciptientRow.Text = contactItem.Caption;
                    txtReciptientRow.Click += item.RecipientLabelClicked;

                    //Students
                    var btnStudents = view.FindViewById<ToggleButton>(Resource.Id.buttonStudent);
                    // Group rows use the plural handlers, so one toggle stands for all students of
                    // the group.
                    btnStudents.CheckedChange += item.StudentRecipientsSelectedChanged;
                    btnStudents.Checked = contactItem.StudentsSelected;

                    //Guardians
                    var btnGuardians = view.FindViewById<ToggleButton>(Resource.Id.buttonGuardian);
                    btnGuardians.CheckedChange += item.GuardianRecipientsSelectedChanged;
                    btnGuardians.Checked = contactItem.GuardiansSelected;

                    var btnTeacher = view.FindViewById<ToggleButton>(Resource.Id.buttonEyes);
                    btnTeacher.CheckedChange += item.TeacherRecipientSelectedChanged;
                    btnTeacher.Checked = contactItem.TeacherSelected;

                    return view;

                } else
                {
                    // Any other contact type, for example a teacher, gets one toggle bound to
                    // IsSelected.
                    var view = ((Context as Android.App.Activity).LayoutInflater.Inflate
                                                    (Resource.Layout.RecipientRow, parent, false));
                    var txtReciptientRow = view.FindViewById<TextView>(Resource.Id.recipientName);
                    txtReciptientRow.Text = contactItem.Caption;
                    var btnReciptient = view.FindViewById<ToggleButton>(Resource.Id.recipientBtn);
                    btnReciptient.CheckedChange += item.RecipientSelectedChanged;
                    btnReciptient.Checked = contactItem.IsSelected;
                    return view;
                }
            }

            return null;
            
        }

        /// <summary>
        /// Shows the wrapper's Item as text, and a non-string Item yields null text. convertView is
        /// reused when given, but GetView always passes null.
        /// </summary>
        private View GetItemHeaderView(HeaderListAdapterItem item, View convertView, ViewGroup parent)
        {
            var view = convertView ?? ((Context as Android.App.Activity).LayoutInflater.Inflate
                                                (Resource.Layout.CaptionRow, parent, false));

            var txtReciptientRow = view.FindViewById<TextView>(Resource.Id.recipientName);
            txtReciptientRow.Text = item.Item as string;
            return view;
        }

    }
}
