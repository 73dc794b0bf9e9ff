/*
 * Holds one process-wide set of chosen message recipients, keyed by each contact's combination id,
 * and keeps it in step with the selection flags in contact lists. Callers reset it with
 * Initialize, then pass edited lists to SaveSelectedRecipients, which sorts each item into kept,
 * removed or added and pulls a supervisor entry in or out along with a contact. When lists are
 * built again, the create and reset methods copy stored flags back onto new items with the same
 * combination id. GetFilteredSelectedContacts narrows the set for sending.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System;
using System.Linq;
using Wilma.Core.Model;
using Wilma.Lib.V2.Models.Contracts;
using static Wilma.Lib.V2.Constants.Enumerators;
using Wilma.Lib.V2.Models.Contact;

namespace Wilma.Core.Helpers
{
    public class RecipientSelectionHelper
    {
        /// <summary>
        /// Keyed by CombinationId, so each combination id is stored at most once, and a TryAdd with
        /// a key already present is ignored.
        /// </summary>
        private readonly ConcurrentDictionary<string, ContactItemModel> _selectedContacts;
        
        /// <summary>
        /// Lazy&lt;T&gt; initializes thread-safely by default, so every caller of Instance shares
        /// one helper and one selection set.
        /// </summary>
        private static readonly Lazy<RecipientSelectionHelper> Lazy = new(() => new RecipientSelectionHelper());
        
        private RecipientSelectionHelper()
        {
            // The concurrency level and capacity only size the internal structures; the dictionary
            // still grows past five entries.
            _selectedContacts = new ConcurrentDictionary<string, ContactItemModel>(concurrencyLevel: 1, capacity: 5);
        }
        
        public static RecipientSelectionHelper Instance => Lazy.Value;

        /// <summary>
        /// Drops any earlier selection; with a preselected contact the set then holds only that
        /// entry.
        /// </summary>
        public void Initialize(ContactItemModel preselected = null)
        {
            _selectedContacts?.Clear();
            if (preselected != null)
            {
                _selectedContacts.TryAdd(preselected.CombinationId, preselected);
            }
        }
        
        public bool HasSelecteContacts()
        {
            return _selectedContacts.Values.Any();
        }
        
        public bool TryRemove(ContactItemModel model, out ContactItemModel output)
        {
            return _selectedContacts.TryRemove(model.CombinationId, out output);
        }
        
        /// <summary>
        /// Values on a ConcurrentDictionary is a snapshot taken at call time, so later changes to
        /// the set do not show in it.
        /// </summary>
        public IEnumerable<ContactItemModel> GetSelectedContactItemModels()
        {
            return _selectedContacts.Values;
        }
        
        /// <summary>
        /// Enumerates lazily, so items reflect the set as it is when the caller iterates, not when
        /// the method is called.
        /// </summary>
        public IEnumerable<IContact> GetSelectedContacts()
        {
            foreach (var c in _selectedContacts)
            {
                yield return c.Value;
            }
        }

        /// <summary>
        /// Reconciles the stored set with grouped list data. Each item is kept if stored and still
        /// selected, removed with its supervisor if stored but no longer selected, or added with
        /// its supervisor when TeacherSelected. Items neither stored nor selected pass through
        /// unchanged.
        /// </summary>
        public void SaveSelectedRecipients(List<List<ContactItemModel>> dataSource)
        {
            var distinctComparer = new DistinctItemComparer();
            // OrderBy on a bool puts false first, so unselected items, and with them all removals,
            // are handled before any additions. A supervisor dropped through one contact and
            // requested again through another therefore ends up stored.
            var updatedList = dataSource.SelectMany(x => x.Select(c => c))
                .OrderBy(x => x.HasSelection).ToList();
            var updatedListSelectedOnly = updatedList.Where(x => x.HasSelection).ToList();
            // Supervisor-level items form the pool in which a contact's supervisor is found by
            // matching Id to SupervisorID.
            var updatedListStaffOnly = updatedList.Where(x => x.ContactType == UserLevel.Supervisor).ToList();
            foreach (var item in updatedList)
            {
                if (AlreadySelected(item, updatedListSelectedOnly, distinctComparer))
                {
                    continue;
                }
                if (WasRemoved(item, updatedListSelectedOnly, distinctComparer))
                {
                    // The supervisor is dropped only when the contact itself was removed here, and
                    // only the first supervisor whose Id matches is looked up.
                    if (_selectedContacts.TryRemove(item.CombinationId, out var removed))
                    {
                        var supervisorItem = updatedListStaffOnly.FirstOrDefault(x => x.Id == item.SupervisorID);
                        if (supervisorItem != null)
                        {
                            _selectedContacts.TryRemove(supervisorItem.CombinationId, out removed);
                        }
                    }
                    continue;
                }
                if (WasAdded(item, updatedListSelectedOnly, distinctComparer))
                {
                    _selectedContacts.TryAdd(item.CombinationId, item);
                    // TeacherSelected also selects the supervisor: every supervisor item with a
                    // matching Id is flagged IsSelected and stored.
                    if (item.TeacherSelected)
                    {
                        foreach (var unit in updatedListStaffOnly.Where(x => x.Id == item.SupervisorID))
                        {
                            unit.IsSelected = true;
                            _selectedContacts.TryAdd(unit.CombinationId, unit);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Groups the stored entries by contact Id. In a group with any GuardiansSelected entry
        /// only those entries are kept, otherwise only entries with HasSelection. For two entries
        /// with Id 7, one with GuardiansSelected and one without, only the first is returned.
        /// </summary>
        public List<ContactItemModel> GetFilteredSelectedContacts()
        {
            if (!_selectedContacts.Values.Any())
            {
                return _selectedContacts.Values.ToList();
            }
            
            return _selectedContacts.Values.GroupBy(x => x.Id).ToList().Select(x =>
            {
                if (x.FirstOrDefault(i => i.GuardiansSelected) != null)
                {
                    IEnumerable<ContactItemModel> result = x.Where(i => i.GuardiansSelected).ToList();
                    return result;
                }

                return x.Where(i => i.HasSelection);
            }).SelectMany(x => x).ToList();
        }
        
        /// <summary>
        /// The three checks below test membership two ways: by key in the stored set, and by
        /// CombinationId in the selected list through the comparer's Equals.
        /// </summary>
        private bool AlreadySelected(
            ContactItemModel currentContactItemModel, 
            List<ContactItemModel> selectedContactItemModel,
            DistinctItemComparer comparer)
        {
            return _selectedContacts.ContainsKey(currentContactItemModel.CombinationId) &&
                   selectedContactItemModel.Contains(currentContactItemModel, comparer);
        }
        
        private bool WasRemoved(
            ContactItemModel currentContactItemModel, 
            List<ContactItemModel> selectedContactItemModel,
            DistinctItemComparer comparer)
        {
            // Stored but missing from this pass's selected list means the selection was cleared.
            return _selectedContacts.ContainsKey(currentContactItemModel.CombinationId) &&
                   !selectedContactItemModel.Contains(currentContactItemModel, comparer);
        }
        
        private bool WasAdded(ContactItemModel currentContactItemModel,
            List<ContactItemModel> selectedContactItemModel, 
            DistinctItemComparer comparer)
        {
            // The HasSelection check keeps an unselected item out when a selected item with the
            // same CombinationId is in the list.
            return !_selectedContacts.ContainsKey(currentContactItemModel.CombinationId) &&
                   selectedContactItemModel.Contains(currentContactItemModel, comparer) &&
                   currentContactItemModel.HasSelection;
        }
        
        /// <summary>
        /// Flat-list form of the reconciliation: it walks items in the given order and refreshes
        /// kept entries with the incoming item. Supervisors pulled in by TeacherSelected are also
        /// added to the selected list.
        /// </summary>
        public void SaveSelectedRecipients(List<ContactItemModel> contactItems)
        {
            var updatedListSelectedOnly = contactItems.Where(x => x.HasSelection).ToList();
            var distinctComparer = new DistinctItemComparer();
            var updatedListStaffOnly = contactItems.Where(x => x.ContactType == UserLevel.Supervisor).ToList();
            foreach (var item in contactItems)
            {
                if (AlreadySelected(item, updatedListSelectedOnly!, distinctComparer))
                {
                    // TryUpdate stores the incoming item only when the value under its key matches
                    // existing, the first stored value with the same Id; otherwise the stored
                    // entry is left unchanged.
                    var existing = _selectedContacts.Values.FirstOrDefault(x => x.Id == item.Id);
                    _selectedContacts.TryUpdate(item.CombinationId, item, existing);
                    continue;
                }
                if (WasRemoved(item, updatedListSelectedOnly!, distinctComparer))
                {
                    if (_selectedContacts.TryRemove(item.CombinationId, out var removed))
                    {
                        var supervisorItem = updatedListStaffOnly.FirstOrDefault(x => x.Id == item.SupervisorID);
                        if (supervisorItem != null)
                        {
                            _selectedContacts.TryRemove(supervisorItem.CombinationId, out removed);
                        }
                    }
                    continue;
                }
                if (WasAdded(item, updatedListSelectedOnly!, distinctComparer))
                {
                    _selectedContacts.TryAdd(item.CombinationId, item);
                    if (item.TeacherSelected)
                    {
                        foreach (var unit in updatedListStaffOnly.Where(x => x.Id == item.SupervisorID))
                        {
                            unit.IsSelected = true;
                            // The selected list was built before the loop. Without this add, a
                            // later visit to the supervisor item would count as removed rather
                            // than already selected.
                            updatedListSelectedOnly.Add(unit);
                            _selectedContacts.TryAdd(unit.CombinationId, unit);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Null or empty input gives an empty list; otherwise each guardian becomes an item that
        /// then receives the stored flags.
        /// </summary>
        public List<ContactItemModel> CreateContactItemFromGuardianData(List<ContactGuardian> contactGuardians)
        {
            if (contactGuardians == null || contactGuardians.Count == 0)
            {
                return new List<ContactItemModel>();
            }

            var contactItems = new List<ContactItemModel>();
            foreach (var contact in contactGuardians)
            {
                var contactItemModel = new ContactItemModel(contact);
                contactItems.Add(contactItemModel);
            }
            return SetSelectedStudentsRecipientData(contactItems);
        }
        
        /// <summary>
        /// True only for a student contact with at least one guardian record; a null
        /// GuardianRecords compares as false and so counts as none.
        /// </summary>
        public bool HasGuardianContacts(ContactItemModel contactItem)
        {
            if (contactItem.Contact == null)
            {
                return false;
            }

            if (contactItem.Contact is ContactStudent contactStudent)
            {
                if (contactStudent.GuardianRecords?.Count > 0)
                {
                    return true;
                }
            }

            return false;
        }
        
        /// <summary>
        /// Copies flags from the stored set onto every item with the same CombinationId in all of
        /// the dictionary's lists. Flags are only ever set to true, never cleared, and the
        /// dictionary is changed in place and returned.
        /// </summary>
        public Dictionary<string, List<ContactItemModel>> ReSetSelectedRecipientData(Dictionary<string, List<ContactItemModel>> contacts)
        {
            var selectedContacts = GetSelectedContactItemModels().ToList();
            // ToList always returns a list, so this only tests for an empty set, which leaves the
            // input untouched.
            if (selectedContacts?.Count == 0)
            {
                return contacts;
            }

            foreach (var selectedContact in selectedContacts)
            {
                // The flattening is rebuilt for every stored contact, so the work grows with
                // stored count times total items.
                foreach (var contact in contacts.Values.SelectMany(x => x.Select(c => c) ).ToList())
                {
                    if (selectedContact.CombinationId.Equals(contact.CombinationId))
                    {
                        if (selectedContact.IsSelected)
                        {
                            contact.IsSelected = true;
                        }
                        if (selectedContact.TeacherSelected)
                        {
                            contact.TeacherSelected = true;
                        }
                        if (selectedContact.GuardiansSelected)
                        {
                            contact.GuardiansSelected = true;
                        }
                        if (selectedContact.StudentSelected)
                        {
                            contact.StudentSelected = true;
                        }
                        if (selectedContact.StudentsSelected)
                        {
                            contact.StudentsSelected = true;
                        }
                    }
                }
            }

            return contacts;
        }

        /// <summary>
        /// Same flag copy as ReSetSelectedRecipientData, but over one flat list, so newly built
        /// items show what is already chosen.
        /// </summary>
        private List<ContactItemModel> SetSelectedStudentsRecipientData(List<ContactItemModel> contacts)
        {
            var selectedContacts = GetSelectedContactItemModels().ToList();
            if (selectedContacts?.Count == 0)
            {
                return contacts;
            }

            foreach (var selectedContact in selectedContacts)
            {
                foreach (var contact in contacts)
                {
                    if (selectedContact.CombinationId.Equals(contact.CombinationId))
                    {
                        if (selectedContact.IsSelected)
                        {
                            contact.IsSelected = true;
                        }
                        if (selectedContact.TeacherSelected)
                        {
                            contact.TeacherSelected = true;
                        }
                        if (selectedContact.GuardiansSelected)
                        {
                            contact.GuardiansSelected = true;
                        }
                        if (selectedContact.StudentSelected)
                        {
                            contact.StudentSelected = true;
                        }
                        if (selectedContact.StudentsSelected)
                        {
                            contact.StudentsSelected = true;
                        }
                    }
                }
            }

            return contacts;
        }

        /// <summary>
        /// Wraps every contact in the group, then applies the stored selection flags.
        /// </summary>
        public List<ContactItemModel> CreateContactItemFromContactGroup(ContactGroup contactGroup)
        {
            var contactItems = contactGroup.Contacts.Select(x => new ContactItemModel(x)).ToList();
            return SetSelectedStudentsRecipientData(contactItems);
        }
        
        private class DistinctItemComparer : IEqualityComparer<ContactItemModel>
        {
            /// <summary>
            /// Items match on CombinationId alone, whatever their selection state; the Contains
            /// checks above use only this method.
            /// </summary>
            public bool Equals(ContactItemModel x, ContactItemModel y)
            {
                return x.CombinationId == y.CombinationId;
            }

            public int GetHashCode(ContactItemModel obj)
            {
                return obj.CombinationId.GetHashCode() ^ obj.HasSelection.GetHashCode();
            }
        }
    }
}
