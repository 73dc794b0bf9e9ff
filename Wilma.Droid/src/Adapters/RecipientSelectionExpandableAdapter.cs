/*
 * Builds an expandable list of recipient contacts in which each dictionary key is a group caption
 * and its list holds that group's contacts. The constructor walks the dictionary once. It creates
 * a HeaderListAdapterItem wrapper per contact in the flat datalist and copies each group's
 * contacts into DataSource, so group and child positions index mContacts and dataSource in the
 * same order. GetChildView finds the wrapper for the contact at a position and wires the row's
 * toggles to it. A teacher chosen from a group row comes back through TeacherSelected, which flags
 * the matching teacher contact in DataSource. Wrapper clicks are re-raised through
 * RecipientClicked.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using System.Linq;
using Wilma.Core.Model;
using Wilma.Lib.V2.Models.Contact;
using Wilma.Lib.V2.Models.Contracts;
using UserLevel = Wilma.Lib.V2.Constants.Enumerators.UserLevel;

namespace Wilma.Droid.Adapters
{
    public class RecipientSelectionExpandableAdapter : BaseExpandableListAdapter
    {
        private Context mContext;
        /// <summary>
        /// Group captions and contacts. Group positions are resolved with ElementAt over this
        /// dictionary, so it must stay unchanged after construction for positions to keep matching
        /// dataSource.
        /// </summary>
        private Dictionary<string, List<ContactItemModel>> mContacts;

        /// <summary>
        /// When false, class rows hide their guardian toggle and never subscribe to it. Defaults to
        /// true.
        /// </summary>
        public bool ShowClassGuardian
        {
            get;
            set;
        } = true;


        public event RecipientClickedHandler RecipientClicked;

        /// <summary>
        /// Copies of each group's contact list, one inner list per dictionary entry in enumeration
        /// order.
        /// </summary>
        private List<List<ContactItemModel>> dataSource = new List<List<ContactItemModel>>();
        public List<List<ContactItemModel>> DataSource
        {
            get { return dataSource; }
        }
        /// <summary>
        /// One wrapper per contact across all groups, in the order the constructor visits them.
        /// GetChildView finds a wrapper by reference equality with its Item.
        /// </summary>
        private List<HeaderListAdapterItem> datalist = new List<HeaderListAdapterItem>();


        public RecipientSelectionExpandableAdapter(Context context, Dictionary<string, List<ContactItemModel>> contacts)
        {
            mContext = context;
            mContacts = contacts;

            foreach (var item in contacts) // Fill inital lists.
            {
                var btncolect = new List<ContactItemModel>();
                foreach (var child in item.Value)
                {

                    var itemadapter = new HeaderListAdapterItem
                    {
                        IsHeader = false,
                        Item = child
                    };

                    // Routes each wrapper's teacher choice to TeacherSelected, so the teacher's
                    // own contact entry can be marked.
                    itemadapter.OnTeacherSelected += TeacherSelected;
                    itemadapter.ItemClicked += ItemClicked;
                    datalist.Add(itemadapter);

                    btncolect.Add(child);
                }
                dataSource.Add(btncolect);
            }
        }

        private void ItemClicked(object sender, RecipientClickedArgs e)
        {
            if (RecipientClicked != null)
                RecipientClicked(sender, e);
        }

        /// <summary>
        /// Fires when a teacher is selected from a group row. Updates the matching teacher contact.
        /// </summary>
        private void TeacherSelected(object sender, TeacherSelectedArgs e)
        {

            // Searches groups in order and stops at the first Teacher contact with that Id, so a
            // teacher listed in several groups is updated only in the first. Example: TeacherID 7
            // with groups [class, teacher 7] and [teacher 7] sets IsSelected only on the first
            // group's entry.
            foreach (var child in dataSource)
            {

                var contactitem = child.FirstOrDefault(p => p.Id == e.TeacherID && p.ContactType == UserLevel.Teacher);
                if (contactitem != null)
                {
                    contactitem.IsSelected = e.Selected;
                    break;
                }
            }
        }

        /// <summary>
        /// Ids are the raw group and child positions returned below.
        /// </summary>
        public override bool HasStableIds => true;
        

        public override View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent)
        {
            var view = convertView ?? ((mContext as Android.App.Activity).LayoutInflater.Inflate
                                                                (Resource.Layout.CaptionRow, parent, false));
            var txtCaption = view.FindViewById<TextView>(Resource.Id.recipientName);
            // The caption comes from the key at this position in the dictionary's enumeration
            // order.
            var keyvalues = mContacts.ElementAt(groupPosition);
            txtCaption.Text = keyvalues.Key;

            var imgButton = view.FindViewById<ImageView>(Resource.Id.dropdownbutton);

            // Both states use the same drawable. Only the rotation differs: -90 when expanded and
            // 90 when collapsed.
            if (isExpanded)
            {
                imgButton.SetImageResource(Resource.Drawable.dropdown_black);
                imgButton.Rotation = -90;

                return view;
            } else
            {
                imgButton.SetImageResource(Resource.Drawable.dropdown_black);
                imgButton.Rotation = 90;

                return view;
            }
        }


        public override View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent)
        {
            var list = dataSource.ElementAt(groupPosition);
            var item = list.ElementAt(childPosition);
            // Matches by reference, so if the same ContactItemModel object sits in more than one
            // group, the first wrapper created for it is used.
            var itemadapter = datalist.Where(elem => elem.Item == item).FirstOrDefault();

            // Individual students get per-student toggles. Unlike the flat adapter, the name label
            // gets no click handler here.
            if (item.Contact is ContactStudent)
            {
                var reciptientItem = item.Contact as ContactStudent;
                
                var view = ((mContext as Android.App.Activity).LayoutInflater.Inflate
                                                              (Resource.Layout.RecipientStudentGuardianRow, parent, false));

                var txtReciptientRow = view.FindViewById<TextView>(Resource.Id.recipientName);
                txtReciptientRow.Text = reciptientItem.Caption;


                var btnStudents = view.FindViewById<ToggleButton>(Resource.Id.buttonStudent);
                btnStudents.CheckedChange += itemadapter.StudentRecipientSelectedChanged;
                btnStudents.Checked = reciptientItem.StudentSelected;

                var btnGuardians = view.FindViewById<ToggleButton>(Resource.Id.buttonGuardian);
                btnGuardians.CheckedChange += itemadapter.GuardianRecipientSelectedChanged;
                btnGuardians.Checked = reciptientItem.GuardiansSelected;

                var btnToggle = view.FindViewById<ToggleButton>(Resource.Id.buttonEyes);
                btnToggle.Visibility = ViewStates.Gone;
                return view;
            }

            // Group rows always show the students toggle. The guardian and teacher toggles depend
            // on ShowClassGuardian and on the supervisor check below.
            if (item.ContactType == UserLevel.Class || item.ContactType == UserLevel.ClassGuardian)
            {

                var view = ((mContext as Android.App.Activity).LayoutInflater.Inflate
                                                            (Resource.Layout.RecipientStudentGuardianRow, parent, false));
                var txtReciptientRow = view.FindViewById<TextView>(Resource.Id.recipientName);
                txtReciptientRow.Text = item.Caption;
                txtReciptientRow.Click += itemadapter.RecipientLabelClicked;


                var btnStudents = view.FindViewById<ToggleButton>(Resource.Id.buttonStudent);
                btnStudents.CheckedChange += itemadapter.StudentRecipientsSelectedChanged;
                btnStudents.Checked = item.StudentsSelected;

                var btnGuardians = view.FindViewById<ToggleButton>(Resource.Id.buttonGuardian);

                if (!ShowClassGuardian)
                {
                    btnGuardians.Visibility = ViewStates.Gone;
                }
                else
                {
                    btnGuardians.CheckedChange += itemadapter.GuardianRecipientsSelectedChanged;
                    btnGuardians.Checked = item.GuardiansSelected;
                }

                var btnTeacher = view.FindViewById<ToggleButton>(Resource.Id.buttonEyes);

                var hasSupervisor = HasSupervisor(item);


                // The teacher toggle appears only for a Class row whose contact has a supervisor.
                // Example: a ClassGuardian row, or a Class row whose ContactClass has SupervisorID
                // 0, hides it, while a Class row wrapping a ContactCourse with SupervisorID 12
                // shows it.
                if (item.ContactType == UserLevel.ClassGuardian || !hasSupervisor)
                {
                    btnTeacher.Visibility = ViewStates.Gone;
                    return view;
                }


                btnTeacher.Visibility = ViewStates.Visible;
                btnTeacher.CheckedChange += itemadapter.TeacherRecipientSelectedChanged;
                btnTeacher.Checked = item.TeacherSelected;

                return view;

            }
            else
            {
                // Every other contact type gets a single toggle bound to IsSelected.
                var view = ((mContext as Android.App.Activity).LayoutInflater.Inflate
                                                    (Resource.Layout.RecipientRow, parent, false));
                var txtReciptientRow = view.FindViewById<TextView>(Resource.Id.recipientName);
                txtReciptientRow.Text = item.Caption;
                var btnReciptient = view.FindViewById<ToggleButton>(Resource.Id.recipientBtn);
                btnReciptient.CheckedChange += itemadapter.RecipientSelectedChanged;
                btnReciptient.Checked = item.IsSelected;
                return view;
            }



        }

        /// <summary>
        /// True only when the contact is a ContactClass or ContactCourse with SupervisorID above
        /// zero. Any other contact type, or a null contact, gives false.
        /// </summary>
        private static bool HasSupervisor(ContactItemModel item)
        {
            IContact contact = item.Contact;

            bool hasSupervisor = contact is ContactClass classContact
                ? classContact.SupervisorID > 0
                : contact is ContactCourse courseContact
                ? courseContact.SupervisorID > 0
                : false;
            return hasSupervisor;
        }

        public override int GetChildrenCount(int groupPosition)
        {
            // Counted from the dictionary's list, which held the same contacts as dataSource's
            // copy when the adapter was built.
            return mContacts.ElementAt(groupPosition).Value.Count;
        }

        public override int GroupCount
        {
            get
            {
                return mContacts.Count;
            }
        }

        public override Java.Lang.Object GetChild(int groupPosition, int childPosition)
        {
            return null;
        }

        public override long GetChildId(int groupPosition, int childPosition)
        {
            return childPosition;
        }

        public override Java.Lang.Object GetGroup(int groupPosition)
        {
            return null;
        }

        public override long GetGroupId(int groupPosition)
        {
            return groupPosition;
        }

        public override bool IsChildSelectable(int groupPosition, int childPosition)
        {
            return true;
        }
    }
}
